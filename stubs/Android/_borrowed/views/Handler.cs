// Borrowed (owner: host) minimal android.os.Handler so that View.Post compiles; the owner's type replaces it.
using System;

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		public Handler(Looper looper)
		{
		}

		public bool Post(Action action)
		{
			return true;
		}

		public bool PostDelayed(Action action, long delayMillis)
		{
			return true;
		}
	}
}

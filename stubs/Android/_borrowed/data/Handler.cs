// Borrowed from helper "host" (android.os.Handler): only what LocationClient calls.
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
	}
}

// Borrowed (owner: host) minimal android.os.Looper so that View.Post compiles; the owner's type replaces it.
namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		public static Looper MainLooper
		{
			get { return null; }
		}
	}
}

// Borrowed from helper "host" (android.os.Looper): only what LocationClient calls.
namespace Android.OS
{
	public class Looper : Java.Lang.Object
	{
		public static Looper MainLooper
		{
			get { return null; }
		}
	}
}

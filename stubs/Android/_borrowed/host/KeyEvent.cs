// Borrowed from helper "views" (android.view.KeyEvent): only what the host code uses.
namespace Android.Views
{
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
		}
	}
}

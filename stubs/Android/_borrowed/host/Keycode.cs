// Borrowed from helper "views" (android.view.KeyEvent codes): only what the host code uses.
namespace Android.Views
{
	public enum Keycode
	{
		Back = 4,
	}
}

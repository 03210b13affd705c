// Borrowed from helper "views" (android.view.KeyEvent actions): only what the host code uses.
namespace Android.Views
{
	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}
}

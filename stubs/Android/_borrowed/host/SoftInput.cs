// Borrowed from helper "views" (android.view.WindowManager.LayoutParams soft input modes): only what the host code uses.
namespace Android.Views
{
	[System.Flags]
	public enum SoftInput
	{
		AdjustPan = 32,
	}
}

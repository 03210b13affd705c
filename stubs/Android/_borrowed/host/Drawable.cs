// Borrowed from helper "views" (android.graphics.drawable.Drawable): only what the host code uses.
namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
	}
}

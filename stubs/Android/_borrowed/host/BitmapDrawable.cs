// Borrowed from helper "views" (android.graphics.drawable.BitmapDrawable): only what the host code uses.
namespace Android.Graphics.Drawables
{
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable()
		{
		}
	}
}

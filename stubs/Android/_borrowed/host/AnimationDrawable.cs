// Borrowed from helper "views" (android.graphics.drawable.AnimationDrawable): only what the host code uses.
namespace Android.Graphics.Drawables
{
	public class AnimationDrawable : Drawable
	{
		public AnimationDrawable()
		{
		}
	}
}

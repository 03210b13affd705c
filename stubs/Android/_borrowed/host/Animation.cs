// Borrowed from helper "views" (android.view.animation.Animation): only what the host code uses.
namespace Android.Views.Animations
{
	public abstract class Animation : Java.Lang.Object
	{
	}
}

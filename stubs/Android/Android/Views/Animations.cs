// Stand-in for android.view.animation: interpolators only change how an animation looks.
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register("android/view/animation/Interpolator", "", "")]
	public interface IInterpolator : IJavaObject
	{
		float GetInterpolation(float input);
	}
}

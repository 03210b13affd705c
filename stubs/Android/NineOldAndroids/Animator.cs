// Stand-in for the NineOldAndroids library (Xamarin.NineOldAndroids): the app only implements an animator
// listener (HideMenuAnimationListener, which nothing starts); animations only change looks.
using System;
using Android.Runtime;

namespace Xamarin.NineOldAndroids.Animations
{
	[Register("com/nineoldandroids/animation/Animator", DoNotGenerateAcw = true)]
	public abstract class Animator : Java.Lang.Object
	{
		protected Animator()
		{
		}

		protected Animator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register("com/nineoldandroids/animation/Animator$AnimatorListener", "", "")]
		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationStart(Animator animation);
			void OnAnimationEnd(Animator animation);
			void OnAnimationCancel(Animator animation);
			void OnAnimationRepeat(Animator animation);
		}
	}
}

namespace Xamarin.NineOldAndroids.Views
{
	[Register("com/nineoldandroids/view/ViewHelper", DoNotGenerateAcw = true)]
	public sealed class ViewHelper : Java.Lang.Object
	{
		ViewHelper()
		{
		}
	}
}

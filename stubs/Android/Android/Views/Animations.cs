// Stand-in for android.view.animation: animations only change how things look, so one runs to its end as soon
// as it starts (its AnimationStart and AnimationEnd handlers run in the starting call); interpolators do nothing.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register("android/view/animation/Interpolator", "", "")]
	public interface IInterpolator : IJavaObject
	{
		float GetInterpolation(float input);
	}

	[Register("android/view/animation/Animation", DoNotGenerateAcw = true)]
	public abstract class Animation : Java.Lang.Object
	{
		protected Animation()
		{
		}

		protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		public bool HasStarted { get; private set; }
		public bool HasEnded { get; private set; }

		/// <summary>Runs the animation: start, then end at once.</summary>
		public void Start()
		{
			Run();
		}

		internal void Run()
		{
			HasStarted = true;
			HasEnded = false;
			AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
			HasEnded = true;
			AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
		}

		public class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs(Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; private set; }
		}

		public class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs(Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; private set; }
		}
	}

	[Register("android/view/animation/AnimationSet", DoNotGenerateAcw = true)]
	public class AnimationSet : Animation
	{
		public AnimationSet(bool shareInterpolator)
		{
		}

		protected AnimationSet(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The anim resource it was loaded from (0 when made in code).</summary>
		internal int ResourceId { get; set; }
	}

	[Register("android/view/animation/AnimationUtils", DoNotGenerateAcw = true)]
	public class AnimationUtils : Java.Lang.Object
	{
		/// <summary>An animation from Resources/anim; NotFoundException for an id of another kind.</summary>
		public static Animation LoadAnimation(Context context, int id)
		{
			if (ResourceTable.Name(id).Key != "Animation")
				throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not an animation");
			return new AnimationSet(true) { ResourceId = id };
		}
	}
}

// Stand-in for android.widget.LinearLayout, FrameLayout, RelativeLayout, ScrollView and ProgressBar: view
// groups whose layout only changes looks (a vertical linear layout stacks its children, which gives the sizes
// that scrolling uses), a scroll view that scrolls its one child (also under a finger drawn over it), and a
// progress bar that keeps its values.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	[Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Orientation Orientation { get; set; }

		internal override bool StacksChildren
		{
			get { return Orientation == Orientation.Vertical; }
		}

		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public LayoutParams(int width, int height, float weight) : base(width, height)
			{
				Weight = weight;
			}

			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	[Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}

		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

namespace Android.Widget
{
	[Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context)
		{
		}

		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	[Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public partial class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context)
		{
		}

		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override void AddView(View child, int index, ViewGroup.LayoutParams lp)
		{
			if (ChildCount > 0)
				throw new InvalidOperationException("ScrollView can host only one direct child");
			base.AddView(child, index, lp);
		}

		/// <summary>The window onto the content: the screen's height unless the layout params fix it.</summary>
		internal override int MeasureHeight()
		{
			if (Visibility == ViewStates.Gone)
				return 0;
			return LayoutParameters != null && LayoutParameters.Height > 0 ? LayoutParameters.Height : ScreenHeight;
		}

		/// <summary>How far the content can scroll: its height beyond the window.</summary>
		public int MaxScrollAmount
		{
			get {
				View child = GetChildAt(0);
				return child == null ? 0 : Math.Max(0, child.MeasureHeight() - Height);
			}
		}

		/// <summary>Scrolls within the content (clamped); OnScrollChanged hears of a change.</summary>
		public override void ScrollTo(int x, int y)
		{
			base.ScrollTo(0, Math.Max(0, Math.Min(y, MaxScrollAmount)));
		}

		public void SmoothScrollTo(int x, int y)
		{
			ScrollTo(x, y);
		}

		float lastY;

		/// <summary>A finger drawn over the view scrolls the content with it (drawn up, the content moves up).</summary>
		public override bool OnTouchEvent(MotionEvent e)
		{
			if (e.Action == MotionEventActions.Move)
				ScrollTo(0, ScrollY + (int)(lastY - e.GetY()));
			lastY = e.GetY();
			return true;
		}

		/// <summary>Scrolls to the top (Up) or the bottom (Down) of the content.</summary>
		public bool FullScroll(FocusSearchDirection direction)
		{
			int old = ScrollY;
			ScrollTo(0, direction == FocusSearchDirection.Down ? MaxScrollAmount : 0);
			return ScrollY != old;
		}
	}

	[Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public partial class ProgressBar : View
	{
		int progress;
		int max = 100;

		public ProgressBar(Context context) : base(context)
		{
		}

		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public bool Indeterminate { get; set; }

		/// <summary>Clamped to 0..Max when set, as on Android.</summary>
		public int Progress
		{
			get { return progress; }
			set { progress = Math.Max(0, Math.Min(value, max)); }
		}

		public int Max
		{
			get { return max; }
			set {
				max = Math.Max(0, value);
				if (progress > max)
					progress = max;
			}
		}
	}
}

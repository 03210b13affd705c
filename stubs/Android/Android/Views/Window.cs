// Stand-in for android.view.Window, WindowManager and Display: window flags, layout and background are kept as state
// (they only change looks); the display is the stand-in phone's 720x1280 screen.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum WindowFeatures
	{
		OptionsPanel = 0,
		NoTitle = 1,
		Progress = 2,
		IndeterminateProgress = 5,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		DimBehind = 2,
		NotFocusable = 8,
		KeepScreenOn = 128,
		Fullscreen = 1024,
	}

	[Register("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
		{
		}

		public WindowManagerFlags Flags { get; set; }
		public int WindowAnimations { get; set; }
		public SoftInput SoftInputMode { get; set; }
	}

	[Register("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		internal Window(Context context)
		{
			Context = context;
			Attributes = new WindowManagerLayoutParams();
		}

		public Context Context { get; private set; }
		public WindowManagerLayoutParams Attributes { get; set; }
		public Drawable Background { get; private set; }

		public void SetLayout(int width, int height)
		{
			Attributes.Width = width;
			Attributes.Height = height;
		}

		public void AddFlags(WindowManagerFlags flags)
		{
			Attributes.Flags |= flags;
		}

		public void ClearFlags(WindowManagerFlags flags)
		{
			Attributes.Flags &= ~flags;
		}

		public void SetSoftInputMode(SoftInput mode)
		{
			Attributes.SoftInputMode = mode;
		}

		public void SetBackgroundDrawable(Drawable drawable)
		{
			Background = drawable;
		}
	}

	[Register("android/view/WindowManager", "", "Android.Views.IWindowManagerInvoker")]
	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		static readonly Display display = new Display();

		public Display DefaultDisplay
		{
			get { return display; }
		}
	}

	[Register("android/view/Display", DoNotGenerateAcw = true)]
	public class Display : Java.Lang.Object
	{
		internal Display()
		{
		}

		public int Width
		{
			get { return DisplayMetrics.Screen.WidthPixels; }
		}

		public int Height
		{
			get { return DisplayMetrics.Screen.HeightPixels; }
		}

		public void GetMetrics(DisplayMetrics outMetrics)
		{
			outMetrics.SetTo(DisplayMetrics.Screen);
		}
	}
}

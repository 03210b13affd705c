// Stand-in for android.view.View: a view keeps its state (id, visibility, tag, parent, listeners) and runs
// the handlers attached to it. A view bound to a Java library class hands touches to its Java half.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public interface IViewParent : IJavaObject
	{
	}

	[Register("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public View(Context context, IAttributeSet attrs) : this(context)
		{
		}

		public View(Context context, IAttributeSet attrs, int defStyle) : this(context)
		{
		}

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Context Context { get; internal set; }
		public virtual int Id { get; set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Clickable { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Drawable Background { get; set; }
		public Animation Animation { get; private set; }
		public bool IsFocused { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		EventHandler click;

		/// <summary>Adding a handler makes the view clickable, as setOnClickListener does.</summary>
		public event EventHandler Click
		{
			add { click += value; Clickable = true; }
			remove { click -= value; }
		}

		/// <summary>Runs the Click handlers (whether or not the view is enabled, as on Android).</summary>
		public virtual bool PerformClick()
		{
			EventHandler handler = click;
			if (handler == null)
				return false;
			handler(this, EventArgs.Empty);
			return true;
		}

		public View RootView
		{
			get {
				View v = this;
				while (v.Parent is View)
					v = (View)v.Parent;
				return v;
			}
		}

		/// <summary>Takes the focus from whichever view in the same tree had it.</summary>
		public bool RequestFocus()
		{
			if (Visibility != ViewStates.Visible || !Enabled)
				return false;
			if (!IsFocused) {
				View old = RootView.FindFocus();
				if (old != null)
					old.IsFocused = false;
				IsFocused = true;
				LastFocused = this;
			}
			return true;
		}

		/// <summary>The view that took the focus last (the soft keyboard's toggle types into it).</summary>
		internal static View LastFocused;

		public bool RequestFocus(FocusSearchDirection direction)
		{
			return RequestFocus();
		}

		public virtual void ClearFocus()
		{
			IsFocused = false;
		}

		public virtual View FindFocus()
		{
			return IsFocused ? this : null;
		}

		public void SetBackgroundColor(Color color)
		{
			Background = new ColorDrawable(color);
		}

		/// <summary>The drawable named by the id, of the kind its file's root element gives (an animation-list
		/// gives an AnimationDrawable).</summary>
		public void SetBackgroundResource(int resid)
		{
			Background = resid == 0 ? null : Drawable.FromResourceId(resid);
		}

		public void SetBackgroundDrawable(Drawable d)
		{
			Background = d;
		}

		public virtual void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		/// <summary>Starts the animation at once; it runs to its end in the same call (animations only change looks).</summary>
		public void StartAnimation(Animation animation)
		{
			Animation = animation;
			if (animation != null)
				animation.Run();
		}

		public void ClearAnimation()
		{
			Animation = null;
		}

		/// <summary>Queues the action on the UI thread's looper.</summary>
		public bool Post(Action action)
		{
			return new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);
		}

		public bool PostDelayed(Action action, long delayMillis)
		{
			return new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(action, delayMillis);
		}

		// Layout: the stand-in has no renderer. A view's size is worked out from its content (a row per leaf view,
		// vertical linear layouts stack their children), which is what scrolling needs.
		internal const int RowHeight = 48;
		internal const int ScreenWidth = 480;
		internal const int ScreenHeight = 800;

		public int Height
		{
			get { return MeasureHeight(); }
		}

		public int Width
		{
			get { return LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : ScreenWidth; }
		}

		/// <summary>Offset from the parent's top: the heights of the siblings stacked above it.</summary>
		public int Top
		{
			get {
				var parent = Parent as ViewGroup;
				return parent == null ? 0 : parent.ChildTop(this);
			}
		}

		public int Bottom
		{
			get { return Top + Height; }
		}

		public int Left
		{
			get { return 0; }
		}

		public int Right
		{
			get { return Width; }
		}

		public int ScrollX { get; private set; }
		public int ScrollY { get; private set; }

		public int MeasuredHeight
		{
			get { return Height; }
		}

		public int MeasuredWidth
		{
			get { return Width; }
		}

		internal virtual int MeasureHeight()
		{
			if (Visibility == ViewStates.Gone)
				return 0;
			if (LayoutParameters != null && LayoutParameters.Height > 0)
				return LayoutParameters.Height;
			return ContentHeight() + PaddingTop + PaddingBottom;
		}

		internal virtual int ContentHeight()
		{
			return RowHeight;
		}

		/// <summary>Moves the view's content; OnScrollChanged hears of a change.</summary>
		public virtual void ScrollTo(int x, int y)
		{
			if (x == ScrollX && y == ScrollY)
				return;
			int oldX = ScrollX, oldY = ScrollY;
			ScrollX = x;
			ScrollY = y;
			OnScrollChanged(x, y, oldX, oldY);
			Invalidate();
		}

		protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
		{
		}

		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
		}

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
		}

		public void Measure(int widthMeasureSpec, int heightMeasureSpec)
		{
			OnMeasure(widthMeasureSpec, heightMeasureSpec);
		}

		public virtual bool OnKeyPreIme(Keycode keyCode, KeyEvent e)
		{
			return false;
		}

		/// <summary>A key before the keyboard sees it (Back while the keyboard shows): the focused view's OnKeyPreIme.</summary>
		public virtual bool DispatchKeyEventPreIme(KeyEvent e)
		{
			View focused = FindFocus();
			return focused != null && focused.OnKeyPreIme(e.KeyCode, e);
		}

		/// <summary>Null for a view that takes no typing; an editor returns its connection.</summary>
		public virtual IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
		{
			return null;
		}

		/// <summary>The token of the window (the root view) that the view is in.</summary>
		public Android.OS.IBinder WindowToken
		{
			get { return new WindowTokenBinder(RootView); }
		}

		sealed class WindowTokenBinder : Java.Lang.Object, Android.OS.IBinder
		{
			internal readonly View Root;

			public WindowTokenBinder(View root)
			{
				Root = root;
			}
		}

		public override string ToString()
		{
			return GetType().Name + (Id != 0 ? "#" + Id.ToString("x") : "");
		}

		public static class MeasureSpec
		{
			const int ModeMask = 3 << 30;

			public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
			{
				return (size & ~ModeMask) | ((int)mode & ModeMask);
			}

			public static MeasureSpecMode GetMode(int measureSpec)
			{
				return (MeasureSpecMode)(measureSpec & ModeMask);
			}

			public static int GetSize(int measureSpec)
			{
				return measureSpec & ~ModeMask;
			}
		}

		public View FindViewById(int id)
		{
			return FindViewTraversal(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewTraversal(id);
		}

		internal virtual View FindViewTraversal(int id)
		{
			return Id == id ? this : null;
		}

		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			return OnTouchEvent(e);
		}

		public virtual bool OnTouchEvent(MotionEvent e)
		{
			var java = Handle == IntPtr.Zero ? null : JavaVM.JavaOf(Handle) as JavaLibraries.JavaView;
			return java != null && java.onTouchEvent(e);
		}

		public virtual void Invalidate()
		{
		}

		public virtual void RequestLayout()
		{
		}
	}
}

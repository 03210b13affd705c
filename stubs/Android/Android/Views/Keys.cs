// Stand-in for android.view.KeyEvent and the view flag enums the app names (gravity, measure specs, focus
// directions, drawing caches, soft input modes).
using System;
using Android.Runtime;

namespace Android.Views
{
	public enum Keycode
	{
		Back = 4,
		VolumeUp = 24,
		VolumeDown = 25,
		Enter = 66,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
		Multiple = 2,
	}

	[Register("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		protected KeyEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public KeyEventActions Action { get; private set; }
		public Keycode KeyCode { get; private set; }
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		Center = 17,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	public enum FocusSearchDirection
	{
		Up = 33,
		Down = 130,
	}

	[Flags]
	public enum PersistentDrawingCaches
	{
		None = 0,
		AnimationCache = 1,
		ScrollingCache = 2,
		AllCaches = 3,
	}

	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		AdjustPan = 32,
	}
}

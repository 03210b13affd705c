// Stand-in for android.view.inputmethod: IME actions and flags, EditorInfo, and the input method manager,
// which only keeps whether the soft keyboard is shown and for which view.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
	public enum ImeAction
	{
		ImeNull = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
		Previous = 7,
	}

	[Flags]
	public enum ImeFlags
	{
		None = 0,
		NoExtractUi = 268435456,
		NoEnterAction = 1073741824,
	}

	[Flags]
	public enum ShowFlags
	{
		Implicit = 1,
		Forced = 2,
	}

	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	[Register("android/view/inputmethod/InputConnection", "", "")]
	public interface IInputConnection : IJavaObject
	{
	}

	[Register("android/view/inputmethod/EditorInfo", DoNotGenerateAcw = true)]
	public class EditorInfo : Java.Lang.Object
	{
		public EditorInfo()
		{
		}

		protected EditorInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public ImeFlags ImeOptions { get; set; }
	}

	[Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed class InputMethodManager : Java.Lang.Object
	{
		/// <summary>The one manager, which GetSystemService(InputMethodService) returns.</summary>
		internal static readonly InputMethodManager Instance = new InputMethodManager();

		InputMethodManager()
		{
		}

		/// <summary>The view the soft keyboard types into while shown; null when hidden.</summary>
		internal View Target { get; private set; }

		/// <summary>The editor settings the target gave when the keyboard came up.</summary>
		internal EditorInfo Editor { get; private set; }

		public bool IsActive
		{
			get { return Target != null; }
		}

		public bool IsAcceptingText
		{
			get { return Target != null; }
		}

		public bool ShowSoftInput(View view, ShowFlags flags)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return false;
			var editor = new EditorInfo();
			if (view.OnCreateInputConnection(editor) == null)
				return false;
			Target = view;
			Editor = editor;
			return true;
		}

		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
		{
			bool shown = Target != null;
			Target = null;
			Editor = null;
			return shown;
		}

		public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
		{
			if (Target != null) {
				HideSoftInputFromWindow(null, hideFlags);
			} else {
				if (View.LastFocused != null && View.LastFocused.IsFocused)
					ShowSoftInput(View.LastFocused, showFlags);
			}
		}
	}
}

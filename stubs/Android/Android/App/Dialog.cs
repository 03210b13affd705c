// Stand-in for android.app.Dialog: a window over an activity with its own content view; the showing dialogs are kept
// in a list for the device to show; back cancels the top one (CancelEvent, then dismiss).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object
	{
		/// <summary>The dialogs on screen, oldest first.</summary>
		internal static readonly List<Dialog> Showing = new List<Dialog>();
		bool cancelable = true, hidden;
		Window window;

		public Dialog(Context context)
		{
			Context = context;
		}

		protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Context Context { get; private set; }

		/// <summary>The view set by SetContentView.</summary>
		internal View ContentView { get; private set; }

		public event EventHandler CancelEvent;
		public event EventHandler DismissEvent;

		public Window Window
		{
			get { return window ?? (window = new Window(Context)); }
		}

		public LayoutInflater LayoutInflater
		{
			get { return LayoutInflater.From(Context); }
		}

		/// <summary>Shown and not dismissed (a hidden dialog still counts, as on Android).</summary>
		public bool IsShowing
		{
			get { lock (Showing) return hidden || Showing.Contains(this); }
		}

		public bool RequestWindowFeature(int featureId)
		{
			return true;
		}

		public void SetContentView(int layoutResID)
		{
			SetContentView(LayoutInflater.Inflate(layoutResID, null));
		}

		public void SetContentView(View view)
		{
			ContentView = view;
		}

		public View FindViewById(int id)
		{
			return ContentView == null ? null : ContentView.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewById(id);
		}

		public void SetCancelable(bool flag)
		{
			cancelable = flag;
		}

		public virtual void Show()
		{
			lock (Showing) {
				hidden = false;
				if (!Showing.Contains(this))
					Showing.Add(this);
			}
		}

		/// <summary>Takes the dialog off the screen without dismissing it (Show brings it back).</summary>
		public void Hide()
		{
			lock (Showing)
				hidden |= Showing.Remove(this);
		}

		public void Dismiss()
		{
			bool was;
			lock (Showing) {
				was = Showing.Remove(this) || hidden;
				hidden = false;
			}
			if (was && DismissEvent != null)
				DismissEvent(this, EventArgs.Empty);
		}

		public void Cancel()
		{
			if (CancelEvent != null)
				CancelEvent(this, EventArgs.Empty);
			Dismiss();
		}

		/// <summary>The back key while the dialog shows: cancels it when it is cancelable.</summary>
		public virtual void OnBackPressed()
		{
			if (cancelable)
				Cancel();
		}
	}
}

// Stand-in for android.app.Activity: activities live on one task stack and go through Android's lifecycle in order
// (create, start, resume, pause, stop, destroy); StartActivity and Finish are carried out on the UI looper.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}

	[Register("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextWrapper
	{
		/// <summary>The task's activities, bottom first (UI thread only).</summary>
		internal static readonly List<Activity> Stack = new List<Activity>();
		/// <summary>Intents started that no activity of the app takes: what a share chooser offers, links...</summary>
		internal static readonly List<Intent> External = new List<Intent>();

		const int Destroyed = -1, Created = 1, Started = 2, Resumed = 3;
		int state;
		bool stoppedOnce, attached;
		Window window;

		public Activity()
		{
		}

		protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }

		/// <summary>The view set by SetContentView (what the screen shows).</summary>
		internal View ContentView { get; private set; }

		public virtual Window Window
		{
			get { return window ?? (window = new Window(this)); }
		}

		public IWindowManager WindowManager
		{
			get { return (IWindowManager)GetSystemService(WindowService); }
		}

		public LayoutInflater LayoutInflater
		{
			get { return LayoutInflater.From(this); }
		}

		public virtual void SetContentView(int layoutResID)
		{
			SetContentView(LayoutInflater.Inflate(layoutResID, null));
		}

		public virtual void SetContentView(View view)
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

		/// <summary>Runs the action now when called on the UI thread, else posts it to the UI looper.</summary>
		public void RunOnUiThread(Action action)
		{
			if (Looper.OnUiThread)
				action();
			else
				Looper.Post(action);
		}

		public void RunOnUiThread(Java.Lang.IRunnable action)
		{
			RunOnUiThread(action.Run);
		}

		public virtual void Finish()
		{
			IsFinishing = true;
			Looper.Post(End);
		}

		/// <summary>Sends the app's task to the background: the top activity is paused and stopped.</summary>
		public bool MoveTaskToBack(bool nonRoot)
		{
			Looper.Post(() => {
				Activity top = Top;
				if (top != null) {
					top.Pause();
					top.Stop();
				}
			});
			return true;
		}

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnRestart() { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnNewIntent(Intent intent) { }
		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
		public virtual void OnAttachedToWindow() { }
		public virtual void OnDetachedFromWindow() { }

		/// <summary>The back key's action: finishes the activity.</summary>
		public virtual void OnBackPressed()
		{
			Finish();
		}

		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			return keyCode == Keycode.Back;
		}

		/// <summary>A released back key calls OnBackPressed.</summary>
		public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			OnBackPressed();
			return true;
		}

		public virtual bool OnTouchEvent(MotionEvent e)
		{
			return false;
		}

		/// <summary>A touch goes to the content view first; when no view takes it, to OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			return ContentView != null && ContentView.DispatchTouchEvent(e) || OnTouchEvent(e);
		}

		// --- The lifecycle, driven on the UI thread ---

		internal static Activity Top
		{
			get { return Stack.Count == 0 ? null : Stack[Stack.Count - 1]; }
		}

		/// <summary>Hooks for FragmentActivity: moves its fragments to the state (0 none .. 4 resumed) / runs pending transactions.</summary>
		internal virtual void DispatchFragments(int fragmentState) { }
		internal virtual void ExecPendingFragments() { }

		void Create()
		{
			OnCreate(null);
			state = Created;
			DispatchFragments(2);
		}

		void Start()
		{
			if (state != Created)
				return;
			if (stoppedOnce)
				OnRestart();
			OnStart();
			state = Started;
			ExecPendingFragments();
			DispatchFragments(3);
		}

		void Resume()
		{
			if (state != Started)
				return;
			OnResume();
			state = Resumed;
			DispatchFragments(4);
			if (!attached) {
				attached = true;
				OnAttachedToWindow();
			}
		}

		void Pause()
		{
			if (state != Resumed)
				return;
			OnPause();
			state = Started;
			DispatchFragments(3);
		}

		void Stop()
		{
			if (state != Started)
				return;
			OnStop();
			state = Created;
			stoppedOnce = true;
			DispatchFragments(2);
		}

		void Destroy()
		{
			Pause();
			Stop();
			OnDestroy();
			state = Destroyed;
			DispatchFragments(0);
			lock (Dialog.Showing)
				Dialog.Showing.RemoveAll(d => d.Context == this);
			if (attached)
				OnDetachedFromWindow();
		}

		/// <summary>Finish, carried out: the activity leaves the stack; when it was in front, the one below comes back.</summary>
		void End()
		{
			if (state == Destroyed || !Stack.Contains(this))
				return;
			bool inFront = state == Resumed;
			Pause();
			Stack.Remove(this);
			if (inFront && Top != null) {
				Top.Start();
				Top.Resume();
			}
			Destroy();
		}

		/// <summary>Creates an activity of the type with the intent and resumes it on top of the stack (the one below is
		/// paused first and stopped after).</summary>
		internal static Activity Launch(Type type, Intent intent)
		{
			Activity below = Top;
			if (below != null)
				below.Pause();
			var a = (Activity)Activator.CreateInstance(type);
			a.Intent = intent;
			Stack.Add(a);
			a.Create();
			a.Start();
			a.Resume();
			if (below != null)
				below.Stop();
			return a;
		}

		/// <summary>The app's task comes back to the front (the launcher icon tapped while it runs).</summary>
		internal static Activity BringToFront()
		{
			Top.Start();
			Top.Resume();
			return Top;
		}

		static bool IsSingleTop(Type type, Intent intent)
		{
			var attr = type.GetCustomAttributes(typeof(ActivityAttribute), false).FirstOrDefault() as ActivityAttribute;
			var entry = StandIn.Device.Manifest.Descendants("activity").FirstOrDefault(e => StandIn.Device.ManifestValue(e, "name") == type.FullName);
			return (intent.Flags & ActivityFlags.SingleTop) != 0 || attr != null && attr.LaunchMode == LaunchMode.SingleTop
				|| entry != null && StandIn.Device.ManifestValue(entry, "launchMode") == "singleTop";
		}

		/// <summary>Context.StartActivity: an intent for one of the app's activities is carried out on the UI looper; any
		/// other (a share chooser, a link) is recorded for the device to show.</summary>
		internal static void Start(Intent intent)
		{
			Type type = intent.Component != null ? intent.Component.Type : null;
			if (type == null && intent.Action == Intent.ActionMain && intent.Categories != null && intent.Categories.Contains(Intent.CategoryLauncher))
				type = StandIn.Device.LauncherActivity;
			if (type == null || !typeof(Activity).IsAssignableFrom(type)) {
				lock (External)
					External.Add(intent);
				return;
			}
			Looper.Post(() => Deliver(type, new Intent(intent)));
		}

		static void Deliver(Type type, Intent intent)
		{
			bool singleTop = IsSingleTop(type, intent);
			int at = Stack.FindLastIndex(a => a.GetType() == type && !a.IsFinishing);
			if ((intent.Flags & ActivityFlags.ClearTop) != 0 && at >= 0) {
				// The activities above the existing instance end; without single-top that instance is recreated too.
				while (Stack.Count > at + (singleTop ? 1 : 0)) {
					Activity gone = Top;
					gone.IsFinishing = true;
					gone.Pause();
					Stack.Remove(gone);
					gone.Destroy();
				}
			}
			Activity top = Top;
			if (top != null && top.GetType() == type && singleTop && !top.IsFinishing) {
				top.Pause();
				top.Start();
				top.OnNewIntent(intent);
				top.Resume();
				return;
			}
			Launch(type, intent);
		}
	}
}

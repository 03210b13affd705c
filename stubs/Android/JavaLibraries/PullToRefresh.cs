// Java half of the pull-to-refresh library (002, com/dranerel/pulltorefresh/library): the pull state machine
// driven by touches, the loading layouts and their proxy, the list and web view variants, and the extras, as
// the bindings in PullToRefresh call them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace JavaLibraries.PullToRefresh
{
	internal static class Names
	{
		public const string Package = "com/dranerel/pulltorefresh/library/";
		public const string Base = "L" + Package + "PullToRefreshBase;";
		public const string StateSig = "L" + Package + "PullToRefreshBase$State;";
		public const string ModeSig = "L" + Package + "PullToRefreshBase$Mode;";
	}

	[JavaClass(Names.Package + "PullToRefreshBase$Mode")]
	internal sealed class Mode : JavaEnum<Mode>
	{
		public static readonly Mode DISABLED = new Mode("DISABLED", 0, false, false);
		public static readonly Mode PULL_FROM_START = new Mode("PULL_FROM_START", 1, true, false);
		public static readonly Mode PULL_FROM_END = new Mode("PULL_FROM_END", 2, false, true);
		public static readonly Mode BOTH = new Mode("BOTH", 3, true, true);
		public static readonly Mode MANUAL_REFRESH_ONLY = new Mode("MANUAL_REFRESH_ONLY", 4, false, true);
		// The older names of the two single-ended modes are the same constants.
		public static Mode PULL_DOWN_TO_REFRESH { get { return PULL_FROM_START; } }
		public static Mode PULL_UP_TO_REFRESH { get { return PULL_FROM_END; } }

		readonly bool header;
		readonly bool footer;

		Mode(string name, int ordinal, bool header, bool footer) : base(name, ordinal)
		{
			this.header = header;
			this.footer = footer;
		}

		public bool showHeaderLoadingLayout()
		{
			return header;
		}

		public bool showFooterLoadingLayout()
		{
			return footer;
		}

		/// <summary>Whether a user's pull can refresh in this mode.</summary>
		public bool PermitsPull
		{
			get { return this != DISABLED && this != MANUAL_REFRESH_ONLY; }
		}

		/// <summary>The mode named by a layout's ptrMode attribute.</summary>
		public static Mode FromAttribute(string value)
		{
			switch (value) {
			case "disabled": return DISABLED;
			case "pullFromEnd":
			case "pullUpFromBottom": return PULL_FROM_END;
			case "both": return BOTH;
			case "manualOnly": return MANUAL_REFRESH_ONLY;
			default: return PULL_FROM_START;
			}
		}
	}

	[JavaClass(Names.Package + "PullToRefreshBase$State")]
	internal sealed class State : JavaEnum<State>
	{
		public static readonly State RESET = new State("RESET", 0);
		public static readonly State PULL_TO_REFRESH = new State("PULL_TO_REFRESH", 1);
		public static readonly State RELEASE_TO_REFRESH = new State("RELEASE_TO_REFRESH", 2);
		public static readonly State REFRESHING = new State("REFRESHING", 3);
		public static readonly State MANUAL_REFRESHING = new State("MANUAL_REFRESHING", 4);
		public static readonly State OVERSCROLLING = new State("OVERSCROLLING", 5);

		State(string name, int ordinal) : base(name, ordinal)
		{
		}
	}

	[JavaClass(Names.Package + "PullToRefreshBase$AnimationStyle")]
	internal sealed class AnimationStyle : JavaEnum<AnimationStyle>
	{
		public static readonly AnimationStyle ROTATE = new AnimationStyle("ROTATE", 0);
		public static readonly AnimationStyle FLIP = new AnimationStyle("FLIP", 1);

		AnimationStyle(string name, int ordinal) : base(name, ordinal)
		{
		}
	}

	[JavaClass(Names.Package + "PullToRefreshBase$Orientation")]
	internal sealed class Orientation : JavaEnum<Orientation>
	{
		public static readonly Orientation VERTICAL = new Orientation("VERTICAL", 0);
		public static readonly Orientation HORIZONTAL = new Orientation("HORIZONTAL", 1);

		Orientation(string name, int ordinal) : base(name, ordinal)
		{
		}
	}

	[JavaClass(Names.Package + "PullToRefreshBase", Names.Package + "IPullToRefresh")]
	internal class PullToRefreshBase : JavaView
	{
		/// <summary>A pull moves the content by the finger's distance divided by this.</summary>
		const float Friction = 2.0f;
		/// <summary>The stand-in has no measuring: a loading layout is this many pixels high.</summary>
		internal const int LoadingLayoutSize = 60;

		Mode mode = Mode.PULL_FROM_START;
		Mode currentMode = Mode.PULL_FROM_START;
		State state = State.RESET;
		bool overScrollEnabled = true;
		bool scrollingWhileRefreshing;
		bool showViewWhileRefreshing = true;
		bool layoutVisibilityChangesEnabled = true;
		IntPtr refreshListener;
		IntPtr refreshListener2;
		IntPtr pullEventListener;
		IntPtr interpolator;
		IntPtr refreshableView;
		FrameLayout wrapper;
		LoadingLayout header;
		LoadingLayout footer;
		float touchStartY;
		bool dragging;
		int scrollValue;

		public new void _init(IntPtr context)
		{
			_init(context, IntPtr.Zero);
		}

		[JavaSignature("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		public new void _init(IntPtr context, IntPtr attrs)
		{
			base._init(context);
			if (attrs != IntPtr.Zero)
				mode = Mode.FromAttribute(As<IAttributeSet>(attrs).GetAttributeValue("http://schemas.android.com/apk/res-auto", "ptrMode"));
			Build(attrs);
		}

		[JavaSignature("<init>", "(Landroid/content/Context;" + Names.ModeSig + ")V")]
		public void initWithMode(IntPtr context, IntPtr mode)
		{
			base._init(context);
			this.mode = (Mode)Android.Runtime.JavaVM.JavaOf(mode);
			Build(IntPtr.Zero);
		}

		ViewGroup Layout
		{
			get { return (ViewGroup)View; }
		}

		void Build(IntPtr attrs)
		{
			((LinearLayout)Layout).Orientation = Android.Widget.Orientation.Vertical;
			refreshableView = (IntPtr)Self("createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;", context.Handle, attrs);
			wrapper = new FrameLayout(context);
			wrapper.AddView(As<View>(refreshableView));
			addViewInternal(wrapper.Handle, IntPtr.Zero);
			header = (LoadingLayout)Android.Runtime.JavaVM.JavaOf((IntPtr)Self("createLoadingLayout", "(Landroid/content/Context;" + Names.ModeSig + "Landroid/content/res/TypedArray;)L" + Names.Package + "internal/LoadingLayout;", context.Handle, Mode.PULL_FROM_START.Handle, IntPtr.Zero));
			footer = (LoadingLayout)Android.Runtime.JavaVM.JavaOf((IntPtr)Self("createLoadingLayout", "(Landroid/content/Context;" + Names.ModeSig + "Landroid/content/res/TypedArray;)L" + Names.Package + "internal/LoadingLayout;", context.Handle, Mode.PULL_FROM_END.Handle, IntPtr.Zero));
			Self("updateUIForMode", "()V");
		}

		// ---- the parts ----

		public IntPtr getRefreshableView()
		{
			return refreshableView;
		}

		public IntPtr getRefreshableViewWrapper()
		{
			return wrapper.Handle;
		}

		public IntPtr getHeaderLayout()
		{
			return header.Handle;
		}

		public int getHeaderSize()
		{
			return LoadingLayoutSize;
		}

		public int getPullToRefreshScrollDuration()
		{
			return 200;
		}

		public int getPullToRefreshScrollDurationLonger()
		{
			return 325;
		}

		public void addViewInternal(IntPtr child, IntPtr layoutParams)
		{
			addViewInternal(child, -1, layoutParams);
		}

		public void addViewInternal(IntPtr child, int index, IntPtr layoutParams)
		{
			Layout.AddView(As<View>(child), index, As<ViewGroup.LayoutParams>(layoutParams));
		}

		public IntPtr createLoadingLayout(IntPtr context, IntPtr mode, IntPtr attrs)
		{
			return new LoadingLayout(As<Context>(context), (Mode)Android.Runtime.JavaVM.JavaOf(mode)).Handle;
		}

		public IntPtr createLoadingLayoutProxy(bool includeStart, bool includeEnd)
		{
			var proxy = new LoadingLayoutProxy();
			if (includeStart && mode.showHeaderLoadingLayout())
				proxy.Layouts.Add(header);
			if (includeEnd && mode.showFooterLoadingLayout())
				proxy.Layouts.Add(footer);
			return proxy.Handle;
		}

		public IntPtr getLoadingLayoutProxy()
		{
			return getLoadingLayoutProxy(true, true);
		}

		public IntPtr getLoadingLayoutProxy(bool includeStart, bool includeEnd)
		{
			return (IntPtr)Self("createLoadingLayoutProxy", "(ZZ)L" + Names.Package + "LoadingLayoutProxy;", includeStart, includeEnd);
		}

		/// <summary>Puts the loading layouts that the mode uses in place: the header first, the footer last.</summary>
		public void updateUIForMode()
		{
			foreach (LoadingLayout l in new[] { header, footer })
				if (l.View.Parent != null)
					Layout.RemoveView(l.View);
			if (mode.showHeaderLoadingLayout())
				Layout.AddView(header.View, 0);
			if (mode.showFooterLoadingLayout())
				Layout.AddView(footer.View);
			currentMode = mode != Mode.BOTH ? mode : Mode.PULL_FROM_START;
		}

		public void disableLoadingLayoutVisibilityChanges()
		{
			layoutVisibilityChangesEnabled = false;
		}

		// ---- settings ----

		public IntPtr getPullMode()
		{
			return mode.Handle;
		}

		public IntPtr getPullState()
		{
			return state.Handle;
		}

		public bool isPullToRefreshEnabled()
		{
			return mode.PermitsPull;
		}

		public void setPullToRefreshEnabled(bool enabled)
		{
			mode = enabled ? Mode.PULL_FROM_START : Mode.DISABLED;
			Self("updateUIForMode", "()V");
		}

		public bool isPullToRefreshOverScrollEnabled()
		{
			return overScrollEnabled;
		}

		public void setPullToRefreshOverScrollEnabled(bool enabled)
		{
			overScrollEnabled = enabled;
		}

		public bool isScrollingWhileRefreshingEnabled()
		{
			return scrollingWhileRefreshing;
		}

		public void setScrollingWhileRefreshingEnabled(bool enabled)
		{
			scrollingWhileRefreshing = enabled;
		}

		public bool getShowViewWhileRefreshing()
		{
			return showViewWhileRefreshing;
		}

		public void setShowViewWhileRefreshing(bool show)
		{
			showViewWhileRefreshing = show;
		}

		public void setScrollAnimationInterpolator(IntPtr value)
		{
			interpolator = value;
		}

		[JavaSignature("setOnRefreshListener", "(L" + Names.Package + "PullToRefreshBase$OnRefreshListener;)V")]
		public void setOnRefreshListener(IntPtr listener)
		{
			refreshListener = listener;
			refreshListener2 = IntPtr.Zero;
		}

		[JavaSignature("setOnRefreshListener", "(L" + Names.Package + "PullToRefreshBase$OnRefreshListener2;)V")]
		public void setOnRefreshListener2(IntPtr listener)
		{
			refreshListener2 = listener;
			refreshListener = IntPtr.Zero;
		}

		public void setOnPullEventListener(IntPtr listener)
		{
			pullEventListener = listener;
		}

		// ---- labels ----

		public void setPullLabel(IntPtr label)
		{
			setPullLabel(label, Mode.BOTH.Handle);
		}

		public void setPullLabel(IntPtr label, IntPtr mode)
		{
			Proxy(mode).setPullLabel(label);
		}

		public void setReleaseLabel(IntPtr label)
		{
			setReleaseLabel(label, Mode.BOTH.Handle);
		}

		public void setReleaseLabel(IntPtr label, IntPtr mode)
		{
			Proxy(mode).setReleaseLabel(label);
		}

		public void setRefreshingLabel(IntPtr label)
		{
			setRefreshingLabel(label, Mode.BOTH.Handle);
		}

		public void setRefreshingLabel(IntPtr label, IntPtr mode)
		{
			Proxy(mode).setRefreshingLabel(label);
		}

		LoadingLayoutProxy Proxy(IntPtr mode)
		{
			var m = (Mode)Android.Runtime.JavaVM.JavaOf(mode);
			return (LoadingLayoutProxy)Android.Runtime.JavaVM.JavaOf(getLoadingLayoutProxy(m.showHeaderLoadingLayout(), m.showFooterLoadingLayout()));
		}

		// ---- refreshing ----

		public bool isRefreshing()
		{
			return state == State.REFRESHING || state == State.MANUAL_REFRESHING;
		}

		/// <summary>Shows the refreshing view as if the user had pulled, without calling the refresh listener:
		/// the caller is refreshing itself.</summary>
		public void setRefreshing()
		{
			setRefreshing(true);
		}

		public void setRefreshing(bool doScroll)
		{
			if (!isRefreshing())
				SetState(State.MANUAL_REFRESHING);
			if (doScroll)
				smoothScrollTo(-LoadingLayoutSize);
		}

		public void onRefreshComplete()
		{
			if (isRefreshing())
				SetState(State.RESET);
		}

		public bool demo()
		{
			if (!mode.showHeaderLoadingLayout() || !(bool)Self("isReadyForPullStart", "()Z"))
				return false;
			smoothScrollTo(-LoadingLayoutSize * 2);
			smoothScrollTo(0);
			return true;
		}

		// ---- scrolling ----

		public void smoothScrollTo(int value)
		{
			smoothScrollTo(value, IntPtr.Zero);
		}

		public void smoothScrollTo(int value, IntPtr listener)
		{
			var runnable = new SmoothScrollRunnable();
			runnable._init(Handle, scrollValue, value, getPullToRefreshScrollDuration(), listener);
			runnable.run();
		}

		public void smoothScrollToLonger(int value)
		{
			smoothScrollTo(value);
		}

		internal void ScrollTo(int value)
		{
			scrollValue = value;
		}

		// ---- the pull ----

		public override bool onTouchEvent(MotionEvent e)
		{
			if (!mode.PermitsPull)
				return false;
			if (isRefreshing() && !scrollingWhileRefreshing)
				return true;
			switch (e.Action) {
			case MotionEventActions.Down:
				touchStartY = e.GetY();
				dragging = false;
				return true;
			case MotionEventActions.Move:
				float distance = e.GetY() - touchStartY;
				if (!dragging) {
					if (distance > 0 && mode.showHeaderLoadingLayout() && (bool)Self("isReadyForPullStart", "()Z"))
						currentMode = Mode.PULL_FROM_START;
					else if (distance < 0 && mode.showFooterLoadingLayout() && (bool)Self("isReadyForPullEnd", "()Z"))
						currentMode = Mode.PULL_FROM_END;
					else
						return false;
					dragging = true;
				}
				int pull = (int)Math.Round(Math.Max(0, currentMode == Mode.PULL_FROM_START ? distance : -distance) / Friction);
				scrollValue = currentMode == Mode.PULL_FROM_START ? -pull : pull;
				if (pull == 0)
					SetState(State.RESET);
				else
					SetState(pull < LoadingLayoutSize ? State.PULL_TO_REFRESH : State.RELEASE_TO_REFRESH);
				return true;
			case MotionEventActions.Up:
			case MotionEventActions.Cancel:
				if (!dragging)
					return false;
				dragging = false;
				SetState(state == State.RELEASE_TO_REFRESH ? State.REFRESHING : State.RESET);
				return true;
			}
			return false;
		}

		void SetState(State value)
		{
			if (value == state)
				return;
			state = value;
			LoadingLayout layout = currentMode == Mode.PULL_FROM_END ? footer : header;
			if (state == State.RESET) {
				header.reset();
				footer.reset();
				smoothScrollTo(0);
			} else if (state == State.PULL_TO_REFRESH)
				layout.pullToRefresh();
			else if (state == State.RELEASE_TO_REFRESH)
				layout.releaseToRefresh();
			else if (state == State.REFRESHING || state == State.MANUAL_REFRESHING) {
				layout.refreshing();
				if (state == State.REFRESHING)
					smoothScrollTo(currentMode == Mode.PULL_FROM_START ? -LoadingLayoutSize : LoadingLayoutSize);
			}
			if (layoutVisibilityChangesEnabled) {
				header.View.Visibility = state != State.RESET && layout == header ? ViewStates.Visible : ViewStates.Gone;
				footer.View.Visibility = state != State.RESET && layout == footer ? ViewStates.Visible : ViewStates.Gone;
			}
			if (pullEventListener != IntPtr.Zero)
				Call(pullEventListener, "onPullEvent", "(" + Names.Base + Names.StateSig + Names.ModeSig + ")V", Handle, state.Handle, currentMode.Handle);
			if (state == State.REFRESHING)
				CallRefreshListener();
		}

		void CallRefreshListener()
		{
			const string sig = "(" + Names.Base + ")V";
			if (refreshListener != IntPtr.Zero)
				Call(refreshListener, "onRefresh", sig, Handle);
			else if (refreshListener2 != IntPtr.Zero)
				Call(refreshListener2, currentMode == Mode.PULL_FROM_END ? "onPullUpToRefresh" : "onPullDownToRefresh", sig, Handle);
		}
	}

	[JavaClass(Names.Package + "PullToRefreshBase$SmoothScrollRunnable", "java/lang/Runnable")]
	internal sealed class SmoothScrollRunnable : JavaObject
	{
		IntPtr view;
		int to;
		IntPtr listener;
		bool stopped;

		public void _init(IntPtr view, int from, int to, long duration, IntPtr listener)
		{
			this.view = view;
			this.to = to;
			this.listener = listener;
		}

		/// <summary>The stand-in draws no frames: a run moves the view to the end of the scroll at once.</summary>
		public void run()
		{
			if (stopped)
				return;
			stopped = true;
			((PullToRefreshBase)Android.Runtime.JavaVM.JavaOf(view)).ScrollTo(to);
			if (listener != IntPtr.Zero)
				Call(listener, "onSmoothScrollFinished", "()V");
		}

		public void stop()
		{
			stopped = true;
		}
	}

	[JavaClass(Names.Package + "internal/LoadingLayout", Names.Package + "ILoadingLayout")]
	internal sealed class LoadingLayout : JavaObject
	{
		readonly Context context;
		readonly TextView label;
		readonly TextView subLabel;
		string pullLabel;
		string releaseLabel;
		string refreshingLabel;

		public LoadingLayout(Context context, Mode mode)
		{
			this.context = context;
			bool end = mode == Mode.PULL_FROM_END;
			pullLabel = Default(end ? "pull_to_refresh_from_bottom_pull_label" : "pull_to_refresh_pull_label", end ? "Pull up to refresh..." : "Pull down to refresh...");
			releaseLabel = Default(end ? "pull_to_refresh_from_bottom_release_label" : "pull_to_refresh_release_label", "Release to refresh...");
			refreshingLabel = Default(end ? "pull_to_refresh_from_bottom_refreshing_label" : "pull_to_refresh_refreshing_label", "Loading...");
			var frame = (FrameLayout)Android.Runtime.JavaVM.GetObject(Handle, typeof(FrameLayout));
			frame.Context = context;
			frame.Visibility = ViewStates.Gone;
			label = new TextView(context) { Text = pullLabel };
			subLabel = new TextView(context) { Visibility = ViewStates.Gone };
			frame.AddView(label);
			frame.AddView(subLabel);
		}

		/// <summary>The app's copy of the library's string resource, or the library's text.</summary>
		string Default(string name, string text)
		{
			int id = ResourceTable.Id("String", name);
			try {
				return id == 0 ? text : context.GetString(id);
			} catch (Resources.NotFoundException) {
				return text;
			}
		}

		public View View
		{
			get { return (View)Peer; }
		}

		public void pullToRefresh()
		{
			label.Text = pullLabel;
		}

		public void releaseToRefresh()
		{
			label.Text = releaseLabel;
		}

		public void refreshing()
		{
			label.Text = refreshingLabel;
		}

		public void reset()
		{
			label.Text = pullLabel;
		}

		public void setPullLabel(IntPtr text)
		{
			pullLabel = Text(text);
			if (View.Visibility == ViewStates.Gone || label.Text == pullLabel)
				label.Text = pullLabel;
		}

		public void setReleaseLabel(IntPtr text)
		{
			releaseLabel = Text(text);
		}

		public void setRefreshingLabel(IntPtr text)
		{
			refreshingLabel = Text(text);
		}

		public void setLastUpdatedLabel(IntPtr text)
		{
			subLabel.Text = Text(text) ?? "";
			subLabel.Visibility = string.IsNullOrEmpty(subLabel.Text) ? ViewStates.Gone : ViewStates.Visible;
		}

		public void setLoadingDrawable(IntPtr drawable)
		{
		}

		public void setTextTypeface(IntPtr typeface)
		{
		}
	}

	/// <summary>Hands every setter on to the loading layouts it was made for.</summary>
	[JavaClass(Names.Package + "LoadingLayoutProxy", Names.Package + "ILoadingLayout")]
	internal sealed class LoadingLayoutProxy : JavaObject
	{
		internal readonly List<LoadingLayout> Layouts = new List<LoadingLayout>();

		public void setPullLabel(IntPtr text)
		{
			Layouts.ForEach(l => l.setPullLabel(text));
		}

		public void setReleaseLabel(IntPtr text)
		{
			Layouts.ForEach(l => l.setReleaseLabel(text));
		}

		public void setRefreshingLabel(IntPtr text)
		{
			Layouts.ForEach(l => l.setRefreshingLabel(text));
		}

		public void setLastUpdatedLabel(IntPtr text)
		{
			Layouts.ForEach(l => l.setLastUpdatedLabel(text));
		}

		public void setLoadingDrawable(IntPtr drawable)
		{
			Layouts.ForEach(l => l.setLoadingDrawable(drawable));
		}

		public void setTextTypeface(IntPtr typeface)
		{
			Layouts.ForEach(l => l.setTextTypeface(typeface));
		}
	}

	[JavaClass(Names.Package + "PullToRefreshListView")]
	internal sealed class PullToRefreshListView : PullToRefreshBase
	{
		ListView list;
		IntPtr lastItemVisibleListener;
		ScrollWatcher watcher;

		public IntPtr createRefreshableView(IntPtr context, IntPtr attrs)
		{
			list = new ListView(As<Context>(context));
			// The list's own first and last rows hold the loading views while the list is scrolled.
			list.AddHeaderView(new FrameLayout(list.Context), null, false);
			list.AddFooterView(new FrameLayout(list.Context), null, false);
			return list.Handle;
		}

		public bool isReadyForPullStart()
		{
			return list.Count == 0 || list.FirstVisiblePosition == 0;
		}

		public bool isReadyForPullEnd()
		{
			return list.Count == 0 || list.LastVisiblePosition == list.Count - 1;
		}

		public IntPtr getPullToRefreshScrollDirection()
		{
			return Orientation.VERTICAL.Handle;
		}

		public void setOnLastItemVisibleListener(IntPtr listener)
		{
			lastItemVisibleListener = listener;
			if (watcher == null) {
				watcher = new ScrollWatcher(this);
				list.SetOnScrollListener(watcher);
			}
		}

		/// <summary>Tells the last-item-visible listener once each time the list reaches its last row.</summary>
		sealed class ScrollWatcher : Java.Lang.Object, AbsListView.IOnScrollListener
		{
			readonly PullToRefreshListView owner;
			bool atEnd;

			public ScrollWatcher(PullToRefreshListView owner)
			{
				this.owner = owner;
			}

			public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
			{
				bool end = totalItemCount > 0 && firstVisibleItem + visibleItemCount >= totalItemCount;
				if (end && !atEnd && owner.lastItemVisibleListener != IntPtr.Zero)
					Call(owner.lastItemVisibleListener, "onLastItemVisible", "()V");
				atEnd = end;
			}

			public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
			{
			}
		}
	}

	[JavaClass(Names.Package + "PullToRefreshWebView")]
	internal class PullToRefreshWebView : PullToRefreshBase
	{
		protected Android.Webkit.WebView webView;

		public IntPtr createRefreshableView(IntPtr context, IntPtr attrs)
		{
			webView = new Android.Webkit.WebView(As<Context>(context));
			return webView.Handle;
		}

		/// <summary>The stand-in's web view shows its page unscrolled, so a pull from either end may start.</summary>
		public virtual bool isReadyForPullStart()
		{
			return true;
		}

		public virtual bool isReadyForPullEnd()
		{
			return true;
		}

		public IntPtr getPullToRefreshScrollDirection()
		{
			return Orientation.VERTICAL.Handle;
		}
	}

	/// <summary>A web view whose page script tells whether it is scrolled to its top or bottom, through the
	/// JsValueCallback added to the page as "ptr".</summary>
	[JavaClass(Names.Package + "extras/PullToRefreshWebView2")]
	internal sealed class PullToRefreshWebView2 : PullToRefreshWebView
	{
		internal bool ReadyForPullDown;
		internal bool ReadyForPullUp;

		public new IntPtr createRefreshableView(IntPtr context, IntPtr attrs)
		{
			IntPtr view = base.createRefreshableView(context, attrs);
			var callback = new JsValueCallback(this);
			webView.AddJavascriptInterface((Java.Lang.Object)Android.Runtime.JavaVM.GetObject(callback.Handle, typeof(Java.Lang.Object)), "ptr");
			return view;
		}

		public override bool isReadyForPullStart()
		{
			return ReadyForPullDown;
		}

		public override bool isReadyForPullEnd()
		{
			return ReadyForPullUp;
		}
	}

	[JavaClass(Names.Package + "extras/PullToRefreshWebView2$JsValueCallback")]
	internal sealed class JsValueCallback : JavaObject
	{
		readonly PullToRefreshWebView2 view;

		public JsValueCallback(PullToRefreshWebView2 view)
		{
			this.view = view;
		}

		public void isReadyForPullDownResponse(bool response)
		{
			view.ReadyForPullDown = response;
		}

		public void isReadyForPullUpResponse(bool response)
		{
			view.ReadyForPullUp = response;
		}
	}

	/// <summary>Plays the sound mapped to each state that a pull reaches.</summary>
	[JavaClass(Names.Package + "extras/SoundPullEventListener", Names.Package + "PullToRefreshBase$OnPullEventListener")]
	internal sealed class SoundPullEventListener : JavaObject
	{
		Context context;
		readonly Dictionary<State, int> sounds = new Dictionary<State, int>();
		MediaPlayer player;

		public void _init(IntPtr context)
		{
			this.context = As<Context>(context);
		}

		public void addSoundEvent(IntPtr state, int resId)
		{
			sounds[(State)Android.Runtime.JavaVM.JavaOf(state)] = resId;
		}

		public void clearSounds()
		{
			sounds.Clear();
		}

		public IntPtr getCurrentMediaPlayer()
		{
			return player == null ? IntPtr.Zero : player.Handle;
		}

		public void onPullEvent(IntPtr view, IntPtr state, IntPtr direction)
		{
			int resId;
			if (!sounds.TryGetValue((State)Android.Runtime.JavaVM.JavaOf(state), out resId))
				return;
			if (player != null) {
				player.Stop();
				player.Release();
			}
			player = MediaPlayer.Create(context, resId);
			player.Start();
		}
	}
}

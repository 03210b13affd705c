// Jobs P1-P5 of the pull-to-refresh library (002), through its classes as a caller uses them.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Views;
using Android.Widget;
using Com.Dranerel.Pulltorefresh.Library;
using Com.Dranerel.Pulltorefresh.Library.Extras;
using Xunit;

namespace Evvilia.Tests
{
	public class PullToRefreshTests
	{
		static readonly Context context = Application.Context;

		class Listener : Java.Lang.Object, PullToRefreshBase.IOnRefreshListener, PullToRefreshBase.IOnRefreshListener2,
			PullToRefreshBase.IOnPullEventListener, PullToRefreshBase.IOnLastItemVisibleListener
		{
			public readonly List<string> Calls = new List<string>();

			public void OnRefresh(PullToRefreshBase view) { Calls.Add("refresh"); }
			public void OnPullDownToRefresh(PullToRefreshBase view) { Calls.Add("down"); }
			public void OnPullUpToRefresh(PullToRefreshBase view) { Calls.Add("up"); }
			public void OnPullEvent(PullToRefreshBase view, PullToRefreshBase.State state, PullToRefreshBase.Mode mode) { Calls.Add(state.ToString()); }
			public void OnLastItemVisible() { Calls.Add("last"); }
		}

		class Rows : BaseAdapter
		{
			public override int Count { get { return 20; } }
			public override Java.Lang.Object GetItem(int position) { return null; }
			public override long GetItemId(int position) { return position; }
			public override View GetView(int position, View convertView, ViewGroup parent) { return new TextView(context) { Text = "row " + position }; }
		}

		/// <summary>A finger put down, moved by dy pixels (positive is down) and lifted.</summary>
		static void Pull(View view, float dy)
		{
			view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 50, 300, 0));
			for (int step = 1; step <= 5; step++)
				view.DispatchTouchEvent(MotionEvent.Obtain(0, step * 10, MotionEventActions.Move, 50, 300 + dy * step / 5, 0));
			view.DispatchTouchEvent(MotionEvent.Obtain(0, 60, MotionEventActions.Up, 50, 300 + dy, 0));
		}

		[Fact]
		public void P1_PullingPastTheThresholdRefreshes()
		{
			var list = new PullToRefreshListView(context);
			var listener = new Listener();
			list.SetOnRefreshListener((PullToRefreshBase.IOnRefreshListener)listener);
			list.SetOnPullEventListener(listener);

			Pull(list, 60);
			Assert.Equal(new[] { "PULL_TO_REFRESH", "RESET" }, listener.Calls);
			Assert.False(list.Refreshing);

			listener.Calls.Clear();
			Pull(list, 300);
			Assert.Equal(new[] { "PULL_TO_REFRESH", "RELEASE_TO_REFRESH", "REFRESHING", "refresh" }, listener.Calls);
			Assert.Equal(PullToRefreshBase.State.Refreshing, list.PullState);
			Assert.IsType<ListView>(list.RefreshableView);

			list.OnRefreshComplete();
			Assert.Equal(PullToRefreshBase.State.Reset, list.PullState);
			Assert.Single(listener.Calls.FindAll(c => c == "refresh"));
		}

		[Fact]
		public void P2_TheModeDecidesWhichPullsRefresh()
		{
			var both = new PullToRefreshListView(context, PullToRefreshBase.Mode.ValueOf("BOTH"));
			Assert.Same(PullToRefreshBase.Mode.Both, both.PullMode);
			Assert.Equal(5, PullToRefreshBase.Mode.Values().Length);
			var listener = new Listener();
			both.SetOnRefreshListener((PullToRefreshBase.IOnRefreshListener2)listener);
			Pull(both, 300);
			both.OnRefreshComplete();
			Pull(both, -300);
			Assert.Equal(new[] { "down", "up" }, listener.Calls);

			var fromEnd = new PullToRefreshListView(context, PullToRefreshBase.Mode.PullFromEnd);
			var endListener = new Listener();
			fromEnd.SetOnRefreshListener((PullToRefreshBase.IOnRefreshListener)endListener);
			Pull(fromEnd, 300);
			Assert.Empty(endListener.Calls);
			Pull(fromEnd, -300);
			Assert.Equal(new[] { "refresh" }, endListener.Calls);

			var disabled = new PullToRefreshListView(context, PullToRefreshBase.Mode.Disabled);
			var manual = new PullToRefreshListView(context, PullToRefreshBase.Mode.ManualRefreshOnly);
			var none = new Listener();
			disabled.SetOnRefreshListener((PullToRefreshBase.IOnRefreshListener)none);
			manual.SetOnRefreshListener((PullToRefreshBase.IOnRefreshListener)none);
			Pull(disabled, 300);
			Pull(manual, 300);
			Assert.Empty(none.Calls);
			Assert.False(disabled.IsPullToRefreshEnabled);
			manual.SetRefreshing();
			Assert.True(manual.Refreshing);
			Assert.Equal(PullToRefreshBase.State.ManualRefreshing, manual.PullState);
		}

		[Fact]
		public void P3_ASoundPlaysForTheStateReached()
		{
			var list = new PullToRefreshListView(context);
			var sounds = new SoundPullEventListener(context);
			sounds.AddSoundEvent(PullToRefreshBase.State.ReleaseToRefresh, 7);
			sounds.AddSoundEvent(PullToRefreshBase.State.Refreshing, 8);
			list.SetOnPullEventListener(sounds);
			int before = MediaPlayer.Played.Count;

			Pull(list, 60);
			Assert.Equal(before, MediaPlayer.Played.Count);
			Pull(list, 300);
			Assert.Equal(new[] { 7, 8 }, MediaPlayer.Played.GetRange(before, MediaPlayer.Played.Count - before));
			Assert.True(sounds.CurrentMediaPlayer.IsPlaying);
		}

		[Fact]
		public void P4_LabelsSetThroughTheProxyReachTheLoadingLayouts()
		{
			var list = new PullToRefreshListView(context);
			list.LoadingLayoutProxy.SetPullLabel("Pull me");
			list.LoadingLayoutProxy.SetReleaseLabel("Let go");
			var header = (ViewGroup)list.GetChildAt(0);
			var label = (TextView)header.GetChildAt(0);

			list.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 50, 300, 0));
			list.DispatchTouchEvent(MotionEvent.Obtain(0, 10, MotionEventActions.Move, 50, 340, 0));
			Assert.Equal(ViewStates.Visible, header.Visibility);
			Assert.Equal("Pull me", label.Text);
			list.DispatchTouchEvent(MotionEvent.Obtain(0, 20, MotionEventActions.Move, 50, 600, 0));
			Assert.Equal("Let go", label.Text);
		}

		[Fact]
		public void P5_ScrollingToTheLastRowCallsTheLastItemVisibleListener()
		{
			var list = new PullToRefreshListView(context);
			var listener = new Listener();
			list.SetOnLastItemVisibleListener(listener);
			var rows = (ListView)list.RefreshableView;
			rows.Adapter = new Rows();

			rows.SetSelection(5);
			Assert.Empty(listener.Calls);
			rows.SetSelection(19);
			Assert.Equal(new[] { "last" }, listener.Calls);
			rows.SetSelection(0);
			rows.SmoothScrollToPosition(rows.Count - 1);
			Assert.Equal(new[] { "last", "last" }, listener.Calls);
		}
	}
}

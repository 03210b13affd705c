// Example of the pull-to-refresh library: a list of a few rows, pulled down until it refreshes; the refresh
// listener adds a row and completes the refresh.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Com.Dranerel.Pulltorefresh.Library;

namespace Examples.PullToRefresh
{
	class Rows : BaseAdapter
	{
		public readonly List<string> Items = new List<string> { "Buy milk", "Walk the dog", "Call Jana" };

		public override int Count
		{
			get { return Items.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return new TextView(parent.Context) { Text = Items[position] };
		}
	}

	class Refresher : Java.Lang.Object, PullToRefreshBase.IOnRefreshListener, PullToRefreshBase.IOnPullEventListener
	{
		readonly Rows rows;

		public Refresher(Rows rows)
		{
			this.rows = rows;
		}

		public void OnPullEvent(PullToRefreshBase view, PullToRefreshBase.State state, PullToRefreshBase.Mode mode)
		{
			Console.WriteLine("state: " + state);
		}

		public void OnRefresh(PullToRefreshBase view)
		{
			Console.WriteLine("refreshing: a new row arrives");
			rows.Items.Insert(0, "Water the plants");
			rows.NotifyDataSetChanged();
			view.OnRefreshComplete();
		}
	}

	static class Program
	{
		static void Main()
		{
			var context = Application.Context;
			var list = new PullToRefreshListView(context);
			var rows = new Rows();
			var listView = (ListView)list.RefreshableView;
			listView.Adapter = rows;
			var refresher = new Refresher(rows);
			list.SetOnRefreshListener((PullToRefreshBase.IOnRefreshListener)refresher);
			list.SetOnPullEventListener(refresher);
			Print(listView);

			Console.WriteLine("pull down by 300 px");
			list.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 100, 100, 0));
			for (int y = 160; y <= 400; y += 60)
				list.DispatchTouchEvent(MotionEvent.Obtain(0, y, MotionEventActions.Move, 100, y, 0));
			list.DispatchTouchEvent(MotionEvent.Obtain(0, 500, MotionEventActions.Up, 100, 400, 0));
			Console.WriteLine("final state: " + list.PullState);
			Print(listView);
		}

		static void Print(ListView listView)
		{
			for (int i = listView.HeaderViewsCount; i < listView.Count - listView.FooterViewsCount; i++)
				Console.WriteLine("  " + ((TextView)listView.GetRow(i)).Text);
		}
	}
}

// Stand-in for android.widget's adapter views: a list asks its adapter for rows (GetView), counts header and
// footer rows in its positions, raises ItemClick with the position, and reports scrolling to its listener.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register("android/widget/Adapter", "", "")]
	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver(DataSetObserver observer);
		void UnregisterDataSetObserver(DataSetObserver observer);
	}

	[Register("android/widget/ListAdapter", "", "")]
	public interface IListAdapter : IAdapter
	{
	}

	[Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver>();

		protected BaseAdapter()
		{
		}

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual void RegisterDataSetObserver(DataSetObserver observer)
		{
			observers.Add(observer);
		}

		public virtual void UnregisterDataSetObserver(DataSetObserver observer)
		{
			observers.Remove(observer);
		}

		public virtual void NotifyDataSetChanged()
		{
			foreach (DataSetObserver o in observers.ToArray())
				o.OnChanged();
		}

		public virtual void NotifyDataSetInvalidated()
		{
			foreach (DataSetObserver o in observers.ToArray())
				o.OnInvalidated();
		}
	}

	[Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		protected AdapterView(Context context) : base(context)
		{
		}

		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		/// <summary>Raises ItemClick for a row, as a tap on it does; position counts header rows.</summary>
		public bool PerformItemClick(View view, int position, long id)
		{
			var handler = ItemClick;
			if (handler == null)
				return false;
			handler(this, new ItemClickEventArgs(this, view, position, id));
			return true;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}
	}

	[Register("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract partial class AbsListView : AdapterView
	{
		/// <summary>The stand-in has no measuring: a list shows this many rows at a time.</summary>
		internal const int VisibleRows = 8;

		IOnScrollListener scrollListener;
		int firstVisible;

		protected AbsListView(Context context) : base(context)
		{
		}

		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>All rows: header rows, then the adapter's, then footer rows.</summary>
		public abstract int Count { get; }

		public int FirstVisiblePosition
		{
			get { return firstVisible; }
		}

		public int LastVisiblePosition
		{
			get { return Math.Min(Count, firstVisible + VisibleRows) - 1; }
		}

		public void SetOnScrollListener(IOnScrollListener listener)
		{
			scrollListener = listener;
			ReportScroll();
		}

		/// <summary>Scrolls so that the row is visible; the scroll listener hears of it.</summary>
		public virtual void SetSelection(int position)
		{
			int last = Math.Max(0, Count - VisibleRows);
			firstVisible = Math.Max(0, Math.Min(position, last));
			if (scrollListener != null)
				scrollListener.OnScrollStateChanged(this, ScrollState.Idle);
			ReportScroll();
		}

		public void SmoothScrollToPosition(int position)
		{
			if (position >= firstVisible && position < firstVisible + VisibleRows)
				return;
			SetSelection(position < firstVisible ? position : position - VisibleRows + 1);
		}

		protected void ReportScroll()
		{
			if (scrollListener != null)
				scrollListener.OnScroll(this, firstVisible, Math.Min(VisibleRows, Count - firstVisible), Count);
		}

		public enum ScrollState
		{
			Idle = 0,
			TouchScroll = 1,
			Fling = 2,
		}

		[Register("android/widget/AbsListView$OnScrollListener", "", "")]
		public interface IOnScrollListener : IJavaObject
		{
			void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
		}
	}

	[Register("android/widget/ListView", DoNotGenerateAcw = true)]
	public partial class ListView : AbsListView
	{
		readonly List<View> headers = new List<View>();
		readonly List<View> footers = new List<View>();
		IListAdapter adapter;
		readonly Observer observer;

		public ListView(Context context) : base(context)
		{
			observer = new Observer(this);
		}

		public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			observer = new Observer(this);
		}

		protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			observer = new Observer(this);
		}

		public IListAdapter Adapter
		{
			get { return adapter; }
			set {
				if (adapter != null)
					adapter.UnregisterDataSetObserver(observer);
				adapter = value;
				if (adapter != null)
					adapter.RegisterDataSetObserver(observer);
				ReportScroll();
			}
		}

		public int HeaderViewsCount
		{
			get { return headers.Count; }
		}

		public override int Count
		{
			get { return headers.Count + (adapter == null ? 0 : adapter.Count) + footers.Count; }
		}

		public void AddHeaderView(View v)
		{
			headers.Add(v);
		}

		public void AddFooterView(View v)
		{
			footers.Add(v);
		}

		public bool RemoveFooterView(View v)
		{
			return footers.Remove(v);
		}

		/// <summary>The row view at a position: a header, an adapter row (from GetView) or a footer.</summary>
		public View GetRow(int position)
		{
			if (position < headers.Count)
				return headers[position];
			position -= headers.Count;
			int count = adapter == null ? 0 : adapter.Count;
			if (position < count)
				return adapter.GetView(position, null, this);
			return footers[position - count];
		}

		sealed class Observer : DataSetObserver
		{
			readonly ListView list;

			public Observer(ListView list)
			{
				this.list = list;
			}

			public override void OnChanged()
			{
				list.ReportScroll();
			}
		}
	}
}

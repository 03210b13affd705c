// Stand-in for android.widget's adapter views: a list asks its adapter for rows (GetView), counts header and
// footer rows in its positions (through a HeaderViewListAdapter, as Android does), raises ItemClick with the
// position, and reports scrolling to its listener.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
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
		int GetItemViewType(int position);
		int ViewTypeCount { get; }
		void RegisterDataSetObserver(DataSetObserver observer);
		void UnregisterDataSetObserver(DataSetObserver observer);
	}

	[Register("android/widget/ListAdapter", "", "")]
	public interface IListAdapter : IAdapter
	{
		bool AreAllItemsEnabled();
		bool IsEnabled(int position);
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

		public virtual int GetItemViewType(int position)
		{
			return 0;
		}

		public virtual int ViewTypeCount
		{
			get { return 1; }
		}

		public virtual bool AreAllItemsEnabled()
		{
			return true;
		}

		public virtual bool IsEnabled(int position)
		{
			return true;
		}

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

	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
		Fling = 2,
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
			RowsObserver = new Observer(this);
		}

		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			RowsObserver = new Observer(this);
		}

		protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			RowsObserver = new Observer(this);
		}

		/// <summary>The adapter that gives the rows (for a list with headers or footers, the wrapper that adds them).</summary>
		internal abstract IListAdapter Rows { get; }

		/// <summary>All rows: header rows, then the adapter's, then footer rows.</summary>
		public int Count
		{
			get { return Rows == null ? 0 : Rows.Count; }
		}

		/// <summary>The row view at a position (from the adapter's GetView; header and footer rows are their views).</summary>
		public View GetRow(int position)
		{
			return Rows.GetView(position, null, this);
		}

		/// <summary>A tap on a row: raises ItemClick when the row is enabled (IsEnabled of the adapter), as on Android.</summary>
		public bool TapRow(int position)
		{
			IListAdapter rows = Rows;
			if (!Enabled || rows == null || position < 0 || position >= rows.Count || !rows.IsEnabled(position))
				return false;
			return PerformItemClick(GetRow(position), position, rows.GetItemId(position));
		}

		internal override int ContentHeight()
		{
			return Count * RowHeight;
		}

		public Color CacheColorHint { get; set; }
		public PersistentDrawingCaches PersistentDrawingCache { get; set; }
		public bool ScrollingCacheEnabled { get; set; } = true;
		public Drawable Selector { get; private set; }

		public void SetSelector(int resID)
		{
			Selector = Drawable.FromResourceId(resID);
		}

		protected readonly DataSetObserver RowsObserver;

		sealed class Observer : DataSetObserver
		{
			readonly AbsListView list;

			public Observer(AbsListView list)
			{
				this.list = list;
			}

			public override void OnChanged()
			{
				list.ReportScroll();
			}
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}
		}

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

		/// <summary>Moves the list's data observer from the old adapter to the new one.</summary>
		protected void Watch(IListAdapter old, IListAdapter value)
		{
			if (old != null)
				old.UnregisterDataSetObserver(RowsObserver);
			if (value != null)
				value.RegisterDataSetObserver(RowsObserver);
		}

		protected void ReportScroll()
		{
			if (scrollListener != null)
				scrollListener.OnScroll(this, firstVisible, Math.Min(VisibleRows, Count - firstVisible), Count);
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
		readonly List<FixedViewInfo> headers = new List<FixedViewInfo>();
		readonly List<FixedViewInfo> footers = new List<FixedViewInfo>();
		IListAdapter adapter;
		IListAdapter rows;

		public ListView(Context context) : base(context)
		{
		}

		public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The adapter set; once header or footer views exist, the HeaderViewListAdapter that wraps it.</summary>
		public IListAdapter Adapter
		{
			get { return rows; }
			set {
				Watch(adapter, value);
				adapter = value;
				rows = headers.Count + footers.Count > 0 ? new HeaderViewListAdapter(headers, footers, adapter) : adapter;
				ReportScroll();
			}
		}

		internal override IListAdapter Rows
		{
			get { return rows; }
		}

		public Drawable Divider { get; set; }
		public int DividerHeight { get; set; }

		public int HeaderViewsCount
		{
			get { return headers.Count; }
		}

		public int FooterViewsCount
		{
			get { return footers.Count; }
		}

		public void AddHeaderView(View v)
		{
			AddHeaderView(v, null, true);
		}

		public void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable)
		{
			headers.Add(new FixedViewInfo(this) { View = v, Data = data, IsSelectable = isSelectable });
			Wrap();
		}

		public void AddFooterView(View v)
		{
			AddFooterView(v, null, true);
		}

		public void AddFooterView(View v, Java.Lang.Object data, bool isSelectable)
		{
			footers.Add(new FixedViewInfo(this) { View = v, Data = data, IsSelectable = isSelectable });
			Wrap();
		}

		public bool RemoveFooterView(View v)
		{
			return footers.RemoveAll(f => f.View == v) > 0;
		}

		public bool RemoveHeaderView(View v)
		{
			return headers.RemoveAll(f => f.View == v) > 0;
		}

		// A header or footer added after the adapter makes the list wrap it (Android 4.4 and later).
		void Wrap()
		{
			if (rows != null && !(rows is HeaderViewListAdapter))
				rows = new HeaderViewListAdapter(headers, footers, adapter);
			ReportScroll();
		}

		public class FixedViewInfo : Java.Lang.Object
		{
			public FixedViewInfo(ListView list)
			{
			}

			public View View { get; set; }
			public Java.Lang.Object Data { get; set; }
			public bool IsSelectable { get; set; }
		}
	}

	[Register("android/widget/GridView", DoNotGenerateAcw = true)]
	public partial class GridView : AbsListView
	{
		IListAdapter adapter;

		public GridView(Context context) : base(context)
		{
		}

		public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public GridView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs)
		{
		}

		protected GridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public IListAdapter Adapter
		{
			get { return adapter; }
			set {
				Watch(adapter, value);
				adapter = value;
				ReportScroll();
			}
		}

		internal override IListAdapter Rows
		{
			get { return adapter; }
		}
	}

	/// <summary>The list adapter a ListView uses once it has header or footer views: their rows around the
	/// wrapped adapter's.</summary>
	[Register("android/widget/HeaderViewListAdapter", DoNotGenerateAcw = true)]
	public class HeaderViewListAdapter : Java.Lang.Object, IListAdapter
	{
		readonly IList<ListView.FixedViewInfo> headers;
		readonly IList<ListView.FixedViewInfo> footers;
		readonly IListAdapter adapter;

		public HeaderViewListAdapter(IList<ListView.FixedViewInfo> headerViewInfos, IList<ListView.FixedViewInfo> footerViewInfos, IListAdapter adapter)
		{
			headers = headerViewInfos ?? new List<ListView.FixedViewInfo>();
			footers = footerViewInfos ?? new List<ListView.FixedViewInfo>();
			this.adapter = adapter;
		}

		public IListAdapter WrappedAdapter
		{
			get { return adapter; }
		}

		public int HeadersCount
		{
			get { return headers.Count; }
		}

		public int FootersCount
		{
			get { return footers.Count; }
		}

		int AdapterCount
		{
			get { return adapter == null ? 0 : adapter.Count; }
		}

		public int Count
		{
			get { return headers.Count + AdapterCount + footers.Count; }
		}

		// Which part a position falls in: a header (returned), the adapter (index set) or a footer (returned).
		ListView.FixedViewInfo Fixed(int position, out int index)
		{
			index = position - headers.Count;
			if (position < headers.Count)
				return headers[position];
			if (index < AdapterCount)
				return null;
			return footers[index - AdapterCount];
		}

		public bool AreAllItemsEnabled()
		{
			return (adapter == null || adapter.AreAllItemsEnabled()) && headers.All(h => h.IsSelectable) && footers.All(f => f.IsSelectable);
		}

		public bool IsEnabled(int position)
		{
			int index;
			ListView.FixedViewInfo info = Fixed(position, out index);
			return info != null ? info.IsSelectable : adapter.IsEnabled(index);
		}

		public Java.Lang.Object GetItem(int position)
		{
			int index;
			ListView.FixedViewInfo info = Fixed(position, out index);
			return info != null ? info.Data : adapter.GetItem(index);
		}

		public long GetItemId(int position)
		{
			int index;
			return Fixed(position, out index) != null ? -1 : adapter.GetItemId(index);
		}

		public View GetView(int position, View convertView, ViewGroup parent)
		{
			int index;
			ListView.FixedViewInfo info = Fixed(position, out index);
			return info != null ? info.View : adapter.GetView(index, convertView, parent);
		}

		public int GetItemViewType(int position)
		{
			int index;
			return Fixed(position, out index) != null ? -2 : adapter.GetItemViewType(index);
		}

		public int ViewTypeCount
		{
			get { return adapter == null ? 1 : adapter.ViewTypeCount; }
		}

		public void RegisterDataSetObserver(DataSetObserver observer)
		{
			if (adapter != null)
				adapter.RegisterDataSetObserver(observer);
		}

		public void UnregisterDataSetObserver(DataSetObserver observer)
		{
			if (adapter != null)
				adapter.UnregisterDataSetObserver(observer);
		}
	}
}

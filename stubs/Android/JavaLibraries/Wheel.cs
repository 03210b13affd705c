// Java half of the wheel library (003, fenverel/wheel/widget; its signatures also say kankan/wheel/widget):
// the wheel view and its adapters, as the bindings in WheelPicker call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Database;
using Android.Views;
using Android.Widget;

namespace JavaLibraries
{
	[JavaClass("fenverel/wheel/widget/WheelView")]
	internal class WheelView : JavaView
	{
		/// <summary>The stand-in has no measuring: every row of a wheel is this many pixels high.</summary>
		internal const int ItemHeight = 40;

		const string WheelArg = "Lfenverel/wheel/widget/WheelView;";
		int currentItem;
		int visibleItems = 5;
		bool cyclic;
		IntPtr adapter;
		IntPtr interpolator;
		bool scrolling;
		bool stopRequested;
		float touchStartY;
		readonly List<IntPtr> changingListeners = new List<IntPtr>();
		readonly List<IntPtr> clickingListeners = new List<IntPtr>();
		readonly List<IntPtr> scrollingListeners = new List<IntPtr>();
		readonly Observer observer;
		Dictionary<int, View> itemViews = new Dictionary<int, View>();
		LinearLayout itemsLayout;

		public WheelView()
		{
			observer = new Observer(this);
		}

		/// <summary>The rows the wheel shows, top to bottom, the current item in the middle (a blank view where
		/// the adapter gives no empty item: the space the wheel leaves there).</summary>
		internal LinearLayout ItemsLayout
		{
			get { return itemsLayout; }
		}

		int ItemsCount
		{
			get { return adapter == IntPtr.Zero ? 0 : (int)Call(adapter, "getItemsCount", "()I"); }
		}

		public int getCurrentItem()
		{
			return currentItem;
		}

		public void setCurrentItem(int index)
		{
			setCurrentItem(index, false);
		}

		public void setCurrentItem(int index, bool animated)
		{
			int count = ItemsCount;
			if (count == 0)
				return;
			if (index < 0 || index >= count) {
				if (!cyclic)
					return;
				index = (index % count + count) % count;
			}
			if (index == currentItem)
				return;
			if (animated) {
				int delta = index - currentItem;
				if (cyclic) {
					int other = delta > 0 ? delta - count : delta + count;
					if (Math.Abs(other) < Math.Abs(delta))
						delta = other;
				}
				Self("scroll", "(II)V", delta, 0);
				return;
			}
			int old = currentItem;
			currentItem = index;
			Self("notifyChangingListeners", "(II)V", old, currentItem);
			invalidateWheel(false);
		}

		public bool isCyclic()
		{
			return cyclic;
		}

		public void setCyclic(bool value)
		{
			cyclic = value;
			invalidateWheel(false);
		}

		public IntPtr getViewAdapter()
		{
			return adapter;
		}

		public void setViewAdapter(IntPtr value)
		{
			const string sig = "(Landroid/database/DataSetObserver;)V";
			if (adapter != IntPtr.Zero)
				Call(adapter, "unregisterDataSetObserver", sig, observer.Handle);
			adapter = value;
			if (adapter != IntPtr.Zero)
				Call(adapter, "registerDataSetObserver", sig, observer.Handle);
			invalidateWheel(true);
		}

		public int getVisibleItems()
		{
			return visibleItems;
		}

		public void setVisibleItems(int count)
		{
			visibleItems = count;
			invalidateWheel(false);
		}

		public void addChangingListener(IntPtr listener)
		{
			changingListeners.Add(listener);
		}

		public void removeChangingListener(IntPtr listener)
		{
			changingListeners.Remove(listener);
		}

		public void addClickingListener(IntPtr listener)
		{
			clickingListeners.Add(listener);
		}

		public void removeClickingListener(IntPtr listener)
		{
			clickingListeners.Remove(listener);
		}

		public void addScrollingListener(IntPtr listener)
		{
			scrollingListeners.Add(listener);
		}

		public void removeScrollingListener(IntPtr listener)
		{
			scrollingListeners.Remove(listener);
		}

		public void notifyChangingListeners(int oldValue, int newValue)
		{
			foreach (IntPtr l in changingListeners.ToList())
				Call(l, "onChanged", "(" + WheelArg + "II)V", Handle, oldValue, newValue);
		}

		public void notifyClickListenersAboutClick(int item)
		{
			foreach (IntPtr l in clickingListeners.ToList())
				Call(l, "onItemClicked", "(" + WheelArg + "I)V", Handle, item);
		}

		public void notifyScrollingListenersAboutStart()
		{
			foreach (IntPtr l in scrollingListeners.ToList())
				Call(l, "onScrollingStarted", "(" + WheelArg + ")V", Handle);
		}

		public void notifyScrollingListenersAboutEnd()
		{
			foreach (IntPtr l in scrollingListeners.ToList())
				Call(l, "onScrollingFinished", "(" + WheelArg + ")V", Handle);
		}

		/// <summary>Rebuilds the rows from the adapter; with clearCaches no old row view is reused.</summary>
		public void invalidateWheel(bool clearCaches)
		{
			if (itemsLayout == null)
				itemsLayout = new LinearLayout(context) { Orientation = Orientation.Vertical };
			itemsLayout.RemoveAllViews();
			Dictionary<int, View> old = clearCaches ? new Dictionary<int, View>() : itemViews;
			itemViews = new Dictionary<int, View>();
			int count = ItemsCount;
			if (count > 0 && currentItem >= count)
				currentItem = count - 1;
			if (adapter == IntPtr.Zero)
				return;
			int first = currentItem - visibleItems / 2;
			for (int row = 0; row < visibleItems; row++) {
				int index = first + row;
				if (cyclic && count > 0)
					index = (index % count + count) % count;
				View convert;
				if (old.TryGetValue(index, out convert))
					old.Remove(index);
				IntPtr view;
				if (index >= 0 && index < count && !itemViews.ContainsKey(index)) {
					view = (IntPtr)Call(adapter, "getItem", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", index, convert == null ? IntPtr.Zero : convert.Handle, itemsLayout.Handle);
					itemViews[index] = As<View>(view);
				} else
					view = (IntPtr)Call(adapter, "getEmptyItem", "(Landroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", IntPtr.Zero, itemsLayout.Handle);
				View v = As<View>(view) ?? new View(context);
				if (v.Parent == null)
					itemsLayout.AddView(v);
			}
		}

		/// <summary>Scrolls by whole items, one at a time; the stand-in draws no motion, so the time only
		/// names the duration the real wheel would take. A plain wheel stops at its ends.</summary>
		public void scroll(int itemsToScroll, int time)
		{
			int count = ItemsCount;
			if (count == 0 || itemsToScroll == 0)
				return;
			scrolling = true;
			stopRequested = false;
			Self("notifyScrollingListenersAboutStart", "()V");
			int step = Math.Sign(itemsToScroll);
			for (int i = 0; i < Math.Abs(itemsToScroll) && !stopRequested; i++) {
				int next = currentItem + step;
				if (next < 0 || next >= count) {
					if (!cyclic)
						break;
					next = (next + count) % count;
				}
				int old = currentItem;
				currentItem = next;
				Self("notifyChangingListeners", "(II)V", old, next);
			}
			scrolling = false;
			invalidateWheel(false);
			Self("notifyScrollingListenersAboutEnd", "()V");
		}

		public void setInterpolator(IntPtr value)
		{
			interpolator = value;
		}

		/// <summary>Ends a scroll in progress at the item it has reached.</summary>
		public void stopScrolling()
		{
			if (scrolling)
				stopRequested = true;
		}

		/// <summary>A tap selects the row under it; a drag scrolls by the rows it covers.</summary>
		public override bool onTouchEvent(MotionEvent e)
		{
			if (!View.Enabled || adapter == IntPtr.Zero)
				return false;
			switch (e.Action) {
			case MotionEventActions.Down:
				touchStartY = e.GetY();
				break;
			case MotionEventActions.Up:
				float distance = e.GetY() - touchStartY;
				if (Math.Abs(distance) < ItemHeight / 2) {
					int index = currentItem + (int)(e.GetY() / ItemHeight) - visibleItems / 2;
					int count = ItemsCount;
					if (cyclic)
						index = (index % count + count) % count;
					if (index >= 0 && index < count)
						Self("notifyClickListenersAboutClick", "(I)V", index);
				} else
					Self("scroll", "(II)V", -(int)Math.Round(distance / ItemHeight), 400);
				break;
			}
			return true;
		}

		sealed class Observer : DataSetObserver
		{
			readonly WheelView wheel;

			public Observer(WheelView wheel)
			{
				this.wheel = wheel;
			}

			public override void OnChanged()
			{
				wheel.invalidateWheel(false);
			}

			public override void OnInvalidated()
			{
				wheel.invalidateWheel(true);
			}
		}
	}

	[JavaClass("fenverel/wheel/widget/adapters/AbstractWheelAdapter", "fenverel/wheel/widget/adapters/WheelViewAdapter")]
	internal class AbstractWheelAdapter : JavaObject
	{
		readonly List<IntPtr> observers = new List<IntPtr>();

		public virtual IntPtr getEmptyItem(IntPtr convertView, IntPtr parent)
		{
			return IntPtr.Zero;
		}

		public void registerDataSetObserver(IntPtr observer)
		{
			observers.Add(observer);
		}

		public void unregisterDataSetObserver(IntPtr observer)
		{
			observers.Remove(observer);
		}

		public void notifyDataChangedEvent()
		{
			foreach (IntPtr o in observers.ToList())
				As<DataSetObserver>(o).OnChanged();
		}

		public void notifyDataInvalidatedEvent()
		{
			foreach (IntPtr o in observers.ToList())
				As<DataSetObserver>(o).OnInvalidated();
		}
	}

	[JavaClass("fenverel/wheel/widget/adapters/AbstractWheelTextAdapter")]
	internal class AbstractWheelTextAdapter : AbstractWheelAdapter
	{
		/// <summary>Item resource meaning "make a TextView in code"; 0 means no view.</summary>
		public const int TEXT_VIEW_ITEM_RESOURCE = -1;
		public const int NO_RESOURCE = 0;

		protected Context context;
		int itemResource = TEXT_VIEW_ITEM_RESOURCE;
		int itemTextResource;

		public void _init(IntPtr context)
		{
			this.context = As<Context>(context);
		}

		public void _init(IntPtr context, int itemResource)
		{
			_init(context);
			this.itemResource = itemResource;
		}

		public void _init(IntPtr context, int itemResource, int itemTextResource)
		{
			_init(context, itemResource);
			this.itemTextResource = itemTextResource;
		}

		public int getItemResource()
		{
			return itemResource;
		}

		public void setItemResource(int value)
		{
			itemResource = value;
		}

		public int getItemTextResource()
		{
			return itemTextResource;
		}

		public void setItemTextResource(int value)
		{
			itemTextResource = value;
		}

		public IntPtr getItem(int index, IntPtr convertView, IntPtr parent)
		{
			if (index < 0 || index >= (int)Self("getItemsCount", "()I"))
				return IntPtr.Zero;
			View view = convertView != IntPtr.Zero ? As<View>(convertView) : NewView(itemResource, parent);
			TextView text = TextViewOf(view, itemTextResource);
			if (text != null)
				text.Text = Text((IntPtr)Self("getItemText", "(I)Ljava/lang/CharSequence;", index)) ?? "";
			return view == null ? IntPtr.Zero : view.Handle;
		}

		public override IntPtr getEmptyItem(IntPtr convertView, IntPtr parent)
		{
			View view = convertView != IntPtr.Zero ? As<View>(convertView) : NewView(NO_RESOURCE, parent);
			return view == null ? IntPtr.Zero : view.Handle;
		}

		View NewView(int resource, IntPtr parent)
		{
			switch (resource) {
			case NO_RESOURCE:
				return null;
			case TEXT_VIEW_ITEM_RESOURCE:
				return new TextView(context);
			default:
				return LayoutInflater.From(context).Inflate(resource, As<ViewGroup>(parent), false);
			}
		}

		static TextView TextViewOf(View view, int textResource)
		{
			if (view == null)
				return null;
			if (textResource == NO_RESOURCE) {
				if (!(view is TextView))
					throw new InvalidOperationException("AbstractWheelAdapter requires the resource ID to be a TextView");
				return (TextView)view;
			}
			return view.FindViewById(textResource) as TextView;
		}
	}

	[JavaClass("fenverel/wheel/widget/adapters/NumericWheelAdapter")]
	internal class NumericWheelAdapter : AbstractWheelTextAdapter
	{
		int minValue;
		int maxValue;
		string format;

		public void _init(IntPtr context, int minValue, int maxValue)
		{
			_init(context);
			this.minValue = minValue;
			this.maxValue = maxValue;
		}

		public void _init(IntPtr context, int minValue, int maxValue, IntPtr format)
		{
			_init(context, minValue, maxValue);
			this.format = Text(format);
		}

		public int getItemsCount()
		{
			return maxValue - minValue + 1;
		}

		public IntPtr getItemText(int index)
		{
			if (index < 0 || index >= getItemsCount())
				return IntPtr.Zero;
			int value = minValue + index;
			return new Java.Lang.String(format == null ? value.ToString(CultureInfo.InvariantCulture) : JavaFormat.Format(format, value)).Handle;
		}
	}

	[JavaClass("fenverel/wheel/widget/adapters/ArrayWheelAdapter")]
	internal class ArrayWheelAdapter : AbstractWheelTextAdapter
	{
		IntPtr[] items;

		public void _init(IntPtr context, IntPtr items)
		{
			_init(context);
			this.items = (IntPtr[])Android.Runtime.JavaVM.JavaOf(items);
		}

		public int getItemsCount()
		{
			return items.Length;
		}

		public IntPtr getItemText(int index)
		{
			if (index < 0 || index >= items.Length)
				return IntPtr.Zero;
			return new Java.Lang.String(Text(items[index])).Handle;
		}
	}

	/// <summary>java.lang.String.format for the conversions the libraries' callers pass (%d, %s, %x with
	/// flags and width, %%).</summary>
	internal static class JavaFormat
	{
		public static string Format(string format, params object[] args)
		{
			int next = 0;
			return Regex.Replace(format, @"%(-)?(0)?(\d+)?([dsx%])", m => {
				if (m.Groups[4].Value == "%")
					return "%";
				object arg = args[next++];
				string text = m.Groups[4].Value == "x" ? Convert.ToInt64(arg).ToString("x") : Convert.ToString(arg, CultureInfo.InvariantCulture);
				int width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
				if (m.Groups[1].Success)
					return text.PadRight(width);
				if (m.Groups[2].Success && text.StartsWith("-"))
					return "-" + text.Substring(1).PadLeft(width - 1, '0');
				return text.PadLeft(width, m.Groups[2].Success ? '0' : ' ');
			});
		}
	}
}

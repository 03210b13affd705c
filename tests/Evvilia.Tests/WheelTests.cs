// Jobs W1-W5 of the wheel library (003), through its classes as a caller uses them.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Views;
using Android.Widget;
using Fenverel.Wheel.Widget;
using Fenverel.Wheel.Widget.Adapters;
using Xunit;

namespace Evvilia.Tests
{
	public class WheelTests
	{
		static readonly Context context = Application.Context;

		/// <summary>A text adapter of the caller's own, counting the items the wheel asks it for.</summary>
		class LetterAdapter : AbstractWheelTextAdapter
		{
			public readonly List<int> Asked = new List<int>();

			public LetterAdapter() : base(context, -1, 0)
			{
			}

			public override int ItemsCount
			{
				get { return 26; }
			}

			public override Java.Lang.ICharSequence GetItemTextFormatted(int index)
			{
				Asked.Add(index);
				return new Java.Lang.String(((char)('a' + index)).ToString());
			}
		}

		/// <summary>An adapter written against the interface alone, whose data can change.</summary>
		class ListAdapter : Java.Lang.Object, IWheelViewAdapter
		{
			public List<string> Items = new List<string> { "x", "y" };
			public readonly List<int> Asked = new List<int>();
			readonly List<DataSetObserver> observers = new List<DataSetObserver>();

			public int ItemsCount
			{
				get { return Items.Count; }
			}

			public View GetItem(int index, View convertView, ViewGroup parent)
			{
				Asked.Add(index);
				return new TextView(context) { Text = Items[index] };
			}

			public View GetEmptyItem(View convertView, ViewGroup parent)
			{
				return null;
			}

			public void RegisterDataSetObserver(DataSetObserver observer)
			{
				observers.Add(observer);
			}

			public void UnregisterDataSetObserver(DataSetObserver observer)
			{
				observers.Remove(observer);
			}

			public void Change(params string[] items)
			{
				Items = new List<string>(items);
				foreach (DataSetObserver o in observers)
					o.OnChanged();
			}
		}

		static string Text(IWheelViewAdapter adapter, int index)
		{
			return ((TextView)adapter.GetItem(index, null, null)).Text;
		}

		static List<string> Record(WheelView wheel)
		{
			var events = new List<string>();
			wheel.Changing += (s, e) => events.Add(e.OldValue + ">" + e.NewValue);
			wheel.ScrollingStarted += (s, e) => events.Add("started");
			wheel.ScrollingFinished += (s, e) => events.Add("finished");
			return events;
		}

		[Fact]
		public void W1_WheelShowsItsAdaptersItems()
		{
			var wheel = new WheelView(context) { VisibleItems = 5 };
			wheel.ViewAdapter = new NumericWheelAdapter(context, 0, 23, "%02d");
			wheel.CurrentItem = 7;
			Assert.Equal(7, wheel.CurrentItem);
			Assert.Equal(24, wheel.ViewAdapter.ItemsCount);
			Assert.Equal("07", Text(wheel.ViewAdapter, wheel.CurrentItem));

			var minutes = new Java.Lang.Object[] { new Java.Lang.String("00"), new Java.Lang.String("05"), new Java.Lang.String("10") };
			wheel.ViewAdapter = new ArrayWheelAdapter(context, minutes);
			Assert.Equal(3, wheel.ViewAdapter.ItemsCount);
			Assert.Equal("05", Text(wheel.ViewAdapter, 1));

			var letters = new LetterAdapter();
			wheel.ViewAdapter = letters;
			wheel.CurrentItem = 2;
			Assert.Equal(2, wheel.CurrentItem);
			// The five visible rows around the current item are built from the adapter's texts.
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, letters.Asked.GetRange(letters.Asked.Count - 5, 5));
			Assert.Equal("c", Text(letters, 2));
		}

		[Fact]
		public void W2_SettingTheCurrentItemRaisesChanged()
		{
			var wheel = new WheelView(context) { ViewAdapter = new NumericWheelAdapter(context, 0, 9) };
			var events = Record(wheel);
			wheel.SetCurrentItem(3, false);
			Assert.Equal(new[] { "0>3" }, events);

			events.Clear();
			wheel.SetCurrentItem(5, true);
			Assert.Equal(new[] { "started", "3>4", "4>5", "finished" }, events);
			Assert.Equal(5, wheel.CurrentItem);

			// A plain wheel ignores an index outside its items.
			events.Clear();
			wheel.CurrentItem = 10;
			Assert.Empty(events);
			Assert.Equal(5, wheel.CurrentItem);
		}

		[Fact]
		public void W3_ScrollingWrapsOnACyclicWheelAndStopsOnAPlainOne()
		{
			var wheel = new WheelView(context) { ViewAdapter = new NumericWheelAdapter(context, 0, 9) };
			wheel.CurrentItem = 7;
			var events = Record(wheel);
			wheel.Scroll(5, 500);
			Assert.Equal(new[] { "started", "7>8", "8>9", "finished" }, events);
			Assert.Equal(9, wheel.CurrentItem);

			wheel.Cyclic = true;
			events.Clear();
			wheel.Scroll(3, 500);
			Assert.Equal(new[] { "started", "9>0", "0>1", "1>2", "finished" }, events);

			// Stopping from a listener ends the scroll at the item it has reached.
			events.Clear();
			wheel.Changing += (s, e) => wheel.StopScrolling();
			wheel.Scroll(-4, 500);
			Assert.Equal(new[] { "started", "2>1", "finished" }, events);
		}

		[Fact]
		public void W4_TappingAnItemRaisesClicked()
		{
			var wheel = new WheelView(context) { VisibleItems = 5, ViewAdapter = new NumericWheelAdapter(context, 0, 9) };
			wheel.CurrentItem = 5;
			var clicked = new List<int>();
			wheel.Clicking += (s, e) => clicked.Add(e.ItemIndex);
			// Rows are 40 px high: the fifth row (y 170) holds the item two below the current one.
			wheel.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 10, 170, 0));
			wheel.DispatchTouchEvent(MotionEvent.Obtain(0, 50, MotionEventActions.Up, 10, 170, 0));
			Assert.Equal(new[] { 7 }, clicked);
			Assert.Equal(5, wheel.CurrentItem);
		}

		[Fact]
		public void W5_AChangeInTheAdaptersDataRebuildsTheItems()
		{
			var adapter = new ListAdapter();
			var wheel = new WheelView(context) { VisibleItems = 3, ViewAdapter = adapter };
			Assert.Equal(new[] { 0, 1 }, adapter.Asked);

			adapter.Asked.Clear();
			adapter.Change("p", "q", "r", "s");
			wheel.CurrentItem = 2;
			Assert.Equal(new[] { 0, 1, 1, 2, 3 }, adapter.Asked);
		}
	}
}

// Example of the wheel library: an hour wheel with a numeric adapter, set, scrolled and tapped.
using System;
using Android.App;
using Android.Views;
using Fenverel.Wheel.Widget;
using Fenverel.Wheel.Widget.Adapters;

namespace Examples.Wheel
{
	static class Program
	{
		static void Main()
		{
			var context = Application.Context;
			var hours = new WheelView(context) { VisibleItems = 5, Cyclic = true };
			hours.ViewAdapter = new NumericWheelAdapter(context, 0, 23, "%02d");
			hours.Changing += (s, e) => Console.WriteLine("changed " + e.OldValue + " -> " + e.NewValue);
			hours.Clicking += (s, e) => Console.WriteLine("clicked item " + e.ItemIndex);
			hours.ScrollingStarted += (s, e) => Console.WriteLine("scrolling started");
			hours.ScrollingFinished += (s, e) => Console.WriteLine("scrolling finished at " + Text(hours));

			Console.WriteLine("set to 22");
			hours.CurrentItem = 22;
			Console.WriteLine("scroll by 3 items (wraps past 23)");
			hours.Scroll(3, 300);
			Console.WriteLine("tap on the top row");
			hours.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 5, 10, 0));
			hours.DispatchTouchEvent(MotionEvent.Obtain(0, 80, MotionEventActions.Up, 5, 10, 0));
			Console.WriteLine("current item: " + hours.CurrentItem + " (" + Text(hours) + ")");
		}

		static string Text(WheelView wheel)
		{
			return ((Android.Widget.TextView)wheel.ViewAdapter.GetItem(wheel.CurrentItem, null, null)).Text;
		}
	}
}

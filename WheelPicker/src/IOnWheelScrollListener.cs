using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Wheel scrolled listener interface.
	/// </summary>
	[Register ("fenverel/wheel/widget/OnWheelScrollListener", "", "Fenverel.Wheel.Widget.IOnWheelScrollListenerInvoker")]
	public interface IOnWheelScrollListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// Callback method to be invoked when scrolling ended.
		/// </summary>
		/// <param name='wheel'>
		/// the wheel view whose state has changed
		/// </param>
		[Register ("onScrollingFinished", "(Lkankan/wheel/widget/WheelView;)V", "GetOnScrollingFinished_Lkankan_wheel_widget_WheelView_Handler:Fenverel.Wheel.Widget.IOnWheelScrollListenerInvoker, WheelPicker")]
		void OnScrollingFinished (global::Fenverel.Wheel.Widget.WheelView wheel);

		/// <summary>
		/// Callback method to be invoked when scrolling started.
		/// </summary>
		/// <param name='wheel'>
		/// the wheel view whose state has changed
		/// </param>
		[Register ("onScrollingStarted", "(Lkankan/wheel/widget/WheelView;)V", "GetOnScrollingStarted_Lkankan_wheel_widget_WheelView_Handler:Fenverel.Wheel.Widget.IOnWheelScrollListenerInvoker, WheelPicker")]
		void OnScrollingStarted (global::Fenverel.Wheel.Widget.WheelView wheel);
	}
}

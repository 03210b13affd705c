using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Wheel clicked listener interface.
	/// </summary>
	[Register ("fenverel/wheel/widget/OnWheelClickedListener", "", "Fenverel.Wheel.Widget.IOnWheelClickedListenerInvoker")]
	public interface IOnWheelClickedListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// Callback method to be invoked when current item clicked
		/// </summary>
		/// <param name='wheel'>
		/// wheel view whose state has changed
		/// </param>
		/// <param name='itemIndex'>
		/// the item index
		/// </param>
		[Register ("onItemClicked", "(Lkankan/wheel/widget/WheelView;I)V", "GetOnItemClicked_Lkankan_wheel_widget_WheelView_IHandler:Fenverel.Wheel.Widget.IOnWheelClickedListenerInvoker, WheelPicker")]
		void OnItemClicked (global::Fenverel.Wheel.Widget.WheelView wheel, int itemIndex);
	}
}

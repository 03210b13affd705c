using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Wheel changed listener interface.
	/// <p>The onChanged() method is called whenever current wheel positions is changed:
	/// <li> New Wheel position is set
	/// <li> Wheel view is scrolled
	/// </summary>
	[Register ("fenverel/wheel/widget/OnWheelChangedListener", "", "Fenverel.Wheel.Widget.IOnWheelChangedListenerInvoker")]
	public interface IOnWheelChangedListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// Callback method to be invoked when current item changed
		/// </summary>
		/// <param name='wheel'>
		/// wheel view whose state has changed
		/// </param>
		/// <param name='oldValue'>
		/// the old value of current item
		/// </param>
		/// <param name='newValue'>
		/// the new value of current item
		/// </param>
		[Register ("onChanged", "(Lkankan/wheel/widget/WheelView;II)V", "GetOnChanged_Lkankan_wheel_widget_WheelView_IIHandler:Fenverel.Wheel.Widget.IOnWheelChangedListenerInvoker, WheelPicker")]
		void OnChanged (global::Fenverel.Wheel.Widget.WheelView wheel, int oldValue, int newValue);
	}
}

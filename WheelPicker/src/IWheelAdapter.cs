using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Text adapter: items are plain strings, and each index should map to a text returned by
	/// GetItem.
	/// </summary>
	[Register ("fenverel/wheel/widget/WheelAdapter", "", "Fenverel.Wheel.Widget.IWheelAdapterInvoker")]
	public interface IWheelAdapter : IJavaObject, IDisposable
	{
		/// <summary>
		/// Gets the items count.
		/// </summary>
		/// <returns>
		/// the count of wheel items
		/// </returns>
		int ItemsCount {
			[Register ("getItemsCount", "()I", "GetGetItemsCountHandler:Fenverel.Wheel.Widget.IWheelAdapterInvoker, WheelPicker")]
			get;
		}

		/// <summary>
		/// Gets the maximum length.
		/// </summary>
		/// <returns>
		///  the maximum length of item texts or -1 to measure it automatically
		/// </returns>
		int MaximumLength {
			// A value of -1 is a sentinel that asks for the text width to be measured
			// automatically, so it is not a real length.
			[Register ("getMaximumLength", "()I", "GetGetMaximumLengthHandler:Fenverel.Wheel.Widget.IWheelAdapterInvoker, WheelPicker")]
			get;
		}

		/// <summary>
		/// Gets the item.
		/// </summary>
		/// <returns>
		/// the wheel item text by specified index
		/// </returns>
		/// <param name='index'>
		/// the item index
		/// </param>
		[Register ("getItem", "(I)Ljava/lang/String;", "GetGetItem_IHandler:Fenverel.Wheel.Widget.IWheelAdapterInvoker, WheelPicker")]
		string GetItem (int index);
	}
}

using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget.Adapters
{
	/// <summary>
	/// Wheel view adapter interface
	/// </summary>
	[Register ("fenverel/wheel/widget/adapters/WheelViewAdapter", "", "Fenverel.Wheel.Widget.Adapters.IWheelViewAdapterInvoker")]
	public interface IWheelViewAdapter : IJavaObject, IDisposable
	{
		/// <summary>
		/// Gets items count
		/// </summary>
		/// <returns>
		/// the count of wheel items
		/// </returns>
		int ItemsCount {
			// The Register strings bind this getter to the Java "getItemsCount" method with
			// signature "()I", which returns an int. The handler is looked up by type name in the
			// WheelPicker assembly, so renaming the invoker type or the assembly breaks the
			// binding at runtime. Item indexes passed to GetItem are expected to fall within this
			// count. GetEmptyItem may return null, so callers must handle a missing empty view.
			// Both item methods take a convertView that may be reused in place of a new view. An
			// observer registered through RegisterDataSetObserver is expected to be removed with
			// UnregisterDataSetObserver once it no longer needs change events.
			[Register ("getItemsCount", "()I", "GetGetItemsCountHandler:Fenverel.Wheel.Widget.Adapters.IWheelViewAdapterInvoker, WheelPicker")]
			get;
		}

		/// <summary>
		/// Gets an empty item.
		/// </summary>
		/// <returns>
		/// the empty item view or null
		/// </returns>
		/// <param name='convertView'>
		/// the old view to reuse if possible
		/// </param>
		/// <param name='parent'>
		/// the parent that this view will eventually be attached to
		/// </param>
		[Register ("getEmptyItem", "(Landroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetEmptyItem_Landroid_view_View_Landroid_view_ViewGroup_Handler:Fenverel.Wheel.Widget.Adapters.IWheelViewAdapterInvoker, WheelPicker")]
		global::Android.Views.View GetEmptyItem (global::Android.Views.View convertView, global::Android.Views.ViewGroup parent);

		/// <summary>
		/// Gets wheel item for specified index.
		/// </summary>
		/// <returns>
		/// the wheel item view
		/// </returns>
		/// <param name='index'>
		/// the item index
		/// </param>
		/// <param name='convertView'>
		/// the old view to reuse if possible
		/// </param>
		/// <param name='parent'>
		/// the parent that this view will eventually be attached to
		/// </param>
		[Register ("getItem", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetItem_ILandroid_view_View_Landroid_view_ViewGroup_Handler:Fenverel.Wheel.Widget.Adapters.IWheelViewAdapterInvoker, WheelPicker")]
		global::Android.Views.View GetItem (int index, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent);

		/// <summary>
		/// Register an observer that is called when changes happen to the data used by this adapter.
		/// </summary>
		/// <param name='observer'>
		/// the observer to notify of changes
		/// </param>
		[Register ("registerDataSetObserver", "(Landroid/database/DataSetObserver;)V", "GetRegisterDataSetObserver_Landroid_database_DataSetObserver_Handler:Fenverel.Wheel.Widget.Adapters.IWheelViewAdapterInvoker, WheelPicker")]
		void RegisterDataSetObserver (global::Android.Database.DataSetObserver observer);

		/// <summary>
		/// Un-register an observer that has previously been registered with
		/// <see cref="RegisterDataSetObserver"/> that is no longer
		/// interested in data set events.
		/// </summary>
		/// <param name='observer'>
		/// the observer to unregister
		/// </param>
		[Register ("unregisterDataSetObserver", "(Landroid/database/DataSetObserver;)V", "GetUnregisterDataSetObserver_Landroid_database_DataSetObserver_Handler:Fenverel.Wheel.Widget.Adapters.IWheelViewAdapterInvoker, WheelPicker")]
		void UnregisterDataSetObserver (global::Android.Database.DataSetObserver observer);
	}
	// Namespace Fenverel.Wheel.Widget.Adapters
}

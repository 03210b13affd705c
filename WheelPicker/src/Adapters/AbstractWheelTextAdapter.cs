using System;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Fenverel.Wheel.Widget.Adapters
{
	/// <summary>
	/// Wheel adapter whose items are text views: each item view is made from ItemResource and its
	/// text view (ItemTextResource) gets the text of GetItemTextFormatted.
	/// </summary>
	[Register ("fenverel/wheel/widget/adapters/AbstractWheelTextAdapter", DoNotGenerateAcw = true)]
	public abstract class AbstractWheelTextAdapter : Java.Lang.Object, IWheelViewAdapter
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_II;
		static IntPtr id_getItemResource;
		static IntPtr id_setItemResource_I;
		static IntPtr id_getItemTextResource;
		static IntPtr id_setItemTextResource_I;
		static IntPtr id_getItem_ILandroid_view_View_Landroid_view_ViewGroup_;
		static IntPtr id_getEmptyItem_Landroid_view_View_Landroid_view_ViewGroup_;
		static IntPtr id_registerDataSetObserver_Landroid_database_DataSetObserver_;
		static IntPtr id_unregisterDataSetObserver_Landroid_database_DataSetObserver_;

		protected AbstractWheelTextAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// itemResource is the layout of an item (-1 makes a TextView in code); itemTextResource is
		/// the id of the text view inside it (0 when the item itself is the text view).
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;II)V", "")]
		protected AbstractWheelTextAdapter (Context p0, int p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (AbstractWheelTextAdapter)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;II)V", new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;II)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			if (id_ctor_Landroid_content_Context_II == IntPtr.Zero)
				id_ctor_Landroid_content_Context_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;II)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_II, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_II, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fenverel/wheel/widget/adapters/AbstractWheelTextAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AbstractWheelTextAdapter); }
		}

		/// <summary>
		/// Layout resource of an item view.
		/// </summary>
		public virtual int ItemResource {
			[Register ("getItemResource", "()I", "GetGetItemResourceHandler")]
			get {
				if (id_getItemResource == IntPtr.Zero)
					id_getItemResource = JNIEnv.GetMethodID (class_ref, "getItemResource", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getItemResource);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItemResource", "()I"));
			}
			[Register ("setItemResource", "(I)V", "GetSetItemResource_IHandler")]
			set {
				if (id_setItemResource_I == IntPtr.Zero)
					id_setItemResource_I = JNIEnv.GetMethodID (class_ref, "setItemResource", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setItemResource_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setItemResource", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Id of the text view inside an item view.
		/// </summary>
		public virtual int ItemTextResource {
			[Register ("getItemTextResource", "()I", "GetGetItemTextResourceHandler")]
			get {
				if (id_getItemTextResource == IntPtr.Zero)
					id_getItemTextResource = JNIEnv.GetMethodID (class_ref, "getItemTextResource", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getItemTextResource);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItemTextResource", "()I"));
			}
			[Register ("setItemTextResource", "(I)V", "GetSetItemTextResource_IHandler")]
			set {
				if (id_setItemTextResource_I == IntPtr.Zero)
					id_setItemTextResource_I = JNIEnv.GetMethodID (class_ref, "setItemTextResource", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setItemTextResource_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setItemTextResource", "(I)V"), new JValue (value));
			}
		}

		public abstract int ItemsCount {
			[Register ("getItemsCount", "()I", "GetGetItemsCountHandler")]
			get;
		}

		/// <summary>
		/// The text of an item; a null text leaves the item's text view empty.
		/// </summary>
		[Register ("getItemText", "(I)Ljava/lang/CharSequence;", "GetGetItemText_IHandler")]
		public abstract Java.Lang.ICharSequence GetItemTextFormatted (int p0);

		[Register ("getItem", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetItem_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
		public virtual View GetItem (int p0, View p1, ViewGroup p2)
		{
			if (id_getItem_ILandroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_getItem_ILandroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "getItem", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<View> (JNIEnv.CallObjectMethod (Handle, id_getItem_ILandroid_view_View_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItem", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;"), new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getEmptyItem", "(Landroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetEmptyItem_Landroid_view_View_Landroid_view_ViewGroup_Handler")]
		public virtual View GetEmptyItem (View p0, ViewGroup p1)
		{
			if (id_getEmptyItem_Landroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_getEmptyItem_Landroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "getEmptyItem", "(Landroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<View> (JNIEnv.CallObjectMethod (Handle, id_getEmptyItem_Landroid_view_View_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEmptyItem", "(Landroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		[Register ("registerDataSetObserver", "(Landroid/database/DataSetObserver;)V", "GetRegisterDataSetObserver_Landroid_database_DataSetObserver_Handler")]
		public virtual void RegisterDataSetObserver (DataSetObserver p0)
		{
			if (id_registerDataSetObserver_Landroid_database_DataSetObserver_ == IntPtr.Zero)
				id_registerDataSetObserver_Landroid_database_DataSetObserver_ = JNIEnv.GetMethodID (class_ref, "registerDataSetObserver", "(Landroid/database/DataSetObserver;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_registerDataSetObserver_Landroid_database_DataSetObserver_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerDataSetObserver", "(Landroid/database/DataSetObserver;)V"), new JValue (p0));
		}

		[Register ("unregisterDataSetObserver", "(Landroid/database/DataSetObserver;)V", "GetUnregisterDataSetObserver_Landroid_database_DataSetObserver_Handler")]
		public virtual void UnregisterDataSetObserver (DataSetObserver p0)
		{
			if (id_unregisterDataSetObserver_Landroid_database_DataSetObserver_ == IntPtr.Zero)
				id_unregisterDataSetObserver_Landroid_database_DataSetObserver_ = JNIEnv.GetMethodID (class_ref, "unregisterDataSetObserver", "(Landroid/database/DataSetObserver;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_unregisterDataSetObserver_Landroid_database_DataSetObserver_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterDataSetObserver", "(Landroid/database/DataSetObserver;)V"), new JValue (p0));
		}
	}
}

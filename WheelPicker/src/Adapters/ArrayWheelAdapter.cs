using System;
using Android.Content;
using Android.Runtime;

namespace Fenverel.Wheel.Widget.Adapters
{
	/// <summary>
	/// Wheel of the given items, each shown as its text.
	/// </summary>
	[Register ("fenverel/wheel/widget/adapters/ArrayWheelAdapter", DoNotGenerateAcw = true)]
	public class ArrayWheelAdapter : AbstractWheelTextAdapter
	{
		internal static new IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_arrayLjava_lang_Object_;
		static IntPtr id_getItemsCount;
		static IntPtr id_getItemText_I;

		protected ArrayWheelAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;[Ljava/lang/Object;)V", "")]
		public ArrayWheelAdapter (Context p0, Java.Lang.Object[] p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				if (GetType () != typeof (ArrayWheelAdapter)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;[Ljava/lang/Object;)V", new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;[Ljava/lang/Object;)V", new JValue (p0), new JValue (native_p1));
					return;
				}

				if (id_ctor_Landroid_content_Context_arrayLjava_lang_Object_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;[Ljava/lang/Object;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_arrayLjava_lang_Object_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_arrayLjava_lang_Object_, new JValue (p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fenverel/wheel/widget/adapters/ArrayWheelAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ArrayWheelAdapter); }
		}

		public override int ItemsCount {
			[Register ("getItemsCount", "()I", "GetGetItemsCountHandler")]
			get {
				if (id_getItemsCount == IntPtr.Zero)
					id_getItemsCount = JNIEnv.GetMethodID (class_ref, "getItemsCount", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getItemsCount);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItemsCount", "()I"));
			}
		}

		[Register ("getItemText", "(I)Ljava/lang/CharSequence;", "GetGetItemText_IHandler")]
		public override Java.Lang.ICharSequence GetItemTextFormatted (int p0)
		{
			if (id_getItemText_I == IntPtr.Zero)
				id_getItemText_I = JNIEnv.GetMethodID (class_ref, "getItemText", "(I)Ljava/lang/CharSequence;");
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod (Handle, id_getItemText_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItemText", "(I)Ljava/lang/CharSequence;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}
}

using System;
using Android.Content;
using Android.Runtime;

namespace Fenverel.Wheel.Widget.Adapters
{
	/// <summary>
	/// Wheel of the whole numbers from min to max, both included, each shown through a Java-style
	/// format such as "%02d".
	/// </summary>
	[Register ("fenverel/wheel/widget/adapters/NumericWheelAdapter", DoNotGenerateAcw = true)]
	public class NumericWheelAdapter : AbstractWheelTextAdapter
	{
		internal static new IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_II;
		static IntPtr id_ctor_Landroid_content_Context_IILjava_lang_String_;
		static IntPtr id_getItemsCount;
		static IntPtr id_getItemText_I;

		protected NumericWheelAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;II)V", "")]
		public NumericWheelAdapter (Context p0, int p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (NumericWheelAdapter)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;II)V", new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;II)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			if (id_ctor_Landroid_content_Context_II == IntPtr.Zero)
				id_ctor_Landroid_content_Context_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;II)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_II, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_II, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		[Register (".ctor", "(Landroid/content/Context;IILjava/lang/String;)V", "")]
		public NumericWheelAdapter (Context p0, int p1, int p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				if (GetType () != typeof (NumericWheelAdapter)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IILjava/lang/String;)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IILjava/lang/String;)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3));
					return;
				}

				if (id_ctor_Landroid_content_Context_IILjava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IILjava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IILjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3));
			} finally {
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fenverel/wheel/widget/adapters/NumericWheelAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (NumericWheelAdapter); }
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

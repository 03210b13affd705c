using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Wraps a Java OnWheelClickedListener that has no managed peer, so that managed code can call it.
	/// </summary>
	[Register ("fenverel/wheel/widget/OnWheelClickedListener", DoNotGenerateAcw = true)]
	internal class IOnWheelClickedListenerInvoker : Java.Lang.Object, IOnWheelClickedListener
	{
		static IntPtr java_class_ref = JNIEnv.FindClass ("fenverel/wheel/widget/OnWheelClickedListener");
		IntPtr class_ref;

		public static IOnWheelClickedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IOnWheelClickedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "fenverel.wheel.widget.OnWheelClickedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnWheelClickedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IOnWheelClickedListenerInvoker); }
		}

		static Delegate cb_onItemClicked_Lkankan_wheel_widget_WheelView_I;

		static Delegate GetOnItemClicked_Lkankan_wheel_widget_WheelView_IHandler ()
		{
			if (cb_onItemClicked_Lkankan_wheel_widget_WheelView_I == null)
				cb_onItemClicked_Lkankan_wheel_widget_WheelView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnItemClicked_Lkankan_wheel_widget_WheelView_I);
			return cb_onItemClicked_Lkankan_wheel_widget_WheelView_I;
		}

		static void n_OnItemClicked_Lkankan_wheel_widget_WheelView_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IOnWheelClickedListener __this = Java.Lang.Object.GetObject<IOnWheelClickedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			WheelView p0 = Java.Lang.Object.GetObject<WheelView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnItemClicked (p0, p1);
		}

		IntPtr id_onItemClicked_Lkankan_wheel_widget_WheelView_I;

		public void OnItemClicked (WheelView wheel, int itemIndex)
		{
			if (id_onItemClicked_Lkankan_wheel_widget_WheelView_I == IntPtr.Zero)
				id_onItemClicked_Lkankan_wheel_widget_WheelView_I = JNIEnv.GetMethodID (class_ref, "onItemClicked", "(Lkankan/wheel/widget/WheelView;I)V");
			JNIEnv.CallVoidMethod (Handle, id_onItemClicked_Lkankan_wheel_widget_WheelView_I, new JValue (wheel), new JValue (itemIndex));
		}
	}

	public class WheelClickedEventArgs : EventArgs
	{
		public WheelClickedEventArgs (WheelView wheel, int itemIndex)
		{
			Wheel = wheel;
			ItemIndex = itemIndex;
		}

		public WheelView Wheel { get; private set; }
		public int ItemIndex { get; private set; }
	}

	/// <summary>
	/// The Java listener behind the C# events of WheelView: each callback raises its handler with
	/// the wheel as sender.
	/// </summary>
	[Register ("mono/fenverel/wheel/widget/OnWheelClickedListenerImplementor")]
	internal sealed class IOnWheelClickedListenerImplementor : Java.Lang.Object, IOnWheelClickedListener
	{
		object sender;

		public IOnWheelClickedListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/fenverel/wheel/widget/OnWheelClickedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<WheelClickedEventArgs> Handler;

		public void OnItemClicked (WheelView wheel, int itemIndex)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new WheelClickedEventArgs (wheel, itemIndex));
		}

		internal static bool __IsEmpty (IOnWheelClickedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Wraps a Java OnWheelChangedListener that has no managed peer, so that managed code can call it.
	/// </summary>
	[Register ("fenverel/wheel/widget/OnWheelChangedListener", DoNotGenerateAcw = true)]
	internal class IOnWheelChangedListenerInvoker : Java.Lang.Object, IOnWheelChangedListener
	{
		static IntPtr java_class_ref = JNIEnv.FindClass ("fenverel/wheel/widget/OnWheelChangedListener");
		IntPtr class_ref;

		public static IOnWheelChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IOnWheelChangedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "fenverel.wheel.widget.OnWheelChangedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnWheelChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IOnWheelChangedListenerInvoker); }
		}

		static Delegate cb_onChanged_Lkankan_wheel_widget_WheelView_II;

		static Delegate GetOnChanged_Lkankan_wheel_widget_WheelView_IIHandler ()
		{
			if (cb_onChanged_Lkankan_wheel_widget_WheelView_II == null)
				cb_onChanged_Lkankan_wheel_widget_WheelView_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnChanged_Lkankan_wheel_widget_WheelView_II);
			return cb_onChanged_Lkankan_wheel_widget_WheelView_II;
		}

		static void n_OnChanged_Lkankan_wheel_widget_WheelView_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			IOnWheelChangedListener __this = Java.Lang.Object.GetObject<IOnWheelChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			WheelView p0 = Java.Lang.Object.GetObject<WheelView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChanged (p0, p1, p2);
		}

		IntPtr id_onChanged_Lkankan_wheel_widget_WheelView_II;

		public void OnChanged (WheelView wheel, int oldValue, int newValue)
		{
			if (id_onChanged_Lkankan_wheel_widget_WheelView_II == IntPtr.Zero)
				id_onChanged_Lkankan_wheel_widget_WheelView_II = JNIEnv.GetMethodID (class_ref, "onChanged", "(Lkankan/wheel/widget/WheelView;II)V");
			JNIEnv.CallVoidMethod (Handle, id_onChanged_Lkankan_wheel_widget_WheelView_II, new JValue (wheel), new JValue (oldValue), new JValue (newValue));
		}
	}

	public class WheelChangedEventArgs : EventArgs
	{
		public WheelChangedEventArgs (WheelView wheel, int oldValue, int newValue)
		{
			Wheel = wheel;
			OldValue = oldValue;
			NewValue = newValue;
		}

		public WheelView Wheel { get; private set; }
		public int OldValue { get; private set; }
		public int NewValue { get; private set; }
	}

	/// <summary>
	/// The Java listener behind the C# events of WheelView: each callback raises its handler with
	/// the wheel as sender.
	/// </summary>
	[Register ("mono/fenverel/wheel/widget/OnWheelChangedListenerImplementor")]
	internal sealed class IOnWheelChangedListenerImplementor : Java.Lang.Object, IOnWheelChangedListener
	{
		object sender;

		public IOnWheelChangedListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/fenverel/wheel/widget/OnWheelChangedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<WheelChangedEventArgs> Handler;

		public void OnChanged (WheelView wheel, int oldValue, int newValue)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new WheelChangedEventArgs (wheel, oldValue, newValue));
		}

		internal static bool __IsEmpty (IOnWheelChangedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

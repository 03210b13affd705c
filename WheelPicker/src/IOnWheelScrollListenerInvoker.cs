using System;
using Android.Runtime;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// Wraps a Java OnWheelScrollListener that has no managed peer, so that managed code can call it.
	/// </summary>
	[Register ("fenverel/wheel/widget/OnWheelScrollListener", DoNotGenerateAcw = true)]
	internal class IOnWheelScrollListenerInvoker : Java.Lang.Object, IOnWheelScrollListener
	{
		static IntPtr java_class_ref = JNIEnv.FindClass ("fenverel/wheel/widget/OnWheelScrollListener");
		IntPtr class_ref;

		public static IOnWheelScrollListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IOnWheelScrollListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "fenverel.wheel.widget.OnWheelScrollListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnWheelScrollListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IOnWheelScrollListenerInvoker); }
		}

		static Delegate cb_onScrollingFinished_Lkankan_wheel_widget_WheelView_;

		static Delegate GetOnScrollingFinished_Lkankan_wheel_widget_WheelView_Handler ()
		{
			if (cb_onScrollingFinished_Lkankan_wheel_widget_WheelView_ == null)
				cb_onScrollingFinished_Lkankan_wheel_widget_WheelView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnScrollingFinished_Lkankan_wheel_widget_WheelView_);
			return cb_onScrollingFinished_Lkankan_wheel_widget_WheelView_;
		}

		static void n_OnScrollingFinished_Lkankan_wheel_widget_WheelView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnWheelScrollListener __this = Java.Lang.Object.GetObject<IOnWheelScrollListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			WheelView p0 = Java.Lang.Object.GetObject<WheelView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnScrollingFinished (p0);
		}

		IntPtr id_onScrollingFinished_Lkankan_wheel_widget_WheelView_;

		public void OnScrollingFinished (WheelView wheel)
		{
			if (id_onScrollingFinished_Lkankan_wheel_widget_WheelView_ == IntPtr.Zero)
				id_onScrollingFinished_Lkankan_wheel_widget_WheelView_ = JNIEnv.GetMethodID (class_ref, "onScrollingFinished", "(Lkankan/wheel/widget/WheelView;)V");
			JNIEnv.CallVoidMethod (Handle, id_onScrollingFinished_Lkankan_wheel_widget_WheelView_, new JValue (wheel));
		}

		static Delegate cb_onScrollingStarted_Lkankan_wheel_widget_WheelView_;

		static Delegate GetOnScrollingStarted_Lkankan_wheel_widget_WheelView_Handler ()
		{
			if (cb_onScrollingStarted_Lkankan_wheel_widget_WheelView_ == null)
				cb_onScrollingStarted_Lkankan_wheel_widget_WheelView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnScrollingStarted_Lkankan_wheel_widget_WheelView_);
			return cb_onScrollingStarted_Lkankan_wheel_widget_WheelView_;
		}

		static void n_OnScrollingStarted_Lkankan_wheel_widget_WheelView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnWheelScrollListener __this = Java.Lang.Object.GetObject<IOnWheelScrollListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			WheelView p0 = Java.Lang.Object.GetObject<WheelView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnScrollingStarted (p0);
		}

		IntPtr id_onScrollingStarted_Lkankan_wheel_widget_WheelView_;

		public void OnScrollingStarted (WheelView wheel)
		{
			if (id_onScrollingStarted_Lkankan_wheel_widget_WheelView_ == IntPtr.Zero)
				id_onScrollingStarted_Lkankan_wheel_widget_WheelView_ = JNIEnv.GetMethodID (class_ref, "onScrollingStarted", "(Lkankan/wheel/widget/WheelView;)V");
			JNIEnv.CallVoidMethod (Handle, id_onScrollingStarted_Lkankan_wheel_widget_WheelView_, new JValue (wheel));
		}
	}

	public class ScrollingFinishedEventArgs : EventArgs
	{
		public ScrollingFinishedEventArgs (WheelView wheel)
		{
			Wheel = wheel;
		}

		public WheelView Wheel { get; private set; }
	}

	public class ScrollingStartedEventArgs : EventArgs
	{
		public ScrollingStartedEventArgs (WheelView wheel)
		{
			Wheel = wheel;
		}

		public WheelView Wheel { get; private set; }
	}

	/// <summary>
	/// The Java listener behind the C# events of WheelView: each callback raises its handler with
	/// the wheel as sender.
	/// </summary>
	[Register ("mono/fenverel/wheel/widget/OnWheelScrollListenerImplementor")]
	internal sealed class IOnWheelScrollListenerImplementor : Java.Lang.Object, IOnWheelScrollListener
	{
		object sender;

		public IOnWheelScrollListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/fenverel/wheel/widget/OnWheelScrollListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<ScrollingFinishedEventArgs> OnScrollingFinishedHandler;

		public void OnScrollingFinished (WheelView wheel)
		{
			var __h = OnScrollingFinishedHandler;
			if (__h != null)
				__h (sender, new ScrollingFinishedEventArgs (wheel));
		}

		public EventHandler<ScrollingStartedEventArgs> OnScrollingStartedHandler;

		public void OnScrollingStarted (WheelView wheel)
		{
			var __h = OnScrollingStartedHandler;
			if (__h != null)
				__h (sender, new ScrollingStartedEventArgs (wheel));
		}

		internal static bool __IsEmpty (IOnWheelScrollListenerImplementor value)
		{
			return value.OnScrollingFinishedHandler == null && value.OnScrollingStartedHandler == null;
		}
	}
}

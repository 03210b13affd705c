/*
 * Bridges the pull-to-refresh widget's Java listener interfaces and two of its nested Java types
 * into C# through JNI. The Invoker classes wrap a Java object that already implements a listener,
 * so C# can call it: they look up the Java method ID on first use and forward the call. Their
 * static n_ methods go the other way, turning raw handles from a Java call into managed objects
 * and calling the managed listener. The Implementor classes are Java-visible objects whose
 * callbacks raise a C# event handler with an EventArgs holding the callback's arguments.
 * Orientation reads its constants from Java static fields, and method and field IDs stay zero
 * until the first call that needs them.
 */
using System;
using Android.Runtime;

namespace Com.Dranerel.Pulltorefresh.Library {
	public abstract partial class PullToRefreshBase : global::Android.Widget.LinearLayout, IPullToRefresh {
		internal partial class IOnPullEventListenerInvoker {
			/// <summary>
			/// Entry point that Java reaches when it calls onPullEvent on a managed listener. Every
			/// handle is resolved with DoNotTransfer because the references still belong to the
			/// Java caller, so the managed wrappers must not free them. The call then goes to
			/// whatever C# object implements the listener.
			/// </summary>
			private static void n_OnPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				PullToRefreshBase.IOnPullEventListener __this = global::Java.Lang.Object.GetObject<PullToRefreshBase.IOnPullEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				PullToRefreshBase p0 = global::Java.Lang.Object.GetObject<PullToRefreshBase> (native_p0, JniHandleOwnership.DoNotTransfer);
				PullToRefreshBase.State p1 = global::Java.Lang.Object.GetObject<PullToRefreshBase.State> (native_p1, JniHandleOwnership.DoNotTransfer);
				PullToRefreshBase.Mode p2 = global::Java.Lang.Object.GetObject<PullToRefreshBase.Mode> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnPullEvent (p0, p1, p2);
			}
			
			/// <summary>
			/// Calls onPullEvent on the wrapped Java object. Each argument is wrapped in a JValue
			/// so the JNI call receives the object's handle. The descriptor ends in V, so nothing
			/// is returned.
			/// </summary>
			public void OnPullEvent (Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0, Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p1, Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p2)
			{
				// The method ID is looked up once on the object's class and then reused. It stays
				// zero only until the first call.
				if (id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == IntPtr.Zero)
					id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNIEnv.GetMethodID (class_ref, "onPullEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (p0), new JValue (p1), new JValue (p2));
			}
			
			/// <summary>
			/// Class lookup for the Java listener interface, done once when the type is
			/// initialized.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnPullEventListener");
		}
		
		/// <summary>
		/// Carries the three onPullEvent arguments unchanged to C# handlers. P0 is the widget that
		/// raised the event, P1 its State value and P2 its Mode value.
		/// </summary>
		public class PullEventEventArgs : global::System.EventArgs {
			public PullEventEventArgs (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p1, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}
			
			private global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0;
			public global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase P0 {
				get { return p0; }
			}
			
			private global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p1;
			public global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State P1 {
				get { return p1; }
			}
			
			private global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p2;
			public global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode P2 {
				get { return p2; }
			}
			
		}
		
		/// <summary>
		/// A Java object that Java code can hold as an OnPullEventListener. Each Java callback
		/// becomes one raise of Handler, using the sender stored at construction.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnPullEventListenerImplementor")]
		internal sealed class IOnPullEventListenerImplementor
			: global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnPullEventListener {
			
			/// <summary>
			/// Fixed at construction and passed as the sender on every raise, no matter which
			/// widget is in P0.
			/// </summary>
			object sender;
			
			/// <summary>
			/// Multicast delegate that subscribers combine into and remove from. It is null when
			/// nobody is subscribed.
			/// </summary>
			public EventHandler<PullEventEventArgs> Handler;
			
			/// <summary>
			/// Construction is split in two. StartCreateInstance yields the new Java object's
			/// handle, and the base takes it over through TransferLocalRef. FinishCreateInstance
			/// then completes the Java construction on that handle using the no-argument signature.
			/// </summary>
			public IOnPullEventListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnPullEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			public void OnPullEvent (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p1, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p2)
			{
				// The handler is copied to a local first, so removing the last subscriber between
				// the null check and the call cannot cause a null invocation. With no subscriber
				// the callback is silently dropped.
				EventHandler<PullEventEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new PullEventEventArgs (p0, p1, p2));
			}
			
			/// <summary>
			/// Returns true once every handler has been removed, meaning a raise would reach no
			/// one.
			/// </summary>
			internal static bool __IsEmpty (IOnPullEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// Wraps a Java object that implements OnRefreshListener so C# can call it through the
		/// interface. DoNotGenerateAcw means no Java class is produced for this type, because it
		/// binds an existing one.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener", DoNotGenerateAcw=true)]
		internal class IOnRefreshListenerInvoker : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener {
			/// <summary>
			/// Global reference to the wrapped object's runtime class, used for the method-ID
			/// lookup. It is released in Dispose.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// Validate runs before the base takes the handle, so a handle of the wrong type throws
			/// before any wrapper exists. The class reference from GetObjectClass is local, so it
			/// is promoted to a global one and the local one is deleted. That lets it outlive the
			/// current JNI call.
			/// </summary>
			public IOnRefreshListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Resolves the handle to a managed object through the base lookup and types it as the
			/// listener interface. It hides the base GetObject.
			/// </summary>
			public static new Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener> (handle, transfer);
			}
			
			/// <summary>
			/// Example: a handle to a Java object that does not implement OnRefreshListener fails
			/// IsInstanceOf. It then throws with a message naming that object's actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.dranerel.pulltorefresh.library.PullToRefreshBase.OnRefreshListener"));
				return handle;
			}

			/// <summary>
			/// The class reference is zeroed after deletion, so a second Dispose does not delete it
			/// again. The base then handles the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Gives the base the wrapped object's class and the managed wrapper type for its JNI
			/// dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnRefreshListenerInvoker); }
			}
			
			/// <summary>
			/// Delegate cached in a static field. It is built once per process on first request and
			/// reused afterwards.
			/// </summary>
			static Delegate cb_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			/// <summary>
			/// JNINativeWrapper.CreateDelegate wraps n_OnRefresh so it can be registered as the
			/// native implementation of onRefresh.
			/// </summary>
			static Delegate GetOnRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Handler ()
			{
				if (cb_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ == null)
					cb_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_);
				return cb_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			}
			
			/// <summary>
			/// Java-to-C# path, mirroring n_OnPullEvent but with the widget as the only argument.
			/// </summary>
			static void n_OnRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				PullToRefreshBase.IOnRefreshListener __this = global::Java.Lang.Object.GetObject<PullToRefreshBase.IOnRefreshListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				PullToRefreshBase p0 = global::Java.Lang.Object.GetObject<PullToRefreshBase> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRefresh (p0);
			}
			
			/// <summary>
			/// A per-instance ID, because it is looked up on this instance's class_ref. It is zero
			/// until OnRefresh first runs.
			/// </summary>
			IntPtr id_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			public void OnRefresh (Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0)
			{
				if (id_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ == IntPtr.Zero)
					id_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ = JNIEnv.GetMethodID (class_ref, "onRefresh", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;)V");
				// Calls onRefresh on the wrapped Java object, passing the widget's handle.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_, new JValue (p0));
			}
			
			/// <summary>
			/// Interface class used by Validate to reject handles of the wrong type.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener");
		}
		
		/// <summary>
		/// Carries the single onRefresh argument, the widget being refreshed, to C# handlers.
		/// </summary>
		public class RefreshEventArgs : global::System.EventArgs {
			public RefreshEventArgs (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0)
			{
				this.p0 = p0;
			}
			
			private global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0;
			public global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase P0 {
				get { return p0; }
			}
			
		}
		
		/// <summary>
		/// Java-visible OnRefreshListener whose onRefresh raises Handler with a RefreshEventArgs.
		/// It follows the same creation and dispatch steps as the pull-event implementor.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnRefreshListenerImplementor")]
		internal sealed class IOnRefreshListenerImplementor
			: global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener {
			
			object sender;
			
			/// <summary>
			/// Null when there are no subscribers, which is the condition __IsEmpty checks.
			/// </summary>
			public EventHandler<RefreshEventArgs> Handler;
			
			public IOnRefreshListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnRefreshListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// A fresh RefreshEventArgs is built for every call. The handler is read once, so one
			/// snapshot of subscribers receives it.
			/// </summary>
			public void OnRefresh (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0)
			{
				EventHandler<RefreshEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new RefreshEventArgs (p0));
			}
			
			internal static bool __IsEmpty (IOnRefreshListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// Wraps a Java OnRefreshListener2, which has two callbacks, pull-down and pull-up. Each
		/// callback has its own cached delegate, native entry point and method ID.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener2", DoNotGenerateAcw=true)]
		internal class IOnRefreshListener2Invoker : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener2 {
			IntPtr class_ref;
			
			/// <summary>
			/// Same checks and class-reference setup as the OnRefreshListener invoker, but
			/// validated against OnRefreshListener2.
			/// </summary>
			public IOnRefreshListener2Invoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public static new Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener2 GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener2> (handle, transfer);
			}
			
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.dranerel.pulltorefresh.library.PullToRefreshBase.OnRefreshListener2"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once, then lets the base dispose the handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnRefreshListener2Invoker); }
			}
			
			static Delegate cb_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			/// <summary>
			/// Built on first request and shared by every instance of this wrapper.
			/// </summary>
			static Delegate GetOnPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Handler ()
			{
				if (cb_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ == null)
					cb_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_);
				return cb_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			}
			
			/// <summary>
			/// Java calls this when onPullDownToRefresh runs on a managed implementation. It
			/// resolves the listener and the widget without taking ownership of their references.
			/// </summary>
			static void n_OnPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				PullToRefreshBase.IOnRefreshListener2 __this = global::Java.Lang.Object.GetObject<PullToRefreshBase.IOnRefreshListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				PullToRefreshBase p0 = global::Java.Lang.Object.GetObject<PullToRefreshBase> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPullDownToRefresh (p0);
			}
			
			IntPtr id_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			/// <summary>
			/// Forwards a C# call to the Java object's onPullDownToRefresh, looking up the method
			/// ID on first use.
			/// </summary>
			public void OnPullDownToRefresh (Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0)
			{
				if (id_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ == IntPtr.Zero)
					id_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ = JNIEnv.GetMethodID (class_ref, "onPullDownToRefresh", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;)V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_, new JValue (p0));
			}
			
			static Delegate cb_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			/// <summary>
			/// Cached delegate for the pull-up callback. It is independent of the pull-down one.
			/// </summary>
			static Delegate GetOnPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Handler ()
			{
				if (cb_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ == null)
					cb_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_);
				return cb_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			}
			
			/// <summary>
			/// Same conversion as the pull-down entry point, but it calls OnPullUpToRefresh.
			/// </summary>
			static void n_OnPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				PullToRefreshBase.IOnRefreshListener2 __this = global::Java.Lang.Object.GetObject<PullToRefreshBase.IOnRefreshListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				PullToRefreshBase p0 = global::Java.Lang.Object.GetObject<PullToRefreshBase> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPullUpToRefresh (p0);
			}
			
			IntPtr id_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_;
			/// <summary>
			/// Forwards to the Java object's onPullUpToRefresh. Its ID is separate from the
			/// pull-down one, so each is looked up only when first needed.
			/// </summary>
			public void OnPullUpToRefresh (Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0)
			{
				if (id_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ == IntPtr.Zero)
					id_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_ = JNIEnv.GetMethodID (class_ref, "onPullUpToRefresh", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;)V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_, new JValue (p0));
			}
			
			/// <summary>
			/// Interface class that Validate checks handles against.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener2");
		}
		
		/// <summary>
		/// Wraps a Java OnSmoothScrollFinishedListener. Its single callback takes no arguments, so
		/// no EventArgs data is needed.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener", DoNotGenerateAcw=true)]
		internal class IOnSmoothScrollFinishedListenerInvoker : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnSmoothScrollFinishedListener {
			IntPtr class_ref;
			
			public IOnSmoothScrollFinishedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public static new Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnSmoothScrollFinishedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnSmoothScrollFinishedListener> (handle, transfer);
			}
			
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.dranerel.pulltorefresh.library.PullToRefreshBase.OnSmoothScrollFinishedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnSmoothScrollFinishedListenerInvoker); }
			}
			
			/// <summary>
			/// The delegate takes only the JNI environment and the receiver handle, because
			/// onSmoothScrollFinished has no parameters.
			/// </summary>
			static Delegate cb_onSmoothScrollFinished;
			static Delegate GetOnSmoothScrollFinishedHandler ()
			{
				if (cb_onSmoothScrollFinished == null)
					cb_onSmoothScrollFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSmoothScrollFinished);
				return cb_onSmoothScrollFinished;
			}
			
			/// <summary>
			/// Resolves the listener without taking ownership of the reference and calls it.
			/// </summary>
			static void n_OnSmoothScrollFinished (IntPtr jnienv, IntPtr native__this)
			{
				PullToRefreshBase.IOnSmoothScrollFinishedListener __this = global::Java.Lang.Object.GetObject<PullToRefreshBase.IOnSmoothScrollFinishedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSmoothScrollFinished ();
			}
			
			IntPtr id_onSmoothScrollFinished;
			/// <summary>
			/// Looks up the descriptor ()V on first use, then calls the Java method with no
			/// arguments.
			/// </summary>
			public void OnSmoothScrollFinished ()
			{
				if (id_onSmoothScrollFinished == IntPtr.Zero)
					id_onSmoothScrollFinished = JNIEnv.GetMethodID (class_ref, "onSmoothScrollFinished", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSmoothScrollFinished);
			}
			
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener");
		}
		
		/// <summary>
		/// Java-visible listener whose callback raises a plain EventHandler, since the callback has
		/// no data to pass.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnSmoothScrollFinishedListenerImplementor")]
		internal sealed class IOnSmoothScrollFinishedListenerImplementor
			: global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnSmoothScrollFinishedListener {
			
			object sender;
			
			/// <summary>
			/// Plain EventHandler with no payload. Null means no subscribers.
			/// </summary>
			public EventHandler Handler;
			
			public IOnSmoothScrollFinishedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnSmoothScrollFinishedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// Raises with a new empty EventArgs on each callback, using the sender fixed at
			/// construction.
			/// </summary>
			public void OnSmoothScrollFinished ()
			{
				EventHandler __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			
			internal static bool __IsEmpty (IOnSmoothScrollFinishedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// Wraps the Java enum Orientation. Its constants are not C# values but Java objects read
		/// from static fields each time the properties are accessed.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation", DoNotGenerateAcw=true)]
		public sealed class Orientation : global::Java.Lang.Enum {
			
			
			#pragma warning disable 0169
			
			/// <summary>
			/// Field ID for HORIZONTAL, looked up by the getter or setter that runs first and
			/// shared by both.
			/// </summary>
			static IntPtr HORIZONTAL_jfieldId;
			[global::Android.Runtime.Register ("HORIZONTAL")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation Horizontal {
				// GetStaticObjectField returns a local reference. TransferLocalRef hands it to the
				// wrapper, which then owns and frees it.
				get {
					if (HORIZONTAL_jfieldId == IntPtr.Zero)
						HORIZONTAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HORIZONTAL", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HORIZONTAL_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Converts the value to a local handle, stores it and deletes that handle. The
				// deletion happens after the store because the field keeps its own reference.
				set {
					if (HORIZONTAL_jfieldId == IntPtr.Zero)
						HORIZONTAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HORIZONTAL", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
					IntPtr local_ref = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, HORIZONTAL_jfieldId, local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}
			}
			
			static IntPtr VERTICAL_jfieldId;
			[global::Android.Runtime.Register ("VERTICAL")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation Vertical {
				// Reads VERTICAL in the same way as Horizontal, with its own cached field ID.
				get {
					if (VERTICAL_jfieldId == IntPtr.Zero)
						VERTICAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERTICAL", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VERTICAL_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writes the VERTICAL static field and releases the temporary local handle.
				set {
					if (VERTICAL_jfieldId == IntPtr.Zero)
						VERTICAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERTICAL", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
					IntPtr local_ref = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, VERTICAL_jfieldId, local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}
			}
			
			#pragma warning restore 0169
			
			/// <summary>
			/// Filled by the FindClass overload below that takes a ref argument. It is zero until
			/// the first class_ref read.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Passing java_class_handle by ref lets FindClass store the class handle there and
			/// reuse it on later reads.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (Orientation); }
			}
			
			/// <summary>
			/// Only wraps an existing Java reference. C# code cannot create new Orientation
			/// constants.
			/// </summary>
			internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase.Orientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;", "")]
			public static unsafe Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
				// The C# string becomes a new local Java string, which is deleted once the call
				// returns. Java's valueOf matches names exactly, so "VERTICAL" finds Vertical but
				// "vertical" makes Java throw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation __ret = global::Java.Lang.Object.GetObject<Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}
			
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase.Orientation']/method[@name='values' and count(parameter)=0]"
			[Android.Runtime.RegisterAttribute ("values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;", "")]
			public static unsafe Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation[] Values ()
			{
				// The array from values() comes in as a local reference. GetArray takes it over
				// with TransferLocalRef and copies each element into an Orientation array.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
				return (Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation[]) JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation));
			}
			
		}
		
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$SmoothScrollRunnable", DoNotGenerateAcw=true)]
		public sealed partial class SmoothScrollRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable {
			
			/// <summary>
			/// Static slot for this type's Java class handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			
			/// <summary>
			/// Only wraps an existing Java runnable handle. It is internal, so outside code cannot
			/// create wrappers this way.
			/// </summary>
			internal SmoothScrollRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Static slot for a Java constructor ID. It is zero until looked up.
			/// </summary>
			static IntPtr id_ctor_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_IIJLcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_;
			
			/// <summary>
			/// Static slots for the run and stop method IDs, each zero until looked up.
			/// </summary>
			static IntPtr id_run;
			
			static IntPtr id_stop;
			
		}
	}
}

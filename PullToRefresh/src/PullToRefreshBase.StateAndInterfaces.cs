/*
 * Binds the Java pull-to-refresh view's nested types for managed code: a runnable that animates
 * scrolling, the State enum, five listener interfaces, and an invoker that wraps Java instances of
 * the abstract base view. Each bound method and property reaches Java through JNI. It gets the
 * class reference through class_ref, caches the method or field ID in a static field the first
 * time it is needed, and then calls through the peer's Handle. Results from Java arrive as local
 * references that GetObject or GetArray take over with TransferLocalRef. Local references made
 * here for arguments, such as strings and field values, are deleted right after the call.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Content;

namespace Com.Dranerel.Pulltorefresh.Library
{
    public abstract partial class PullToRefreshBase : global::Android.Widget.LinearLayout, global::Com.Dranerel.Pulltorefresh.Library.IPullToRefresh {
        public sealed partial class SmoothScrollRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable {
            /// <summary>
            /// The JNI signature maps the parameters in order: the outer PullToRefreshBase, two
            /// ints, one long (J), and the finished listener. The outer instance comes first
            /// because the Java class is a non-static inner class, so Java needs it as a hidden
            /// first constructor argument.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;IIJLcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener;)V", "")]
            public unsafe SmoothScrollRunnable (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __self, int p1, int p2, long p3, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnSmoothScrollFinishedListener p4)
                    : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero Handle means a Java object is already bound to this wrapper, so
                // creating a second Java instance here would leave two peers for one managed
                // object.
                if (Handle != IntPtr.Zero)
                    return;

                if (GetType () != typeof (SmoothScrollRunnable)) {
                    SetHandle (JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";IIJLcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener;)V", new JValue (__self), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";IIJLcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener;)V", new JValue (__self), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
                    return;
                }

                // The constructor's method ID is looked up once and kept in the static field; zero
                // means no lookup has happened yet.
                if (id_ctor_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_IIJLcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_ == IntPtr.Zero)
                    id_ctor_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_IIJLcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;IIJLcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener;)V");
                // The new Java object is created with all five arguments wrapped in JValue.
                // TransferLocalRef hands the returned local reference to this wrapper, which then
                // owns it.
                SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_IIJLcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_, new JValue (__self), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
                // Completes construction of the object started on the previous line, passing the
                // same class, constructor ID and arguments again so both steps agree on which
                // constructor runs.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_IIJLcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_, new JValue (__self), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
            }

            /// <summary>
            /// Resolves the Java inner class by its binary name, where the '$' separates the outer
            /// and inner class names. The resolved handle is cached in java_class_handle through
            /// the ref argument, so later calls reuse it.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$SmoothScrollRunnable", ref java_class_handle);
                }
            }

            /// <summary>
            /// Tells the Java.Lang.Object base which Java class this wrapper binds, so the runtime
            /// can tell the bound class apart from subclasses.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The managed counterpart of ThresholdClass; the base class compares it with the
            /// runtime type.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (SmoothScrollRunnable); }
            }

            /// <summary>
            /// Invokes the Java run() on this instance, so the scroll animation logic runs on the
            /// Java side. Calling it directly does not schedule it; it runs synchronously on the
            /// calling thread.
            /// </summary>
            [global::Android.Runtime.Register ("run", "()V", "")]
            public unsafe void Run ()
            {
                // Lazy lookup of the run() method ID, reused by every later call.
                if (id_run == IntPtr.Zero)
                    id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
                // Handle must be non-zero here, so the object must have been constructed or bound
                // to a Java peer first.
                JNIEnv.CallVoidMethod  (Handle, id_run);
            }

            /// <summary>
            /// Forwards to the Java stop() of the same runnable instance; it shares id_stop caching
            /// with the same lazy pattern as Run.
            /// </summary>
            [global::Android.Runtime.Register ("stop", "()V", "")]
            public unsafe void Stop ()
            {
                if (id_stop == IntPtr.Zero)
                    id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
                // A virtual JNI call, so a Java override of stop() would be the one that runs.
                JNIEnv.CallVoidMethod  (Handle, id_stop);
            }
        }

        /// <summary>
        /// DoNotGenerateAcw marks this as a wrapper for an existing Java enum, so no Java class is
        /// created for it. Java instances are reached through the static constant properties below
        /// or through ValueOf and Values.
        /// </summary>
        [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$State", DoNotGenerateAcw=true)]
        public sealed class State : global::Java.Lang.Enum {
            /// <summary>
            /// Cache filled by class_ref through FindClass; it stays zero until the first lookup.
            /// </summary>
            internal static IntPtr java_class_handle;

            /// <summary>
            /// Only the runtime makes State wrappers from existing Java references, so managed code
            /// cannot create new enum constants.
            /// </summary>
            internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Field ID of the MANUAL_REFRESHING constant, looked up on first access by either
            /// accessor and shared by both.
            /// </summary>
            static IntPtr MANUAL_REFRESHING_jfieldId;

            /// <summary>
            /// Each of the six constant properties works the same way: get the static field ID
            /// once, read the Java static field, and wrap the returned local reference.
            /// </summary>
            [global::Android.Runtime.Register ("MANUAL_REFRESHING")]
            public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State ManualRefreshing {
                get {
                    // Both the getter and the setter check this ID, so whichever runs first does
                    // the lookup; the field type in the signature is the State enum itself.
                    if (MANUAL_REFRESHING_jfieldId == IntPtr.Zero)
                        MANUAL_REFRESHING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MANUAL_REFRESHING", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Reads the current object held by the static field, so the result reflects
                    // any earlier change made through the setter.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MANUAL_REFRESHING_jfieldId);
                    // GetObject takes ownership of the local reference and returns the managed
                    // State wrapper for it.
                    return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // The setter writes the Java static field directly, which changes what every later
                // getter call returns.
                set {
                    if (MANUAL_REFRESHING_jfieldId == IntPtr.Zero)
                        MANUAL_REFRESHING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MANUAL_REFRESHING", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // A new local reference to the value is made only for the SetStaticField call
                    // below.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, MANUAL_REFRESHING_jfieldId, native_value);
                    // Deleted immediately so repeated sets do not build up local references in the
                    // current JNI frame.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID of the OVERSCROLLING constant, shared by its getter and setter.
            /// </summary>
            static IntPtr OVERSCROLLING_jfieldId;

            [global::Android.Runtime.Register ("OVERSCROLLING")]
            public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State Overscrolling {
                get {
                    // Lazy lookup; zero means neither accessor has run yet.
                    if (OVERSCROLLING_jfieldId == IntPtr.Zero)
                        OVERSCROLLING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OVERSCROLLING", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Reads the static field as a local reference.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OVERSCROLLING_jfieldId);
                    // Wraps the reference; TransferLocalRef lets the wrapper release it.
                    return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Overwrites the Java static OVERSCROLLING field.
                set {
                    if (OVERSCROLLING_jfieldId == IntPtr.Zero)
                        OVERSCROLLING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OVERSCROLLING", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Temporary local reference for the write.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, OVERSCROLLING_jfieldId, native_value);
                    // Released right after the write.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID of the PULL_TO_REFRESH constant.
            /// </summary>
            static IntPtr PULL_TO_REFRESH_jfieldId;

            [global::Android.Runtime.Register ("PULL_TO_REFRESH")]
            public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State PullToRefresh {
                get {
                    // Looked up once and shared with the setter.
                    if (PULL_TO_REFRESH_jfieldId == IntPtr.Zero)
                        PULL_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Static field read returning a local reference.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PULL_TO_REFRESH_jfieldId);
                    // Converted to the managed State wrapper, which now owns the reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes the PULL_TO_REFRESH static field.
                set {
                    if (PULL_TO_REFRESH_jfieldId == IntPtr.Zero)
                        PULL_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Local reference created only for this write.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, PULL_TO_REFRESH_jfieldId, native_value);
                    // Released immediately after use.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID of the REFRESHING constant.
            /// </summary>
            static IntPtr REFRESHING_jfieldId;

            [global::Android.Runtime.Register ("REFRESHING")]
            public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State Refreshing {
                get {
                    // Lazy field ID lookup shared by both accessors.
                    if (REFRESHING_jfieldId == IntPtr.Zero)
                        REFRESHING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFRESHING", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Static field read.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REFRESHING_jfieldId);
                    // Wrapped with ownership of the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes the REFRESHING static field.
                set {
                    if (REFRESHING_jfieldId == IntPtr.Zero)
                        REFRESHING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFRESHING", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Temporary local reference for the value.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, REFRESHING_jfieldId, native_value);
                    // Released after the write.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID of the RELEASE_TO_REFRESH constant.
            /// </summary>
            static IntPtr RELEASE_TO_REFRESH_jfieldId;

            [global::Android.Runtime.Register ("RELEASE_TO_REFRESH")]
            public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State ReleaseToRefresh {
                get {
                    // Lazy field ID lookup.
                    if (RELEASE_TO_REFRESH_jfieldId == IntPtr.Zero)
                        RELEASE_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RELEASE_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Static field read.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RELEASE_TO_REFRESH_jfieldId);
                    // Wrapped as a State with ownership transferred.
                    return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes the RELEASE_TO_REFRESH static field.
                set {
                    if (RELEASE_TO_REFRESH_jfieldId == IntPtr.Zero)
                        RELEASE_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RELEASE_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Temporary local reference.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, RELEASE_TO_REFRESH_jfieldId, native_value);
                    // Released after the write.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Field ID of the RESET constant.
            /// </summary>
            static IntPtr RESET_jfieldId;

            [global::Android.Runtime.Register ("RESET")]
            public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State Reset {
                get {
                    // Lazy field ID lookup shared with the setter.
                    if (RESET_jfieldId == IntPtr.Zero)
                        RESET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESET", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Static field read.
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RESET_jfieldId);
                    // Wrapped as a State.
                    return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                // Writes the RESET static field.
                set {
                    if (RESET_jfieldId == IntPtr.Zero)
                        RESET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESET", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                    // Temporary local reference.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetStaticField (class_ref, RESET_jfieldId, native_value);
                    // Released after the write.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Resolves the enum class by its binary name and caches it in java_class_handle. Every
            /// constant, ValueOf and Values call depends on it.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$State", ref java_class_handle);
                }
            }

            /// <summary>
            /// Identifies the bound Java enum class to the runtime base class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Managed type paired with ThresholdClass.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (State); }
            }

            /// <summary>
            /// Cached ID of the static valueOf(String) method; zero until the first ValueOf call.
            /// </summary>
            static IntPtr id_valueOf_Ljava_lang_String_;
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;", "")]
            public static unsafe global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State ValueOf (string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                // The managed string is copied into a new Java string held as a local reference
                // for the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // Calls the static method on the class rather than an instance, and wraps the
                // returned constant with ownership of its reference.
                global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State __ret = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                // The argument string is freed only after the call has returned, because Java
                // reads it during the call.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached ID of the static values() method.
            /// </summary>
            static IntPtr id_values;
            [global::Android.Runtime.Register ("values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;", "")]
            public static unsafe global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State[] Values ()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                // GetArray takes the returned Java array reference and turns each element into a
                // State wrapper in a managed array.
                return (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State));
            }

        }
        /// <summary>
        /// The third Register argument names the invoker type the runtime uses to wrap a Java
        /// object that implements this interface. That lets a Java-side listener be used through
        /// the managed interface.
        /// </summary>
        [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnLastItemVisibleListener", "", "Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnLastItemVisibleListenerInvoker")]
        public interface IOnLastItemVisibleListener : global::Android.Runtime.IJavaObject {

            /// <summary>
            /// The connector string names the handler method and assembly the runtime uses when
            /// Java calls onLastItemVisible on a managed implementation.
            /// </summary>
            [global::Android.Runtime.Register ("onLastItemVisible", "()V", "GetOnLastItemVisibleHandler:Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnLastItemVisibleListenerInvoker, PullToRefresh")]
            void OnLastItemVisible ();

        }

        /// <summary>
        /// Listener for state changes during a pull, registered the same way with its own invoker
        /// type.
        /// </summary>
        [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnPullEventListener", "", "Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnPullEventListenerInvoker")]
        public interface IOnPullEventListener : global::Android.Runtime.IJavaObject {

            /// <summary>
            /// Receives the view that raised the event (p0), its new State (p1) and the current
            /// Mode (p2). The handler name encodes these three parameter types.
            /// </summary>
            [global::Android.Runtime.Register ("onPullEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", "GetOnPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler:Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnPullEventListenerInvoker, PullToRefresh")]
            void OnPullEvent (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p1, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p2);

        }

        /// <summary>
        /// Listener with a single callback for a refresh, whichever direction started it.
        /// </summary>
        [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener", "", "Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnRefreshListenerInvoker")]
        public interface IOnRefreshListener : global::Android.Runtime.IJavaObject {

            /// <summary>
            /// p0 is the view whose refresh was triggered.
            /// </summary>
            [global::Android.Runtime.Register ("onRefresh", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;)V", "GetOnRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Handler:Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnRefreshListenerInvoker, PullToRefresh")]
            void OnRefresh (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0);

        }

        /// <summary>
        /// Two-callback listener that, unlike IOnRefreshListener, has separate methods for pulling
        /// down and pulling up.
        /// </summary>
        [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener2", "", "Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnRefreshListener2Invoker")]
        public interface IOnRefreshListener2 : global::Android.Runtime.IJavaObject {

            /// <summary>
            /// Called for a refresh started by pulling down; p0 is the view.
            /// </summary>
            [global::Android.Runtime.Register ("onPullDownToRefresh", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;)V", "GetOnPullDownToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Handler:Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnRefreshListener2Invoker, PullToRefresh")]
            void OnPullDownToRefresh (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0);

            /// <summary>
            /// Called for a refresh started by pulling up; p0 is the view.
            /// </summary>
            [global::Android.Runtime.Register ("onPullUpToRefresh", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;)V", "GetOnPullUpToRefresh_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Handler:Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnRefreshListener2Invoker, PullToRefresh")]
            void OnPullUpToRefresh (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0);

        }

        /// <summary>
        /// Callback type passed as the last SmoothScrollRunnable constructor argument.
        /// </summary>
        [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener", "", "Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnSmoothScrollFinishedListenerInvoker")]
        public interface IOnSmoothScrollFinishedListener : global::Android.Runtime.IJavaObject {

            /// <summary>
            /// Takes no arguments, so an implementation that serves several scrolls cannot tell
            /// from the call which one ended.
            /// </summary>
            [global::Android.Runtime.Register ("onSmoothScrollFinished", "()V", "GetOnSmoothScrollFinishedHandler:Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase/IOnSmoothScrollFinishedListenerInvoker, PullToRefresh")]
            void OnSmoothScrollFinished ();

        }


    }

    /// <summary>
    /// Concrete wrapper for a Java object whose class extends the abstract PullToRefreshBase but
    /// has no managed binding of its own. It binds the same Java class as the base, and each
    /// abstract member is implemented by calling the Java method virtually.
    /// </summary>
    [global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase", DoNotGenerateAcw=true)]
    internal class PullToRefreshBaseInvoker : PullToRefreshBase {
        /// <summary>
        /// Only wraps an existing Java handle; the transfer argument says whether this wrapper
        /// takes over that reference.
        /// </summary>
        public PullToRefreshBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Reports the invoker's own type so the runtime base class does not treat it as the
        /// abstract PullToRefreshBase.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (PullToRefreshBaseInvoker); }
        }

        /// <summary>
        /// Cached ID of isReadyForPullEnd, shared by all invoker instances.
        /// </summary>
        static IntPtr id_isReadyForPullEnd;
        protected override bool IsReadyForPullEnd {
            [global::Android.Runtime.Register ("isReadyForPullEnd", "()Z", "GetIsReadyForPullEndHandler")]
            get {
                // Uses class_ref of the bound PullToRefreshBase class, so the ID belongs to the
                // abstract Java method.
                if (id_isReadyForPullEnd == IntPtr.Zero)
                    id_isReadyForPullEnd = JNIEnv.GetMethodID (class_ref, "isReadyForPullEnd", "()Z");
                // A virtual JNI call on Handle, so the concrete Java subclass's implementation
                // decides the answer.
                return JNIEnv.CallBooleanMethod (Handle, id_isReadyForPullEnd);
            }
        }

        /// <summary>
        /// Cached ID of isReadyForPullStart.
        /// </summary>
        static IntPtr id_isReadyForPullStart;
        protected override bool IsReadyForPullStart {
            [global::Android.Runtime.Register ("isReadyForPullStart", "()Z", "GetIsReadyForPullStartHandler")]
            get {
                // Same lazy lookup as isReadyForPullEnd, with signature ()Z for a boolean result.
                if (id_isReadyForPullStart == IntPtr.Zero)
                    id_isReadyForPullStart = JNIEnv.GetMethodID (class_ref, "isReadyForPullStart", "()Z");
                // Dispatches to the Java subclass's override.
                return JNIEnv.CallBooleanMethod (Handle, id_isReadyForPullStart);
            }
        }

        /// <summary>
        /// Cached ID of the Java getter for the scroll orientation.
        /// </summary>
        static IntPtr id_getPullToRefreshScrollDirection;
        public override global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation PullToRefreshScrollDirection {
            [global::Android.Runtime.Register ("getPullToRefreshScrollDirection", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;", "GetGetPullToRefreshScrollDirectionHandler")]
            get {
                // Looked up on first read of the property.
                if (id_getPullToRefreshScrollDirection == IntPtr.Zero)
                    id_getPullToRefreshScrollDirection = JNIEnv.GetMethodID (class_ref, "getPullToRefreshScrollDirection", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
                // The returned Java Orientation enum value is wrapped with GetObject, which takes
                // over the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation> (JNIEnv.CallObjectMethod (Handle, id_getPullToRefreshScrollDirection), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached ID of createRefreshableView.
        /// </summary>
        static IntPtr id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_;
        [global::Android.Runtime.Register ("createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;", "GetCreateRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
        protected override unsafe global::Java.Lang.Object CreateRefreshableView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
        {
            // Lazy method ID lookup using the full signature, which returns android.view.View.
            if (id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;");
            // Both arguments are passed as JValue; the returned view reference is wrapped with
            // ownership transferred to the managed object.
            global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

    }
}

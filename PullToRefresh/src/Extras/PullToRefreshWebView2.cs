/*
 * Exposes a Java pull-to-refresh web view class and its nested callback class to C# through JNI,
 * with each C# object holding a handle to its Java counterpart. The constructors create the Java
 * object in one of two ways: through the Java class of the concrete managed type, or through a
 * constructor ID that is looked up once on class_ref and kept in a static field. The nested
 * callback passes boolean readiness values on to Java methods. Its only constructor takes an
 * existing Java reference, so its instances come from wrapping Java objects that already exist.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content;
using Android.Util;
using Android.Webkit;

namespace Com.Dranerel.Pulltorefresh.Library.Extras
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2']"
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/extras/PullToRefreshWebView2", DoNotGenerateAcw=true)]
	public class PullToRefreshWebView2 : global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshWebView {
		/// <summary>
		/// Cache for the Java class reference, which class_ref fills on first use through
		/// FindClass's ref parameter; `new` keeps it separate from the base class's own cache.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists by passing the handle and its ownership rule
		/// straight to the base, so no Java constructor runs.
		/// </summary>
		protected PullToRefreshWebView2 (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, looked up on first use and reused by every later construction of
		/// this exact type; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2']/constructor[@name='PullToRefreshWebView2' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", "")]
		public PullToRefreshWebView2 (global::Android.Content.Context p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a nonzero Handle here means a Java
			// peer is already attached, and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java class so that Java-side calls
			// reach its overrides; this path resolves the class from GetType() and the signature
			// string on each call and does not use the cached ID, which belongs to this class
			// only.
			if (GetType () != typeof (PullToRefreshWebView2)) {
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// the local reference; FinishCreateInstance then runs the matching constructor
				// with the same arguments, so both calls must use the same signature.
				SetHandle (JNIEnv.StartCreateInstance (GetType (),  "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// On the exact-type path the ID is fetched once and then kept, so later constructions
			// skip the JNI lookup.
			if (id_ctor_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2']/constructor[@name='PullToRefreshWebView2' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public PullToRefreshWebView2 (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same flow as the Mode constructor: an attached peer ends construction, a subclass
			// builds through its own Java class, and this exact type uses its cached ID.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (PullToRefreshWebView2)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (),  "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2']/constructor[@name='PullToRefreshWebView2' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public PullToRefreshWebView2 (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same three-way flow again, with the Context-only signature and its own cached ID.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (PullToRefreshWebView2)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (),  "(Landroid/content/Context;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Looks up the Java class by its slash-separated name; FindClass stores the result in
		/// java_class_handle, so only the first access pays for the lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/extras/PullToRefreshWebView2", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and C# type this wrapper stands
		/// for; overridable members compare GetType() against ThresholdType to choose a virtual or
		/// a nonvirtual Java call, as the members of SoundPullEventListener do.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (PullToRefreshWebView2); }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2.JsValueCallback']"
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/extras/PullToRefreshWebView2$JsValueCallback", DoNotGenerateAcw=true)]
		public sealed class JsValueCallback : global::Java.Lang.Object {
			/// <summary>
			/// Separate class cache for the nested Java class, filled by its own class_ref.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// The only constructor takes an existing Java reference, so a callback comes from
			/// wrapping a Java object and never from a new Java construction.
			/// </summary>
			internal JsValueCallback (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/extras/PullToRefreshWebView2$JsValueCallback", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (JsValueCallback); }
			}

			/// <summary>
			/// Method ID cached on the first call; because the class is sealed there is no subclass
			/// case, so both methods always make a plain virtual call.
			/// </summary>
			static IntPtr id_isReadyForPullDownResponse_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2.JsValueCallback']/method[@name='isReadyForPullDownResponse' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("isReadyForPullDownResponse", "(Z)V", "")]
			public void IsReadyForPullDownResponse (bool p0)
			{
				if (id_isReadyForPullDownResponse_Z == IntPtr.Zero)
					id_isReadyForPullDownResponse_Z = JNIEnv.GetMethodID (class_ref, "isReadyForPullDownResponse", "(Z)V");
				// The bool is passed as a JNI boolean argument to the Java object behind Handle.
				JNIEnv.CallVoidMethod (Handle, id_isReadyForPullDownResponse_Z, new JValue (p0));
			}

			static IntPtr id_isReadyForPullUpResponse_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='PullToRefreshWebView2.JsValueCallback']/method[@name='isReadyForPullUpResponse' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("isReadyForPullUpResponse", "(Z)V", "")]
			public void IsReadyForPullUpResponse (bool p0)
			{
				if (id_isReadyForPullUpResponse_Z == IntPtr.Zero)
					id_isReadyForPullUpResponse_Z = JNIEnv.GetMethodID (class_ref, "isReadyForPullUpResponse", "(Z)V");
				// Same pattern as the pull-down method, for the pull-up side.
				JNIEnv.CallVoidMethod (Handle, id_isReadyForPullUpResponse_Z, new JValue (p0));
			}

		}
	}
}

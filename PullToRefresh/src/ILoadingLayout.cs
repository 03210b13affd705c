/*
 * Exposes a Java loading-view interface to C# and lets calls cross the JNI boundary in both
 * directions. The interface declares six setters for texts, a drawable and a typeface. The invoker
 * wraps a Java object that implements the interface. It checks the handle against the Java
 * interface class, holds a global reference to the object's class, and forwards each C# call to
 * the matching Java method through a method ID it looks up once. For Java calling into a C#
 * implementation, each setter has a static delegate built on first request. That delegate turns
 * raw handles back into managed objects and calls the C# method.
 */
using System;

namespace Com.Dranerel.Pulltorefresh.Library {
	
	/// <summary>
	/// The texts, drawable and typeface of a loading view (the header or footer shown while
	/// pulling and refreshing).
	/// </summary>
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/ILoadingLayout", "", "Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker")]
	public interface ILoadingLayout : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The second string is the JNI signature: one CharSequence argument and a void return. The
		/// third names the static handler on the invoker and its assembly. Both must match the
		/// method below and the invoker's member names exactly, or the binding cannot connect.
		/// </summary>
		[global::Android.Runtime.Register ("setLastUpdatedLabel", "(Ljava/lang/CharSequence;)V", "GetSetLastUpdatedLabel_Ljava_lang_CharSequence_Handler:Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker, PullToRefresh")]
		void SetLastUpdatedLabel (global::Java.Lang.ICharSequence p0);

		/// <summary>
		/// Drawable is a Java object rather than a CharSequence. Its invoker method therefore
		/// passes the existing handle and creates no extra local reference.
		/// </summary>
		[global::Android.Runtime.Register ("setLoadingDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetLoadingDrawable_Landroid_graphics_drawable_Drawable_Handler:Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker, PullToRefresh")]
		void SetLoadingDrawable (global::Android.Graphics.Drawables.Drawable p0);

		/// <summary>
		/// Same CharSequence signature as the last-updated label. It routes to its own handler, so
		/// each label can be set independently.
		/// </summary>
		[global::Android.Runtime.Register ("setPullLabel", "(Ljava/lang/CharSequence;)V", "GetSetPullLabel_Ljava_lang_CharSequence_Handler:Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker, PullToRefresh")]
		void SetPullLabel (global::Java.Lang.ICharSequence p0);

		[global::Android.Runtime.Register ("setRefreshingLabel", "(Ljava/lang/CharSequence;)V", "GetSetRefreshingLabel_Ljava_lang_CharSequence_Handler:Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker, PullToRefresh")]
		void SetRefreshingLabel (global::Java.Lang.ICharSequence p0);

		[global::Android.Runtime.Register ("setReleaseLabel", "(Ljava/lang/CharSequence;)V", "GetSetReleaseLabel_Ljava_lang_CharSequence_Handler:Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker, PullToRefresh")]
		void SetReleaseLabel (global::Java.Lang.ICharSequence p0);

		/// <summary>
		/// Like Drawable, Typeface is passed as an existing Java object handle, with no conversion
		/// or cleanup in the invoker.
		/// </summary>
		[global::Android.Runtime.Register ("setTextTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTextTypeface_Landroid_graphics_Typeface_Handler:Com.Dranerel.Pulltorefresh.Library.ILoadingLayoutInvoker, PullToRefresh")]
		void SetTextTypeface (global::Android.Graphics.Typeface p0);
	}
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/interface[@name='ILoadingLayout']"
	[global::Android.Runtime.Register("com/dranerel/pulltorefresh/library/ILoadingLayout", DoNotGenerateAcw=true)]
	internal class ILoadingLayoutInvoker : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout {
		/// <summary>
		/// Global reference to the wrapped object's Java class, used for every method ID lookup. It
		/// is owned by this instance and released in Dispose.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Validate runs inside the base constructor call. A handle that is not an ILoadingLayout
		/// throws before the base is given the handle under the requested ownership.
		/// </summary>
		public ILoadingLayoutInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame. Promoting it to a global reference lets later calls on any frame use it. The
			// local copy is then freed at once so it does not occupy the local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Hides the inherited GetObject so callers receive the wrapper typed as the interface
		/// instead of a plain Java object.
		/// </summary>
		public static new global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// Compares the handle with java_class_ref, the interface class looked up by name. On
			// mismatch, the exception reports the object's actual Java class name alongside the
			// expected one.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
				        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.dranerel.pulltorefresh.library.ILoadingLayout"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted only while nonzero, and zeroing it afterwards
			// makes a second Dispose skip the delete. The base then handles the object's own
			// reference.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Gives the base class the Java class this invoker targets, taken from the cached global
		/// reference. After Dispose this is zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}
		
		/// <summary>
		/// The managed type reported alongside ThresholdClass, which is the invoker itself rather
		/// than the interface.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ILoadingLayoutInvoker); }
		}
		
		
		/// <summary>
		/// Delegate for Java-to-C# calls of setLastUpdatedLabel. It is built on first request by
		/// the handler below, whose name appears in the interface method's Register attribute.
		/// </summary>
		static Delegate cb_setLastUpdatedLabel_Ljava_lang_CharSequence_;
		static Delegate GetSetLastUpdatedLabel_Ljava_lang_CharSequence_Handler ()
		{
			// Created once and then reused, so repeated registrations get the same delegate
			// instance. CreateDelegate wraps the static n_ method for use as a native callback.
			if (cb_setLastUpdatedLabel_Ljava_lang_CharSequence_ == null)
				cb_setLastUpdatedLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetLastUpdatedLabel_Ljava_lang_CharSequence_);
			return cb_setLastUpdatedLabel_Ljava_lang_CharSequence_;
		}
		
		/// <summary>
		/// Receives raw JNI handles for the environment, the Java object and the argument.
		/// DoNotTransfer means the managed wrappers take no ownership of references the Java caller
		/// still holds. The call then goes to the managed implementation.
		/// </summary>
		static void n_SetLastUpdatedLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetLastUpdatedLabel (p0);
		}
		
		/// <summary>
		/// Method ID cached per invoker instance; zero means it has not yet been looked up from
		/// class_ref.
		/// </summary>
		IntPtr id_setLastUpdatedLabel_Ljava_lang_CharSequence_;
		public unsafe void SetLastUpdatedLabel (global::Java.Lang.ICharSequence p0)
		{
			if (id_setLastUpdatedLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setLastUpdatedLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setLastUpdatedLabel", "(Ljava/lang/CharSequence;)V");
			// The C# text becomes a new Java local reference for this call only. It is deleted
			// right after CallVoidMethod, so repeated calls do not accumulate local references.
			IntPtr native_p0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setLastUpdatedLabel_Ljava_lang_CharSequence_, new global::Android.Runtime.JValue (native_p0));
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		/// <summary>
		/// Delegate for Java calling setLoadingDrawable on a C# implementation. It is filled lazily
		/// by the handler below.
		/// </summary>
		static Delegate cb_setLoadingDrawable_Landroid_graphics_drawable_Drawable_;
		static Delegate GetSetLoadingDrawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setLoadingDrawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setLoadingDrawable_Landroid_graphics_drawable_Drawable_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetLoadingDrawable_Landroid_graphics_drawable_Drawable_);
			return cb_setLoadingDrawable_Landroid_graphics_drawable_Drawable_;
		}
		
		/// <summary>
		/// Wraps the incoming Drawable handle without taking ownership, then calls the managed
		/// setter.
		/// </summary>
		static void n_SetLoadingDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetLoadingDrawable (p0);
		}
		
		/// <summary>
		/// Cached on first call, in the same way as the other method IDs.
		/// </summary>
		IntPtr id_setLoadingDrawable_Landroid_graphics_drawable_Drawable_;
		public unsafe void SetLoadingDrawable (global::Android.Graphics.Drawables.Drawable p0)
		{
			if (id_setLoadingDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
				id_setLoadingDrawable_Landroid_graphics_drawable_Drawable_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setLoadingDrawable", "(Landroid/graphics/drawable/Drawable;)V");
			// The Drawable already owns a Java handle, so JValue carries that handle directly.
			// Nothing is created here and nothing needs deleting.
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setLoadingDrawable_Landroid_graphics_drawable_Drawable_, new global::Android.Runtime.JValue (p0));
		}
		
		
		/// <summary>
		/// Callback cache for setPullLabel, built lazily like the others.
		/// </summary>
		static Delegate cb_setPullLabel_Ljava_lang_CharSequence_;
		static Delegate GetSetPullLabel_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setPullLabel_Ljava_lang_CharSequence_ == null)
				cb_setPullLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetPullLabel_Ljava_lang_CharSequence_);
			return cb_setPullLabel_Ljava_lang_CharSequence_;
		}
		
		/// <summary>
		/// Converts the Java object and CharSequence handles into managed wrappers, then forwards
		/// to the C# implementation's SetPullLabel.
		/// </summary>
		static void n_SetPullLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetPullLabel (p0);
		}
		
		IntPtr id_setPullLabel_Ljava_lang_CharSequence_;
		public unsafe void SetPullLabel (global::Java.Lang.ICharSequence p0)
		{
			// The method ID lookup uses the class from the constructor, not java_class_ref.
			if (id_setPullLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setPullLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setPullLabel", "(Ljava/lang/CharSequence;)V");
			// Uses the same create-call-delete pattern as the last-updated label, keeping the
			// local reference alive only for the duration of the call.
			IntPtr native_p0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setPullLabel_Ljava_lang_CharSequence_, new global::Android.Runtime.JValue (native_p0));
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		/// <summary>
		/// Callback cache for setRefreshingLabel.
		/// </summary>
		static Delegate cb_setRefreshingLabel_Ljava_lang_CharSequence_;
		static Delegate GetSetRefreshingLabel_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setRefreshingLabel_Ljava_lang_CharSequence_ == null)
				cb_setRefreshingLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetRefreshingLabel_Ljava_lang_CharSequence_);
			return cb_setRefreshingLabel_Ljava_lang_CharSequence_;
		}
		
		/// <summary>
		/// Handles the Java-to-C# direction for the refreshing label; the steps match the pull
		/// label handler.
		/// </summary>
		static void n_SetRefreshingLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetRefreshingLabel (p0);
		}
		
		IntPtr id_setRefreshingLabel_Ljava_lang_CharSequence_;
		/// <summary>
		/// Forwards to the Java setRefreshingLabel with a temporary local reference for the text.
		/// </summary>
		public unsafe void SetRefreshingLabel (global::Java.Lang.ICharSequence p0)
		{
			if (id_setRefreshingLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setRefreshingLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setRefreshingLabel", "(Ljava/lang/CharSequence;)V");
			IntPtr native_p0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setRefreshingLabel_Ljava_lang_CharSequence_, new global::Android.Runtime.JValue (native_p0));
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		/// <summary>
		/// Callback cache for setReleaseLabel.
		/// </summary>
		static Delegate cb_setReleaseLabel_Ljava_lang_CharSequence_;
		static Delegate GetSetReleaseLabel_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setReleaseLabel_Ljava_lang_CharSequence_ == null)
				cb_setReleaseLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetReleaseLabel_Ljava_lang_CharSequence_);
			return cb_setReleaseLabel_Ljava_lang_CharSequence_;
		}
		
		/// <summary>
		/// Handles the Java-to-C# direction for the release label, with no ownership taken of
		/// either handle.
		/// </summary>
		static void n_SetReleaseLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetReleaseLabel (p0);
		}
		
		IntPtr id_setReleaseLabel_Ljava_lang_CharSequence_;
		/// <summary>
		/// Forwards to the Java setReleaseLabel, looking up the method ID on first use.
		/// </summary>
		public unsafe void SetReleaseLabel (global::Java.Lang.ICharSequence p0)
		{
			if (id_setReleaseLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setReleaseLabel_Ljava_lang_CharSequence_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setReleaseLabel", "(Ljava/lang/CharSequence;)V");
			IntPtr native_p0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setReleaseLabel_Ljava_lang_CharSequence_, new global::Android.Runtime.JValue (native_p0));
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
		
		/// <summary>
		/// Callback cache for setTextTypeface.
		/// </summary>
		static Delegate cb_setTextTypeface_Landroid_graphics_Typeface_;
		static Delegate GetSetTextTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setTextTypeface_Landroid_graphics_Typeface_ == null)
				cb_setTextTypeface_Landroid_graphics_Typeface_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetTextTypeface_Landroid_graphics_Typeface_);
			return cb_setTextTypeface_Landroid_graphics_Typeface_;
		}
		
		/// <summary>
		/// Wraps the Typeface handle as a managed Typeface without taking ownership before calling
		/// the C# setter.
		/// </summary>
		static void n_SetTextTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.ILoadingLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetTextTypeface (p0);
		}
		
		IntPtr id_setTextTypeface_Landroid_graphics_Typeface_;
		/// <summary>
		/// Passes the Typeface's existing handle, so unlike the label setters it needs no local
		/// reference cleanup.
		/// </summary>
		public unsafe void SetTextTypeface (global::Android.Graphics.Typeface p0)
		{
			if (id_setTextTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
				id_setTextTypeface_Landroid_graphics_Typeface_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setTextTypeface", "(Landroid/graphics/Typeface;)V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_setTextTypeface_Landroid_graphics_Typeface_, new global::Android.Runtime.JValue (p0));
		}
		
		/// <summary>
		/// Resolved when the type is first initialized, which happens before Validate first reads
		/// it. It is used only for the instance check; unlike class_ref, no code here releases it.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/ILoadingLayout");
	}
}

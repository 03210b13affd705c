/*
 * Wraps a Java pull-event listener that attaches sounds to pull states, so C# can call its methods
 * and C# subclasses can override them. Each overridable member has two paths. The public member
 * calls into Java, and a static n_ method, reached through the handler named in its Register
 * attribute, turns an incoming Java call back into a call on the managed object. The public
 * members use a virtual Java call for this exact type and a nonvirtual one for subclasses, so a
 * managed override that calls the base reaches the Java implementation and does not loop back into
 * itself. OnPullEvent has no handler and calls Java directly.
 */
using System;
using Android.Runtime;
using Android.Media;
using Android.Content;
using Java.Lang;

namespace Com.Dranerel.Pulltorefresh.Library.Extras
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='SoundPullEventListener']"
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/extras/SoundPullEventListener", DoNotGenerateAcw=true)]
	public class SoundPullEventListener : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnPullEventListener {
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java listener without running a Java constructor.
		/// </summary>
		protected SoundPullEventListener (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='SoundPullEventListener']/constructor[@name='SoundPullEventListener' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public SoundPullEventListener (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A subclass is built through its own Java class so that Java can route the virtual
			// methods back to its overrides; this exact type uses the cached constructor ID below.
			if (GetType () != typeof (SoundPullEventListener)) {
				// Allocation and the constructor run are split: SetHandle stores the new local
				// reference first, then FinishCreateInstance runs the Context constructor on it.
				SetHandle (JNIEnv.StartCreateInstance (GetType (),  "(Landroid/content/Context;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/extras/SoundPullEventListener", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (SoundPullEventListener); }
		}

		/// <summary>
		/// Delegate built once by the handler below and reused for every Java call into
		/// getCurrentMediaPlayer that must reach a managed override.
		/// </summary>
		static Delegate cb_getCurrentMediaPlayer;
		#pragma warning disable 0169
		static Delegate GetGetCurrentMediaPlayerHandler ()
		{
			if (cb_getCurrentMediaPlayer == null)
				cb_getCurrentMediaPlayer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentMediaPlayer);
			return cb_getCurrentMediaPlayer;
		}

		/// <summary>
		/// Runs when Java calls getCurrentMediaPlayer: the native this-pointer is mapped to its
		/// managed object without taking ownership, the virtual property is read, and the result
		/// goes back as a local JNI handle.
		/// </summary>
		static IntPtr n_GetCurrentMediaPlayer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dranerel.Pulltorefresh.Library.Extras.SoundPullEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.Extras.SoundPullEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentMediaPlayer);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentMediaPlayer;
		public virtual unsafe global::Android.Media.MediaPlayer CurrentMediaPlayer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='SoundPullEventListener']/method[@name='getCurrentMediaPlayer' and count(parameter)=0]"
			[Register ("getCurrentMediaPlayer", "()Landroid/media/MediaPlayer;", "GetGetCurrentMediaPlayerHandler")]
			get {
				if (id_getCurrentMediaPlayer == IntPtr.Zero)
					id_getCurrentMediaPlayer = JNIEnv.GetMethodID (class_ref, "getCurrentMediaPlayer", "()Landroid/media/MediaPlayer;");
				// Example: for a plain SoundPullEventListener, GetType() equals ThresholdType and
				// the virtual call is used. For a C# subclass, the method is called nonvirtually
				// on this class and its ID is looked up on every call. The returned local
				// reference is handed to the wrapper through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer>(JNIEnv.CallObjectMethod  (Handle, id_getCurrentMediaPlayer), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentMediaPlayer", "()Landroid/media/MediaPlayer;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the addSoundEvent entry point, filled on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I;
#pragma warning disable 0169
		static Delegate GetAddSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_IHandler ()
		{
			if (cb_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I == null)
				cb_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_AddSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I);
			return cb_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I;
		}

		/// <summary>
		/// Java-to-C# entry for addSoundEvent: the State argument is wrapped with DoNotTransfer
		/// because the reference belongs to the Java caller, and the int is passed through
		/// unchanged.
		/// </summary>
		static void n_AddSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dranerel.Pulltorefresh.Library.Extras.SoundPullEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.Extras.SoundPullEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p0 = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddSoundEvent (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='SoundPullEventListener']/method[@name='addSoundEvent' and count(parameter)=2 and parameter[1][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.State'] and parameter[2][@type='int']]"
		[Register ("addSoundEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;I)V", "GetAddSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_IHandler")]
		public virtual void AddSoundEvent (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p0, int p1)
		{
			// Same virtual or nonvirtual choice as CurrentMediaPlayer; the State wrapper and the
			// int are passed as JValue arguments.
			if (id_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I == IntPtr.Zero)
				id_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I = JNIEnv.GetMethodID (class_ref, "addSoundEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addSoundEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_I, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSoundEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;I)V"), new JValue (p0), new JValue (p1));
		}

		static Delegate cb_clearSounds;
#pragma warning disable 0169
		static Delegate GetClearSoundsHandler ()
		{
			if (cb_clearSounds == null)
				cb_clearSounds = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSounds);
			return cb_clearSounds;
		}

		/// <summary>
		/// Entry point for Java calls to clearSounds; it resolves the managed object and invokes
		/// its ClearSounds, which a subclass may override.
		/// </summary>
		static void n_ClearSounds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dranerel.Pulltorefresh.Library.Extras.SoundPullEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.Extras.SoundPullEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearSounds ();
		}
#pragma warning restore 0169

		static IntPtr id_clearSounds;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library.extras']/class[@name='SoundPullEventListener']/method[@name='clearSounds' and count(parameter)=0]"
		[Register ("clearSounds", "()V", "GetClearSoundsHandler")]
		public virtual void ClearSounds ()
		{
			if (id_clearSounds == IntPtr.Zero)
				id_clearSounds = JNIEnv.GetMethodID (class_ref, "clearSounds", "()V");
			// Subclass instances take the nonvirtual branch, so a base call from an override
			// reaches the Java clearSounds.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clearSounds);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSounds", "()V"));
		}

		/// <summary>
		/// Interface method that is not virtual, and its Register attribute names no handler, so
		/// there is no Java-to-C# path for it and no nonvirtual branch.
		/// </summary>
		static IntPtr id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
		// Metadata.xml XPath interface implementation
		[Register ("onPullEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", "")]
		public unsafe void OnPullEvent (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.State p1, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p2)
		{
			if (id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == IntPtr.Zero)
				id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNIEnv.GetMethodID (class_ref, "onPullEvent", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V");
			// The three wrappers pass their handles as object arguments to the Java onPullEvent.
			JNIEnv.CallVoidMethod (Handle, id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

	}
}

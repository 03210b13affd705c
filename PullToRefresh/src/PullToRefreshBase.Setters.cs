/*
 * Exposes the setters and scroll helpers of a Java pull-to-refresh view to C#, forwarding each
 * call over JNI to the Java method of the same name on the object's Handle. Each forwarding method
 * looks up its Java method ID on first use, caches it in a static field, packs its arguments into
 * JValues and invokes the method. Overridable members choose between a virtual and a nonvirtual
 * Java call, depending on whether the runtime type is exactly the bound type. The static
 * Get...Handler and n_ pairs carry calls the other way, from Java into managed overrides. Text
 * setters accept an ICharSequence or a plain string, and the string overloads wrap the text in a
 * temporary Java string.
 */
using System;
using Android.Runtime;

namespace Com.Dranerel.Pulltorefresh.Library {
	
	public abstract partial class PullToRefreshBase : global::Android.Widget.LinearLayout, global::Com.Dranerel.Pulltorefresh.Library.IPullToRefresh {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setOnPullEventListener' and count(parameter)=1 and parameter[1][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.OnPullEventListener']]"
		[global::Android.Runtime.Register ("setOnPullEventListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnPullEventListener;)V", "GetSetOnPullEventListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnPullEventListener_Handler")]
		public virtual unsafe void SetOnPullEventListener (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnPullEventListener p0)
		{
			// The ID is resolved against class_ref only while the cached field is still zero, so
			// every instance shares one lookup. The descriptor string must match the Java method
			// exactly, or the lookup fails.
			if (id_setOnPullEventListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnPullEventListener_ == IntPtr.Zero)
				id_setOnPullEventListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnPullEventListener_ = JNIEnv.GetMethodID (class_ref, "setOnPullEventListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnPullEventListener;)V");
			// When the object is exactly the bound type, a plain virtual Java call is enough. For
			// a managed subclass, a virtual call would reach the Java peer's override, run the C#
			// override and come back here without end. The else branch therefore calls the base
			// Java implementation nonvirtually through ThresholdClass, and it resolves that method
			// ID on each such call instead of caching it.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnPullEventListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnPullEventListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnPullEventListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnPullEventListener;)V"), new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setOnRefreshListener' and count(parameter)=1 and parameter[1][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.OnRefreshListener2']]"
		[global::Android.Runtime.Register ("setOnRefreshListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener2;)V", "")]
		public unsafe void SetOnRefreshListener (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener2 p0)
		{
			// This overload is not virtual, and its Register entry has an empty connector. Nothing
			// can override it from C#, so it skips the threshold check and uses only the plain
			// Java call.
			if (id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener2_ == IntPtr.Zero)
				id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener2_ = JNIEnv.GetMethodID (class_ref, "setOnRefreshListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener2;)V");
			// The listener goes into the JValue as its existing Java handle, so no local reference
			// is created here and none has to be released.
			JNIEnv.CallVoidMethod  (Handle, id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener2_, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setOnRefreshListener' and count(parameter)=1 and parameter[1][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.OnRefreshListener']]"
		[global::Android.Runtime.Register ("setOnRefreshListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener;)V", "")]
		public unsafe void SetOnRefreshListener (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnRefreshListener p0)
		{
			// The Java name is shared with the overload above, but Java selects by descriptor, so
			// this listener type has its own signature and its own cached method ID.
			if (id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener_ == IntPtr.Zero)
				id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener_ = JNIEnv.GetMethodID (class_ref, "setOnRefreshListener", "(Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnRefreshListener;)V");
			JNIEnv.CallVoidMethod  (Handle, id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener_, new JValue (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that SetPullLabel's Register attribute names as its connector, so
		/// the runtime can bind the Java method on a managed subclass's peer to n_SetPullLabel.
		/// </summary>
		static Delegate GetSetPullLabel_Ljava_lang_CharSequence_Handler ()
		{
			// The delegate is built once and kept in a static field, which also keeps it reachable
			// while native code still calls through it.
			if (cb_setPullLabel_Ljava_lang_CharSequence_ == null)
				cb_setPullLabel_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPullLabel_Ljava_lang_CharSequence_);
			return cb_setPullLabel_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Runs when Java calls setPullLabel on the peer of a managed subclass. It turns the raw
		/// JNI pointers back into managed objects and forwards to the virtual SetPullLabel, which
		/// lands in the override.
		/// </summary>
		static void n_SetPullLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the JNI caller, so
			// this lookup neither takes over nor frees it.
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The label stays a Java CharSequence wrapped as ICharSequence and is not converted to
			// a .NET string.
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// If the override calls base, the threshold check sends that call to the Java base
			// method nonvirtually, which ends the round trip.
			__this.SetPullLabel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setPullLabel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("setPullLabel", "(Ljava/lang/CharSequence;)V", "GetSetPullLabel_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetPullLabel (global::Java.Lang.ICharSequence p0)
		{
			if (id_setPullLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setPullLabel_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setPullLabel", "(Ljava/lang/CharSequence;)V");
			// ToLocalJniHandle gives a JNI local reference to the text, which this method owns
			// until it is deleted below.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setPullLabel_Ljava_lang_CharSequence_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPullLabel", "(Ljava/lang/CharSequence;)V"), new JValue (native_p0));
			// Freeing the local reference right after the call stops local references from piling
			// up when labels are set many times from managed code.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setPullLabel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		public void SetPullLabel (string p0)
		{
			// A non-null .NET string is wrapped in a temporary Java string, and null passes
			// through as null, so a null label reaches Java as null.
			global::Java.Lang.String jp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetPullLabel (jp0);
			// Disposing drops only the managed wrapper's reference at once instead of at garbage
			// collection. If Java stored the label, it holds its own reference.
			if (jp0 != null)
				jp0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// This is the connector for the two-argument setPullLabel. Its delegate takes four
		/// IntPtrs: the JNI environment, the Java object, the text and the mode.
		/// </summary>
		static Delegate GetSetPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler ()
		{
			if (cb_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == null)
				cb_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_);
			return cb_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
		}

		static void n_SetPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The unwrapping matches the one-argument callback, with a third lookup added for the
			// mode.
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Mode arrives as a Java object, not as an integer, so it is looked up as its managed
			// Mode wrapper.
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1 = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetPullLabel (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setPullLabel' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		[global::Android.Runtime.Register ("setPullLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", "GetSetPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler")]
		public virtual unsafe void SetPullLabel (global::Java.Lang.ICharSequence p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1)
		{
			if (id_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == IntPtr.Zero)
				id_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNIEnv.GetMethodID (class_ref, "setPullLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V");
			// Only the text needs a fresh local reference, because the mode is already a
			// Java-backed object whose handle goes straight into its JValue.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			// The arguments go in descriptor order: the CharSequence first, then the Mode object.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPullLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V"), new JValue (native_p0), new JValue (p1));
			// The text's local reference is released after both branches, whichever one ran.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setPullLabel' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		public void SetPullLabel (string p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1)
		{
			// Same wrapping and disposal as the one-argument string overload. The mode is passed
			// on unchanged.
			global::Java.Lang.String jp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetPullLabel (jp0, p1);
			if (jp0 != null)
				jp0.Dispose ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setPullToRefreshEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setPullToRefreshEnabled", "(Z)V", "")]
		public unsafe void SetPullToRefreshEnabled (bool p0)
		{
			// Not virtual and with no connector, so the call needs no threshold check and has no
			// callback pair.
			if (id_setPullToRefreshEnabled_Z == IntPtr.Zero)
				id_setPullToRefreshEnabled_Z = JNIEnv.GetMethodID (class_ref, "setPullToRefreshEnabled", "(Z)V");
			// The bool is sent as a JNI boolean, matching the Z in the (Z)V descriptor.
			JNIEnv.CallVoidMethod  (Handle, id_setPullToRefreshEnabled_Z, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setRefreshing' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setRefreshing", "()V", "")]
		public unsafe void SetRefreshing ()
		{
			// With the ()V descriptor, the call carries no JValues at all.
			if (id_setRefreshing == IntPtr.Zero)
				id_setRefreshing = JNIEnv.GetMethodID (class_ref, "setRefreshing", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_setRefreshing);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setRefreshingLabel. It follows the same lazy, cached pattern as the pull
		/// label handler.
		/// </summary>
		static Delegate GetSetRefreshingLabel_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setRefreshingLabel_Ljava_lang_CharSequence_ == null)
				cb_setRefreshingLabel_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRefreshingLabel_Ljava_lang_CharSequence_);
			return cb_setRefreshingLabel_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Java-to-managed entry for setRefreshingLabel on a subclass peer. It unwraps the object
		/// and text and forwards them to the virtual method.
		/// </summary>
		static void n_SetRefreshingLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRefreshingLabel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setRefreshingLabel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("setRefreshingLabel", "(Ljava/lang/CharSequence;)V", "GetSetRefreshingLabel_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetRefreshingLabel (global::Java.Lang.ICharSequence p0)
		{
			if (id_setRefreshingLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setRefreshingLabel_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setRefreshingLabel", "(Ljava/lang/CharSequence;)V");
			// The local reference made here has to survive until after the Java call and is
			// deleted right after it.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			// The same threshold choice keeps a C# override that calls base from looping back
			// through the Java peer.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setRefreshingLabel_Ljava_lang_CharSequence_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRefreshingLabel", "(Ljava/lang/CharSequence;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setRefreshingLabel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		public void SetRefreshingLabel (string p0)
		{
			// Null stays null, and a non-null string is wrapped, passed on and disposed once the
			// call returns.
			global::Java.Lang.String jp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetRefreshingLabel (jp0);
			if (jp0 != null)
				jp0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the two-argument setRefreshingLabel, with four pointer parameters.
		/// </summary>
		static Delegate GetSetRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler ()
		{
			if (cb_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == null)
				cb_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_);
			return cb_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
		}

		static void n_SetRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The mode wrapper is looked up from the caller's reference without taking ownership,
			// the same as the text.
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1 = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetRefreshingLabel (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setRefreshingLabel' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		[global::Android.Runtime.Register ("setRefreshingLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", "GetSetRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler")]
		public virtual unsafe void SetRefreshingLabel (global::Java.Lang.ICharSequence p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1)
		{
			if (id_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == IntPtr.Zero)
				id_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNIEnv.GetMethodID (class_ref, "setRefreshingLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V");
			// The mode needs no conversion, and only the text gets a temporary local reference.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRefreshingLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V"), new JValue (native_p0), new JValue (p1));
			// This release pairs with the ToLocalJniHandle call above, so both call paths free the
			// reference.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setRefreshingLabel' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		public void SetRefreshingLabel (string p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1)
		{
			// The mode passes through untouched, and only the text is wrapped and disposed.
			global::Java.Lang.String jp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetRefreshingLabel (jp0, p1);
			if (jp0 != null)
				jp0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setReleaseLabel, created once and cached in its own static field.
		/// </summary>
		static Delegate GetSetReleaseLabel_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setReleaseLabel_Ljava_lang_CharSequence_ == null)
				cb_setReleaseLabel_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReleaseLabel_Ljava_lang_CharSequence_);
			return cb_setReleaseLabel_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Routes a Java call to setReleaseLabel into the virtual C# method so that overrides run.
		/// </summary>
		static void n_SetReleaseLabel_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReleaseLabel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setReleaseLabel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("setReleaseLabel", "(Ljava/lang/CharSequence;)V", "GetSetReleaseLabel_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetReleaseLabel (global::Java.Lang.ICharSequence p0)
		{
			if (id_setReleaseLabel_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setReleaseLabel_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setReleaseLabel", "(Ljava/lang/CharSequence;)V");
			// The text becomes a local reference that lives only for the duration of the Java
			// call.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReleaseLabel_Ljava_lang_CharSequence_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReleaseLabel", "(Ljava/lang/CharSequence;)V"), new JValue (native_p0));
			// The reference is freed whether the virtual or the nonvirtual path was taken.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setReleaseLabel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		public void SetReleaseLabel (string p0)
		{
			// This string convenience overload has no Register attribute, because it is only a
			// managed shortcut to the ICharSequence form.
			global::Java.Lang.String jp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetReleaseLabel (jp0);
			if (jp0 != null)
				jp0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the two-argument setReleaseLabel, which takes the text and a mode.
		/// </summary>
		static Delegate GetSetReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler ()
		{
			if (cb_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == null)
				cb_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_);
			return cb_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
		}

		static void n_SetReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The mode reference belongs to the caller, so DoNotTransfer keeps this lookup from
			// releasing it.
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1 = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetReleaseLabel (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setReleaseLabel' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		[global::Android.Runtime.Register ("setReleaseLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V", "GetSetReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler")]
		public virtual unsafe void SetReleaseLabel (global::Java.Lang.ICharSequence p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1)
		{
			if (id_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == IntPtr.Zero)
				id_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNIEnv.GetMethodID (class_ref, "setReleaseLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V");
			// Only the text needs a local reference, while the mode's existing handle is passed
			// directly.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReleaseLabel", "(Ljava/lang/CharSequence;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;)V"), new JValue (native_p0), new JValue (p1));
			// This release ends the local reference's lifetime once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setReleaseLabel' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.Mode']]"
		public void SetReleaseLabel (string p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode p1)
		{
			// A null string is not wrapped, so the disposal guard below skips it.
			global::Java.Lang.String jp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetReleaseLabel (jp0, p1);
			if (jp0 != null)
				jp0.Dispose ();
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setScrollAnimationInterpolator. The cached delegate gives Java a fixed
		/// entry into the managed override.
		/// </summary>
		static Delegate GetSetScrollAnimationInterpolator_Landroid_view_animation_Interpolator_Handler ()
		{
			if (cb_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_ == null)
				cb_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScrollAnimationInterpolator_Landroid_view_animation_Interpolator_);
			return cb_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_;
		}

		static void n_SetScrollAnimationInterpolator_Landroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The interpolator is looked up as an IInterpolator wrapper, so the override sees the
			// same Java instance the Java caller passed.
			global::Android.Views.Animations.IInterpolator p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetScrollAnimationInterpolator (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='setScrollAnimationInterpolator' and count(parameter)=1 and parameter[1][@type='android.view.animation.Interpolator']]"
		[global::Android.Runtime.Register ("setScrollAnimationInterpolator", "(Landroid/view/animation/Interpolator;)V", "GetSetScrollAnimationInterpolator_Landroid_view_animation_Interpolator_Handler")]
		public virtual unsafe void SetScrollAnimationInterpolator (global::Android.Views.Animations.IInterpolator p0)
		{
			// Unlike the label setters, the interpolator is already Java-backed, so no local
			// reference is made or deleted here.
			if (id_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_ == IntPtr.Zero)
				id_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_ = JNIEnv.GetMethodID (class_ref, "setScrollAnimationInterpolator", "(Landroid/view/animation/Interpolator;)V");
			// The threshold check protects a C# override of this setter the same way it does for
			// the label setters.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScrollAnimationInterpolator", "(Landroid/view/animation/Interpolator;)V"), new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='smoothScrollTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("smoothScrollTo", "(I)V", "")]
		protected unsafe void SmoothScrollTo (int p0)
		{
			// Protected and not virtual, so it is callable only from subclasses and always uses
			// the plain Java call.
			if (id_smoothScrollTo_I == IntPtr.Zero)
				id_smoothScrollTo_I = JNIEnv.GetMethodID (class_ref, "smoothScrollTo", "(I)V");
			// The int target is passed as a JNI int, matching the (I)V descriptor.
			JNIEnv.CallVoidMethod  (Handle, id_smoothScrollTo_I, new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='smoothScrollTo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.dranerel.pulltorefresh.library.PullToRefreshBase.OnSmoothScrollFinishedListener']]"
		[global::Android.Runtime.Register ("smoothScrollTo", "(ILcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener;)V", "")]
		protected unsafe void SmoothScrollTo (int p0, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnSmoothScrollFinishedListener p1)
		{
			// The descriptor lists the int before the listener, so the two JValues must follow
			// that order.
			if (id_smoothScrollTo_ILcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_ == IntPtr.Zero)
				id_smoothScrollTo_ILcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_ = JNIEnv.GetMethodID (class_ref, "smoothScrollTo", "(ILcom/dranerel/pulltorefresh/library/PullToRefreshBase$OnSmoothScrollFinishedListener;)V");
			// The listener goes in as its Java handle. Any callback it receives comes from the
			// Java side.
			JNIEnv.CallVoidMethod  (Handle, id_smoothScrollTo_ILcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_, new JValue (p0), new JValue (p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/method[@name='smoothScrollToLonger' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("smoothScrollToLonger", "(I)V", "")]
		protected unsafe void SmoothScrollToLonger (int p0)
		{
			// Has its own cached method ID, separate from SmoothScrollTo, even though it takes the
			// same single int.
			if (id_smoothScrollToLonger_I == IntPtr.Zero)
				id_smoothScrollToLonger_I = JNIEnv.GetMethodID (class_ref, "smoothScrollToLonger", "(I)V");
			JNIEnv.CallVoidMethod  (Handle, id_smoothScrollToLonger_I, new JValue (p0));
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for updateUIForMode. Its delegate takes only the environment and object
		/// pointers, because the Java method has no parameters.
		/// </summary>
		static Delegate GetUpdateUIForModeHandler ()
		{
			// Created lazily once, like the other connectors, and kept static so that native code
			// can keep calling it.
			if (cb_updateUIForMode == null)
				cb_updateUIForMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateUIForMode);
			return cb_updateUIForMode;
		}
#pragma warning restore 0169

	}
}

/*
 * Connects a Java pull-to-refresh layout and its nested types to managed code through JNI.
 * n_UpdateUIForMode carries a Java call into the managed virtual UpdateUIForMode, and
 * UpdateUIForMode calls back into Java, either virtually or non-virtually depending on the runtime
 * type. AnimationStyle and Mode wrap Java enum classes: each constant accessor, valueOf and values
 * looks up a JNI field or method ID on first use, caches it in a static, then works through the
 * enum's class reference. For the last-item-visible listener, an invoker wraps a Java listener for
 * managed callers, and an implementor lets a managed EventHandler receive the Java callback. The
 * pull-event invoker uses the same handle and class-reference pattern.
 */
using System;
using Android.Runtime;

namespace Com.Dranerel.Pulltorefresh.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']"
	public abstract partial class PullToRefreshBase : global::Android.Widget.LinearLayout, global::Com.Dranerel.Pulltorefresh.Library.IPullToRefresh {

		/// <summary>
		/// Receives a JNI call. It resolves the Java this-pointer to its managed PullToRefreshBase
		/// peer with DoNotTransfer, so the JNI caller keeps ownership of native__this. It then
		/// calls UpdateUIForMode virtually, so a managed override runs.
		/// </summary>
		static void n_UpdateUIForMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateUIForMode ();
		}
		
		/// <summary>
		/// Calls the Java updateUIForMode. When the object is exactly the bound type, it makes a
		/// normal virtual Java call. When the object is a managed subclass, it makes a non-virtual
		/// call against ThresholdClass, which runs the Java base body instead of the subclass's
		/// Java override. That override would route back into the managed override and recurse when
		/// the managed override calls base.
		/// </summary>
		[global::Android.Runtime.Register ("updateUIForMode", "()V", "GetUpdateUIForModeHandler")]
		protected virtual unsafe void UpdateUIForMode ()
		{
			if (id_updateUIForMode == IntPtr.Zero)
				id_updateUIForMode = JNIEnv.GetMethodID (class_ref, "updateUIForMode", "()V");
			// Example: for a managed subclass of PullToRefreshBase, GetType() returns the
			// subclass, which differs from ThresholdType, so the else branch is taken.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_updateUIForMode);
			} else {
				// In this branch the method ID is looked up on every call against ThresholdClass.
				// Only the virtual branch's ID is cached, in id_updateUIForMode.
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateUIForMode", "()V"));
			}
		}
		
		/// <summary>
		/// Managed peer of a Java enum nested in PullToRefreshBase. DoNotGenerateAcw means no Java
		/// callable wrapper is produced for it; the Java class is used as it is.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle", DoNotGenerateAcw=true)]
		public sealed class AnimationStyle : global::Java.Lang.Enum {
			/// <summary>
			/// JNI field IDs for the two constants, filled lazily by the Flip and Rotate accessors;
			/// zero means not yet looked up.
			/// </summary>
			static IntPtr FLIP_jfieldId;
			static IntPtr ROTATE_jfieldId;
			/// <summary>
			/// Passed by reference to JNIEnv.FindClass so the class lookup result is kept between
			/// uses of class_ref.
			/// </summary>
			internal static IntPtr java_class_handle;
			
			/// <summary>
			/// Hides the outer class_ref, so every ID in this nested type is resolved against the
			/// enum class rather than against PullToRefreshBase.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle", ref java_class_handle);
				}
			}
			
			/// <summary>
			/// Wraps an existing Java reference; transfer tells the base how to treat ownership of
			/// javaReference. The accessors below create instances through GetObject.
			/// </summary>
			internal AnimationStyle (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}
			
			/// <summary>
			/// Used by the base object machinery to choose virtual or non-virtual dispatch. Because
			/// the class is sealed, GetType() always equals ThresholdType here.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AnimationStyle); }
			}
			
			/// <summary>
			/// Reads the Java static FLIP constant. The field ID is looked up once. Each get then
			/// fetches a new local reference and passes it to GetObject with TransferLocalRef,
			/// which takes ownership of it, so there is no DeleteLocalRef here.
			/// </summary>
			[global::Android.Runtime.Register ("FLIP")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle Flip {
				get {
					if (FLIP_jfieldId == IntPtr.Zero)
						FLIP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLIP", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FLIP_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Converts value to a local JNI handle, writes the static field, and deletes the
				// local reference right away; the Java field keeps its own reference to the
				// object.
				set {
					if (FLIP_jfieldId == IntPtr.Zero)
						FLIP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLIP", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FLIP_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Same pattern as Flip, for the ROTATE constant with its own cached field ID.
			/// </summary>
			[global::Android.Runtime.Register ("ROTATE")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle Rotate {
				get {
					if (ROTATE_jfieldId == IntPtr.Zero)
						ROTATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ROTATE_jfieldId == IntPtr.Zero)
						ROTATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ROTATE_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
			
			/// <summary>
			/// Method ID cache for valueOf on this enum class only; Mode keeps its own separate
			/// slot.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Maps a Java constant name to its constant. p0 becomes a Java string local reference,
			/// Java valueOf returns the matching constant, and the string reference is freed after
			/// the call. Example: ValueOf("ROTATE") wraps the same Java object that the Rotate
			/// property reads.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;", "")]
			public static unsafe global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle __ret = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}
			
			/// <summary>
			/// Method ID cache for values, filled on the first Values call.
			/// </summary>
			static IntPtr id_values;
			/// <summary>
			/// Returns the constants in Java declaration order. GetArray turns the returned Java
			/// array into a managed AnimationStyle array, and TransferLocalRef hands it ownership
			/// of the array's local reference.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;", "")]
			public static unsafe global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$AnimationStyle;");
				return (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.AnimationStyle));
			}
		}
		
		/// <summary>
		/// Managed peer of the Java Mode enum. It uses the same lazy class-reference and field-ID
		/// caching as AnimationStyle and adds two instance methods.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$Mode", DoNotGenerateAcw=true)]
		public sealed class Mode : global::Java.Lang.Enum {
			/// <summary>
			/// Seven cached JNI field IDs, one for each static constant property below; each stays
			/// zero until its property is first used.
			/// </summary>
			static IntPtr BOTH_jfieldId;
			static IntPtr DISABLED_jfieldId;
			static IntPtr MANUAL_REFRESH_ONLY_jfieldId;
			static IntPtr PULL_DOWN_TO_REFRESH_jfieldId;
			static IntPtr PULL_FROM_END_jfieldId;
			static IntPtr PULL_FROM_START_jfieldId;
			static IntPtr PULL_UP_TO_REFRESH_jfieldId;
			/// <summary>
			/// FindClass cache slot for the Mode class, separate from the one in AnimationStyle.
			/// </summary>
			internal static IntPtr java_class_handle;
			
			/// <summary>
			/// Hides the outer class_ref, so Mode's IDs are resolved against the Mode class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$Mode", ref java_class_handle);
				}
			}
			
			internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}
			
			/// <summary>
			/// Mode is sealed, so GetType() always equals ThresholdType and calls through the base
			/// stay virtual.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Mode); }
			}
			
			/// <summary>
			/// Shared across all constants because the method ID belongs to the class, not to any
			/// one constant.
			/// </summary>
			static IntPtr id_showFooterLoadingLayout;
			/// <summary>
			/// Unlike the static members, this calls through the constant's own Handle. Which modes
			/// show a footer is decided by the Java method.
			/// </summary>
			[global::Android.Runtime.Register ("showFooterLoadingLayout", "()Z", "")]
			public unsafe bool ShowFooterLoadingLayout ()
			{
				if (id_showFooterLoadingLayout == IntPtr.Zero)
					id_showFooterLoadingLayout = JNIEnv.GetMethodID (class_ref, "showFooterLoadingLayout", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_showFooterLoadingLayout);
			}
			
			/// <summary>
			/// Method ID for the header query, cached on first call like the footer one.
			/// </summary>
			static IntPtr id_showHeaderLoadingLayout;
			/// <summary>
			/// Asks the Java constant whether a header loading layout is shown; the rule lives on
			/// the Java side.
			/// </summary>
			[global::Android.Runtime.Register ("showHeaderLoadingLayout", "()Z", "")]
			public unsafe bool ShowHeaderLoadingLayout ()
			{
				if (id_showHeaderLoadingLayout == IntPtr.Zero)
					id_showHeaderLoadingLayout = JNIEnv.GetMethodID (class_ref, "showHeaderLoadingLayout", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_showHeaderLoadingLayout);
			}
			
			/// <summary>
			/// Reads or writes the Java static BOTH field, with the same ownership handling as
			/// AnimationStyle.Flip.
			/// </summary>
			[global::Android.Runtime.Register ("BOTH")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode Both {
				get {
					if (BOTH_jfieldId == IntPtr.Zero)
						BOTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (BOTH_jfieldId == IntPtr.Zero)
						BOTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, BOTH_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Accessor for the DISABLED constant; its field ID is cached in DISABLED_jfieldId on
			/// first use.
			/// </summary>
			[global::Android.Runtime.Register ("DISABLED")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode Disabled {
				get {
					if (DISABLED_jfieldId == IntPtr.Zero)
						DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISABLED", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISABLED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (DISABLED_jfieldId == IntPtr.Zero)
						DISABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISABLED", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, DISABLED_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Accessor for MANUAL_REFRESH_ONLY, with the same lazy field-ID lookup as the other
			/// constants.
			/// </summary>
			[global::Android.Runtime.Register ("MANUAL_REFRESH_ONLY")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode ManualRefreshOnly {
				get {
					if (MANUAL_REFRESH_ONLY_jfieldId == IntPtr.Zero)
						MANUAL_REFRESH_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MANUAL_REFRESH_ONLY", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MANUAL_REFRESH_ONLY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (MANUAL_REFRESH_ONLY_jfieldId == IntPtr.Zero)
						MANUAL_REFRESH_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MANUAL_REFRESH_ONLY", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, MANUAL_REFRESH_ONLY_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// PullDownToRefresh and PullFromStart read different Java fields. Whether they hold
			/// the same object is decided by the Java class, not here.
			/// </summary>
			[global::Android.Runtime.Register ("PULL_DOWN_TO_REFRESH")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode PullDownToRefresh {
				get {
					if (PULL_DOWN_TO_REFRESH_jfieldId == IntPtr.Zero)
						PULL_DOWN_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_DOWN_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PULL_DOWN_TO_REFRESH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (PULL_DOWN_TO_REFRESH_jfieldId == IntPtr.Zero)
						PULL_DOWN_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_DOWN_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, PULL_DOWN_TO_REFRESH_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Accessor for PULL_FROM_END; the get returns a wrapper that owns a new local
			/// reference each time.
			/// </summary>
			[global::Android.Runtime.Register ("PULL_FROM_END")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode PullFromEnd {
				get {
					if (PULL_FROM_END_jfieldId == IntPtr.Zero)
						PULL_FROM_END_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_FROM_END", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PULL_FROM_END_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (PULL_FROM_END_jfieldId == IntPtr.Zero)
						PULL_FROM_END_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_FROM_END", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, PULL_FROM_END_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Accessor for PULL_FROM_START, cached in its own field-ID slot.
			/// </summary>
			[global::Android.Runtime.Register ("PULL_FROM_START")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode PullFromStart {
				get {
					if (PULL_FROM_START_jfieldId == IntPtr.Zero)
						PULL_FROM_START_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_FROM_START", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PULL_FROM_START_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (PULL_FROM_START_jfieldId == IntPtr.Zero)
						PULL_FROM_START_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_FROM_START", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, PULL_FROM_START_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}

			/// <summary>
			/// Accessor for PULL_UP_TO_REFRESH. As with PullDownToRefresh, any aliasing with
			/// another constant comes from the Java field values.
			/// </summary>
			[global::Android.Runtime.Register ("PULL_UP_TO_REFRESH")]
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode PullUpToRefresh {
				get {
					if (PULL_UP_TO_REFRESH_jfieldId == IntPtr.Zero)
						PULL_UP_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_UP_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PULL_UP_TO_REFRESH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (PULL_UP_TO_REFRESH_jfieldId == IntPtr.Zero)
						PULL_UP_TO_REFRESH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PULL_UP_TO_REFRESH", "Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, PULL_UP_TO_REFRESH_jfieldId, local_value);
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
			
			/// <summary>
			/// Separate from AnimationStyle's slot of the same name, because a method ID from one
			/// enum class must be used only with that class's class_ref.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Example: ValueOf("BOTH") passes the Java string "BOTH" to Mode.valueOf and wraps the
			/// returned constant, the same Java object the Both property reads.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;", "")]
			public static unsafe global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode __ret = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}
			
			/// <summary>
			/// Method ID cache for Mode.values, filled on first use.
			/// </summary>
			static IntPtr id_values;
			/// <summary>
			/// Returns every Mode constant in Java declaration order as a managed array; the Java
			/// array's local reference is handed over with TransferLocalRef.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;", "")]
			public static unsafe global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
				return (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Mode));
			}
		}
		
		/// <summary>
		/// Wraps a Java object that implements OnLastItemVisibleListener so managed code can call
		/// it through the managed interface. Validate runs inside the base constructor call, so a
		/// handle of the wrong Java type is rejected before the peer is built.
		/// </summary>
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnLastItemVisibleListener", DoNotGenerateAcw=true)]
		internal class IOnLastItemVisibleListenerInvoker : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnLastItemVisibleListener {
			
			/// <summary>
			/// Global reference to the wrapped object's actual Java class. It is taken in the
			/// constructor, released in Dispose, and used to resolve method IDs.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// Resolves handle to a managed peer for the interface; transfer states whether the
			/// caller's reference is handed over.
			/// </summary>
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnLastItemVisibleListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnLastItemVisibleListener> (handle, transfer);
			}
			
			/// <summary>
			/// Throws InvalidCastException naming the actual Java class when the handle does not
			/// implement the listener interface. Otherwise it returns the handle unchanged so it
			/// can go straight to the base constructor. java_class_ref is a static initializer, so
			/// it is set before this runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dranerel.pulltorefresh.library.PullToRefreshBase.OnLastItemVisibleListener"));
				return handle;
			}
			
			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose does not
			/// delete it again. It then lets the base release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// GetObjectClass returns a local reference. It is promoted to a global one so it stays
			/// valid after this JNI frame ends, and the local reference is deleted at once.
			/// </summary>
			public IOnLastItemVisibleListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Threshold is the wrapped object's real class, so calls made through the base
			/// dispatch to the Java implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}
			
			protected override System.Type ThresholdType {
				get { return typeof (IOnLastItemVisibleListenerInvoker); }
			}
			
			/// <summary>
			/// Class reference for the listener interface, looked up once when the type's statics
			/// initialize; only Validate uses it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnLastItemVisibleListener");
			
			/// <summary>
			/// Per-instance, not static, because it is resolved against this instance's class_ref,
			/// which can differ between wrapped objects.
			/// </summary>
			IntPtr id_onLastItemVisible;
			/// <summary>
			/// Delegate cache for the Java-to-managed direction of onLastItemVisible.
			/// </summary>
			static Delegate cb_onLastItemVisible;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on the first request by wrapping n_OnLastItemVisible with
			/// JNINativeWrapper, then returns that same delegate on every later request.
			/// </summary>
			static Delegate GetOnLastItemVisibleHandler ()
			{
				if (cb_onLastItemVisible == null)
					cb_onLastItemVisible = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLastItemVisible);
				return cb_onLastItemVisible;
			}
			
			/// <summary>
			/// Finds the managed listener behind the Java this-pointer without taking ownership and
			/// forwards the call to it.
			/// </summary>
			static void n_OnLastItemVisible (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnLastItemVisibleListener __this = global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnLastItemVisibleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnLastItemVisible ();
			}
#pragma warning restore 0169
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dranerel.pulltorefresh.library']/class[@name='PullToRefreshBase']/interface[@name='OnLastItemVisibleListener']/method[@name='onLastItemVisible' and count(parameter)=0]"
			public void OnLastItemVisible ()
			{
				// On first call, looks up onLastItemVisible on the wrapped object's class, then
				// calls it virtually on that object.
				if (id_onLastItemVisible == IntPtr.Zero)
					id_onLastItemVisible = JNIEnv.GetMethodID (class_ref, "onLastItemVisible", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onLastItemVisible);
			}
			
		}
		
		/// <summary>
		/// Java-visible object whose onLastItemVisible is carried out in managed code. It lets a
		/// managed EventHandler receive the Java callback, with sender reported as the source.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnLastItemVisibleListenerImplementor")]
		internal sealed class IOnLastItemVisibleListenerImplementor : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnLastItemVisibleListener {
			/// <summary>
			/// Passed as the first argument to Handler on every callback.
			/// </summary>
			object sender;
			
			/// <summary>
			/// StartCreateInstance creates the Java object and returns a local reference that the
			/// base takes over. FinishCreateInstance completes construction with the "()V"
			/// constructor once the managed peer exists.
			/// </summary>
			public IOnLastItemVisibleListenerImplementor (object sender) : 
					base (JNIEnv.StartCreateInstance ("mono/com/dranerel/pulltorefresh/library/PullToRefreshBase_OnLastItemVisibleListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// Null means nothing is subscribed; both OnLastItemVisible and __IsEmpty check for
			/// that.
			/// </summary>
			public EventHandler Handler;
			public void OnLastItemVisible ()
			{
				// Copied to a local first, so a change to Handler between the null check and the
				// call cannot leave a null delegate being invoked. Each call passes a new empty
				// EventArgs.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			
			/// <summary>
			/// True when Handler is null, meaning the implementor has nothing left to call; value
			/// must not be null.
			/// </summary>
			internal static bool __IsEmpty (IOnLastItemVisibleListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshBase$OnPullEventListener", DoNotGenerateAcw=true)]
		internal partial class IOnPullEventListenerInvoker : global::Java.Lang.Object, global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnPullEventListener {
			
			/// <summary>
			/// Global reference to the wrapped pull-event listener's real Java class, owned by this
			/// instance until Dispose.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// Resolves handle to a managed IOnPullEventListener peer; transfer controls ownership
			/// of the caller's reference.
			/// </summary>
			public static global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnPullEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.IOnPullEventListener> (handle, transfer);
			}
			
			/// <summary>
			/// Rejects a handle that does not implement the Java pull-event listener interface by
			/// throwing InvalidCastException; otherwise it returns the handle for the base
			/// constructor.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dranerel.pulltorefresh.library.PullToRefreshBase.OnPullEventListener"));
				return handle;
			}
			
			/// <summary>
			/// Same release order as the other invoker: the class reference is deleted and zeroed
			/// first, then the base Dispose runs.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// Validates the handle, then promotes the object's class from a local to a global
			/// reference and deletes the local.
			/// </summary>
			public IOnPullEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// The object's own class, so base dispatch reaches the Java listener implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}
			
			protected override System.Type ThresholdType {
				get { return typeof (IOnPullEventListenerInvoker); }
			}

			/// <summary>
			/// Per-instance ID for onPullEvent, whose Java signature takes the view, a State and a
			/// Mode, each as an object.
			/// </summary>
			IntPtr id_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
			static Delegate cb_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the callback delegate on first request and caches it. It takes five raw
			/// pointers: the JNI environment, the Java this, and one handle for each of the three
			/// object arguments.
			/// </summary>
			static Delegate GetOnPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Handler ()
			{
				if (cb_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ == null)
					cb_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_);
				return cb_onPullEvent_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_State_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
			}
#pragma warning restore 0169
		}
		
	}
}

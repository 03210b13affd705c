/*
 * Lets managed code drive a Java wheel-picker view through JNI. Each property and method looks up
 * a Java method ID once, caches it in a static field, and then calls the Java method. The call is
 * virtual when the object is exactly WheelView and non-virtual when a managed subclass is the
 * runtime type. The reverse path runs through static n_ methods, whose delegates the Get...Handler
 * connectors named in each Register attribute build lazily; Java invokes them, they resolve the
 * managed peer and call the virtual managed member, so subclass overrides are reached from Java.
 * The C# events at the end are layered on the Add/Remove listener methods, with one listener
 * implementor per listener kind.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Util;
using Android.Content;
using Android.Views.Animations;
using Java.Interop;
using Fenverel.Wheel.Widget.Adapters;

namespace Fenverel.Wheel.Widget
{
	/// <summary>
	/// DoNotGenerateAcw = true tells the Android build not to emit a Java wrapper class for this
	/// type. The Java class named here is expected to exist already, and every method lookup below
	/// resolves against it.
	/// </summary>
	[Register ("fenverel/wheel/widget/WheelView", DoNotGenerateAcw = true)]
	public class WheelView : View
	{
		/// <summary>
		/// Cached JNI class reference, filled in by JNIEnv.FindClass through the ref argument in
		/// class_ref. It stays zero until that property is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Method IDs for the three Java constructors. They are looked up only on the exact-type
		/// construction path and reused for every later WheelView created that way.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_;
		/// <summary>
		/// Each cb_ field holds the delegate that a connector method hands to the runtime when
		/// Java-side overrides are wired up. Keeping it in a static field means it is built once
		/// and stays referenced while native code may call through it.
		/// </summary>
		static Delegate cb_getCurrentItem;
		static Delegate cb_setCurrentItem_I;
		/// <summary>
		/// Each id_ field caches a JNI method ID resolved against class_ref on first use. A zero
		/// value means the lookup has not happened yet, and every member checks for that before
		/// calling.
		/// </summary>
		static IntPtr id_getCurrentItem;
		static IntPtr id_setCurrentItem_I;
		static Delegate cb_isCyclic;
		static Delegate cb_setCyclic_Z;
		static IntPtr id_isCyclic;
		static IntPtr id_setCyclic_Z;
		static Delegate cb_getViewAdapter;
		static Delegate cb_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_;
		static IntPtr id_getViewAdapter;
		static IntPtr id_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_;
		static Delegate cb_getVisibleItems;
		static Delegate cb_setVisibleItems_I;
		static IntPtr id_getVisibleItems;
		static IntPtr id_setVisibleItems_I;
		static Delegate cb_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_;
		static IntPtr id_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_;
		static Delegate cb_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_;
		static IntPtr id_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_;
		static Delegate cb_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_;
		static IntPtr id_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_;
		static Delegate cb_invalidateWheel_Z;
		static IntPtr id_invalidateWheel_Z;
		static Delegate cb_notifyChangingListeners_II;
		static IntPtr id_notifyChangingListeners_II;
		static Delegate cb_notifyClickListenersAboutClick_I;
		static IntPtr id_notifyClickListenersAboutClick_I;
		static Delegate cb_notifyScrollingListenersAboutEnd;
		static IntPtr id_notifyScrollingListenersAboutEnd;
		static Delegate cb_notifyScrollingListenersAboutStart;
		static IntPtr id_notifyScrollingListenersAboutStart;
		static Delegate cb_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_;
		static IntPtr id_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_;
		static Delegate cb_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_;
		static IntPtr id_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_;
		static Delegate cb_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_;
		static IntPtr id_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_;
		static Delegate cb_scroll_II;
		static IntPtr id_scroll_II;
		static Delegate cb_setCurrentItem_IZ;
		static IntPtr id_setCurrentItem_IZ;
		static Delegate cb_setInterpolator_Landroid_view_animation_Interpolator_;
		static IntPtr id_setInterpolator_Landroid_view_animation_Interpolator_;
		static Delegate cb_stopScrolling;
		static IntPtr id_stopScrolling;
		/// <summary>
		/// Weak references to the listener implementor objects behind the Changing, Clicking and
		/// scrolling events; EventHelper reads and replaces them by ref. The scrolling reference is
		/// shared by both ScrollingStarted and ScrollingFinished.
		/// </summary>
		WeakReference weak_implementor_AddChangingListener;
		WeakReference weak_implementor_AddClickingListener;
		WeakReference weak_implementor_AddScrollingListener;

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. It only records the
		/// handle and the ownership rule given in transfer and creates no new Java instance.
		/// </summary>
		protected WheelView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java view from a context and an attribute set, the form Android uses when
		/// inflating a view from a layout. The other two public constructors follow the same three
		/// steps with different Java signatures.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public WheelView (Context p0, IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, for example
			// when Java constructed the view and the runtime is activating its managed side. In
			// that case a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java class to instantiate is the subclass's own
			// counterpart. It is found from GetType() and its constructor by signature string, not
			// through the cached ID, which belongs to the base Java class.
			if (GetType () != typeof (WheelView)) {
				// StartCreateInstance only allocates the Java object, and the local reference is
				// handed to this peer. FinishCreateInstance then runs the constructor, so Handle
				// is already set if that constructor calls back into managed code.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Exact WheelView: resolve the constructor once against class_ref and reuse the ID for
			// later instances.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// Same allocate-then-construct split as the subclass path, but with the cached ID, so
			// no per-call signature lookup is needed.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Three-argument form with an int after the attribute set; the int is passed through to
		/// Java unchanged. The steps match the two-argument constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public WheelView (Context p0, IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses instantiate their own Java counterpart, found by signature string.
			if (GetType () != typeof (WheelView)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			// Separate cache slot, because the (Context, AttributeSet, int) signature is a
			// different Java constructor with its own method ID.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Context-only form for creating the view in code. It follows the same path as the other
		/// public constructors.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public WheelView (Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Subclass path: the Java counterpart of the runtime type is allocated, then
			// constructed.
			if (GetType () != typeof (WheelView)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// Its own cache slot, since each Java constructor signature has a distinct method ID.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Resolves the Java class on first read and stores it in java_class_handle, so later reads
		/// reuse the stored reference. Every method ID in this class is looked up against the class
		/// returned here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fenverel/wheel/widget/WheelView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each member compares GetType() with ThresholdType to choose between a virtual and a
		/// non-virtual Java call. ThresholdClass supplies the class used in the non-virtual case.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (WheelView); }
		}

		#region CurrentItem
		/// <summary>
		/// Connector named in the getter's Register attribute. The runtime asks for it when a
		/// managed subclass overrides CurrentItem, and it builds the wrapped delegate to
		/// n_GetCurrentItem only on the first request.
		/// </summary>
		static Delegate GetGetCurrentItemHandler ()
		{
			if (cb_getCurrentItem == null)
				cb_getCurrentItem = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetCurrentItem));
			return cb_getCurrentItem;
		}

		/// <summary>
		/// Entry point for Java calls on an overriding subclass. It finds the managed peer without
		/// taking ownership of the this reference, which belongs to the JNI call, and reads the
		/// virtual property so the override is what runs.
		/// </summary>
		static int n_GetCurrentItem (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentItem;
		}

		static Delegate GetSetCurrentItem_IHandler ()
		{
			if (cb_setCurrentItem_I == null)
				cb_setCurrentItem_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetCurrentItem_I));
			return cb_setCurrentItem_I;
		}

		static void n_SetCurrentItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CurrentItem = p0;
		}

		/// <summary>
		/// Index of the selected item, read and written through Java getCurrentItem and
		/// setCurrentItem. This setter passes one int and maps to the (I)V method, not to
		/// SetCurrentItem(int, bool).
		/// </summary>
		public virtual int CurrentItem {
			[Register ("getCurrentItem", "()I", "GetGetCurrentItemHandler")]
			get {
				if (id_getCurrentItem == IntPtr.Zero)
					id_getCurrentItem = JNIEnv.GetMethodID (class_ref, "getCurrentItem", "()I");
				// For the exact type, a virtual Java call is correct. For a managed subclass, a
				// virtual call would reach the subclass's Java override, which calls back into the
				// managed override; if that override calls base, the calls would loop without end,
				// so the non-virtual call pins the base Java implementation.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCurrentItem);
				// This branch resolves the method ID against ThresholdClass on every call instead
				// of reusing the cached id_getCurrentItem.
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentItem", "()I"));
			}
			[Register ("setCurrentItem", "(I)V", "GetSetCurrentItem_IHandler")]
			set {
				if (id_setCurrentItem_I == IntPtr.Zero)
					id_setCurrentItem_I = JNIEnv.GetMethodID (class_ref, "setCurrentItem", "(I)V");
				// Same virtual or non-virtual choice as the getter, for the same re-entry reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCurrentItem_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentItem", "(I)V"), new JValue (value));
			}
		}
		#endregion

		#region Cyclic
		/// <summary>
		/// Connector for isCyclic overrides; it wraps n_IsCyclic once and returns the stored
		/// delegate afterwards.
		/// </summary>
		static Delegate GetIsCyclicHandler ()
		{
			if (cb_isCyclic == null)
				cb_isCyclic = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsCyclic));
			return cb_isCyclic;
		}

		/// <summary>
		/// Java-to-managed entry that returns the virtual Cyclic value of the resolved peer.
		/// </summary>
		static bool n_IsCyclic (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Cyclic;
		}

		/// <summary>
		/// Connector for setCyclic overrides, built lazily like the getter's.
		/// </summary>
		static Delegate GetSetCyclic_ZHandler ()
		{
			if (cb_setCyclic_Z == null)
				cb_setCyclic_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetCyclic_Z));
			return cb_setCyclic_Z;
		}

		/// <summary>
		/// The boolean from Java goes straight into the virtual setter, so an override decides what
		/// happens.
		/// </summary>
		static void n_SetCyclic_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cyclic = p0;
		}

		/// <summary>
		/// Mirrors Java isCyclic and setCyclic; the flag crosses JNI as a Java boolean in both
		/// directions.
		/// </summary>
		public virtual bool Cyclic {
			[Register ("isCyclic", "()Z", "GetIsCyclicHandler")]
			get {
				if (id_isCyclic == IntPtr.Zero)
					id_isCyclic = JNIEnv.GetMethodID (class_ref, "isCyclic", "()Z");
				// Virtual call only for the exact type, to avoid re-entering a managed override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCyclic);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCyclic", "()Z"));
			}
			[Register ("setCyclic", "(Z)V", "GetSetCyclic_ZHandler")]
			set {
				if (id_setCyclic_Z == IntPtr.Zero)
					id_setCyclic_Z = JNIEnv.GetMethodID (class_ref, "setCyclic", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCyclic_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCyclic", "(Z)V"), new JValue (value));
			}
		}
		#endregion

		#region ViewAdapter
		/// <summary>
		/// Connector for getViewAdapter overrides.
		/// </summary>
		static Delegate GetGetViewAdapterHandler ()
		{
			if (cb_getViewAdapter == null)
				cb_getViewAdapter = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetViewAdapter));
			return cb_getViewAdapter;
		}

		/// <summary>
		/// Returns the adapter to Java as a new local reference. A null managed adapter becomes a
		/// null Java reference.
		/// </summary>
		static IntPtr n_GetViewAdapter (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ViewAdapter);
		}

		static Delegate GetSetViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_Handler ()
		{
			if (cb_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_ == null)
				cb_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_));
			return cb_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_;
		}

		/// <summary>
		/// Wraps the Java adapter argument without taking ownership of the reference, then goes
		/// through the virtual setter.
		/// </summary>
		static void n_SetViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IWheelViewAdapter adapter = Java.Lang.Object.GetObject<IWheelViewAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ViewAdapter = adapter;
		}

		/// <summary>
		/// The adapter is held on the Java side, so each get wraps whatever Java currently returns
		/// rather than reading a managed field.
		/// </summary>
		public virtual IWheelViewAdapter ViewAdapter {
			[Register ("getViewAdapter", "()Lkankan/wheel/widget/adapters/WheelViewAdapter;", "GetGetViewAdapterHandler")]
			get {
				if (id_getViewAdapter == IntPtr.Zero)
					id_getViewAdapter = JNIEnv.GetMethodID (class_ref, "getViewAdapter", "()Lkankan/wheel/widget/adapters/WheelViewAdapter;");
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<IWheelViewAdapter> (JNIEnv.CallObjectMethod (Handle, id_getViewAdapter), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<IWheelViewAdapter> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getViewAdapter", "()Lkankan/wheel/widget/adapters/WheelViewAdapter;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setViewAdapter", "(Lkankan/wheel/widget/adapters/WheelViewAdapter;)V", "GetSetViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_Handler")]
			set {
				if (id_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_ == IntPtr.Zero)
					id_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_ = JNIEnv.GetMethodID (class_ref, "setViewAdapter", "(Lkankan/wheel/widget/adapters/WheelViewAdapter;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setViewAdapter_Lkankan_wheel_widget_adapters_WheelViewAdapter_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setViewAdapter", "(Lkankan/wheel/widget/adapters/WheelViewAdapter;)V"), new JValue (value));
			}
		}
		#endregion

		#region VisibleItems
		/// <summary>
		/// Connector for getVisibleItems overrides.
		/// </summary>
		static Delegate GetGetVisibleItemsHandler ()
		{
			if (cb_getVisibleItems == null)
				cb_getVisibleItems = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetVisibleItems));
			return cb_getVisibleItems;
		}

		/// <summary>
		/// Returns the virtual VisibleItems, so an override answers Java's call.
		/// </summary>
		static int n_GetVisibleItems (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VisibleItems;
		}

		static Delegate GetSetVisibleItems_IHandler ()
		{
			if (cb_setVisibleItems_I == null)
				cb_setVisibleItems_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetVisibleItems_I));
			return cb_setVisibleItems_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual setter unchanged.
		/// </summary>
		static void n_SetVisibleItems_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VisibleItems = p0;
		}

		/// <summary>
		/// Number of items the Java view shows. This layer passes the int through with no range
		/// check.
		/// </summary>
		public virtual int VisibleItems {
			[Register ("getVisibleItems", "()I", "GetGetVisibleItemsHandler")]
			get {
				if (id_getVisibleItems == IntPtr.Zero)
					id_getVisibleItems = JNIEnv.GetMethodID (class_ref, "getVisibleItems", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getVisibleItems);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisibleItems", "()I"));
			}
			[Register ("setVisibleItems", "(I)V", "GetSetVisibleItems_IHandler")]
			set {
				if (id_setVisibleItems_I == IntPtr.Zero)
					id_setVisibleItems_I = JNIEnv.GetMethodID (class_ref, "setVisibleItems", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVisibleItems_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisibleItems", "(I)V"), new JValue (value));
			}
		}
		#endregion

		#region AddChangingListener
		/// <summary>
		/// Connector for addChangingListener overrides.
		/// </summary>
		static Delegate GetAddChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_Handler ()
		{
			if (cb_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ == null)
				cb_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_AddChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_));
			return cb_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_;
		}

		/// <summary>
		/// Wraps the Java listener argument without taking ownership and calls the virtual
		/// AddChangingListener, so an override sees listeners that Java code adds.
		/// </summary>
		static void n_AddChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnWheelChangedListener listener = Java.Lang.Object.GetObject<IOnWheelChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddChangingListener (listener);
		}

		/// <summary>
		/// Registers a listener on the Java view. The Changing event below registers its
		/// implementor through this method, so an override here also affects event subscription.
		/// </summary>
		[Register ("addChangingListener", "(Lkankan/wheel/widget/OnWheelChangedListener;)V", "GetAddChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_Handler")]
		public virtual void AddChangingListener (IOnWheelChangedListener p0)
		{
			if (id_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ == IntPtr.Zero)
				id_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ = JNIEnv.GetMethodID (class_ref, "addChangingListener", "(Lkankan/wheel/widget/OnWheelChangedListener;)V");
			// Non-virtual for subclasses, so the call cannot bounce back into the managed
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addChangingListener", "(Lkankan/wheel/widget/OnWheelChangedListener;)V"), new JValue (p0));
		}
		#endregion

		#region AddClickingListener
		/// <summary>
		/// Connector for addClickingListener overrides.
		/// </summary>
		static Delegate GetAddClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_Handler ()
		{
			if (cb_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ == null)
				cb_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_AddClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_));
			return cb_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_;
		}

		/// <summary>
		/// Java-to-managed entry; it wraps the listener without taking ownership, like the
		/// changing-listener entry.
		/// </summary>
		static void n_AddClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnWheelClickedListener listener = Java.Lang.Object.GetObject<IOnWheelClickedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddClickingListener (listener);
		}

		/// <summary>
		/// Counterpart of AddChangingListener for click listeners; the Clicking event registers its
		/// implementor through it.
		/// </summary>
		[Register ("addClickingListener", "(Lkankan/wheel/widget/OnWheelClickedListener;)V", "GetAddClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_Handler")]
		public virtual void AddClickingListener (IOnWheelClickedListener p0)
		{
			if (id_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ == IntPtr.Zero)
				id_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ = JNIEnv.GetMethodID (class_ref, "addClickingListener", "(Lkankan/wheel/widget/OnWheelClickedListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addClickingListener", "(Lkankan/wheel/widget/OnWheelClickedListener;)V"), new JValue (p0));
		}
		#endregion

		#region AddScrollingListener
		/// <summary>
		/// Connector for addScrollingListener overrides.
		/// </summary>
		static Delegate GetAddScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_Handler ()
		{
			if (cb_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ == null)
				cb_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_AddScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_));
			return cb_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_;
		}

		/// <summary>
		/// Wraps the Java scroll listener and calls the virtual AddScrollingListener.
		/// </summary>
		static void n_AddScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnWheelScrollListener listener = Java.Lang.Object.GetObject<IOnWheelScrollListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddScrollingListener (listener);
		}

		/// <summary>
		/// The one implementor behind both ScrollingStarted and ScrollingFinished is registered
		/// through this method.
		/// </summary>
		[Register ("addScrollingListener", "(Lkankan/wheel/widget/OnWheelScrollListener;)V", "GetAddScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_Handler")]
		public virtual void AddScrollingListener (IOnWheelScrollListener p0)
		{
			if (id_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ == IntPtr.Zero)
				id_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ = JNIEnv.GetMethodID (class_ref, "addScrollingListener", "(Lkankan/wheel/widget/OnWheelScrollListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addScrollingListener", "(Lkankan/wheel/widget/OnWheelScrollListener;)V"), new JValue (p0));
		}
		#endregion

		#region InvalidateWheel
		/// <summary>
		/// Connector for invalidateWheel overrides.
		/// </summary>
		static Delegate GetInvalidateWheel_ZHandler ()
		{
			if (cb_invalidateWheel_Z == null)
				cb_invalidateWheel_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_InvalidateWheel_Z));
			return cb_invalidateWheel_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to the virtual method.
		/// </summary>
		static void n_InvalidateWheel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateWheel (p0);
		}

		/// <summary>
		/// Forwards one boolean flag to Java invalidateWheel unchanged; this layer gives it no
		/// meaning beyond passing it on.
		/// </summary>
		[Register ("invalidateWheel", "(Z)V", "GetInvalidateWheel_ZHandler")]
		public virtual void InvalidateWheel (bool p0)
		{
			if (id_invalidateWheel_Z == IntPtr.Zero)
				id_invalidateWheel_Z = JNIEnv.GetMethodID (class_ref, "invalidateWheel", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_invalidateWheel_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateWheel", "(Z)V"), new JValue (p0));
		}
		#endregion

		#region NotifyChangingListeners
		/// <summary>
		/// Connector for notifyChangingListeners overrides.
		/// </summary>
		static Delegate GetNotifyChangingListeners_IIHandler ()
		{
			if (cb_notifyChangingListeners_II == null)
				cb_notifyChangingListeners_II = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, int> (n_NotifyChangingListeners_II));
			return cb_notifyChangingListeners_II;
		}

		/// <summary>
		/// The two ints from Java reach the virtual method in the order received.
		/// </summary>
		static void n_NotifyChangingListeners_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyChangingListeners (p0, p1);
		}

		/// <summary>
		/// Protected, so it can be called only from this class or a subclass. Both ints go to Java
		/// in the same order, and a subclass override is what Java dispatches to when it calls
		/// notifyChangingListeners on that subclass.
		/// </summary>
		[Register ("notifyChangingListeners", "(II)V", "GetNotifyChangingListeners_IIHandler")]
		protected virtual void NotifyChangingListeners (int p0, int p1)
		{
			if (id_notifyChangingListeners_II == IntPtr.Zero)
				id_notifyChangingListeners_II = JNIEnv.GetMethodID (class_ref, "notifyChangingListeners", "(II)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyChangingListeners_II, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyChangingListeners", "(II)V"), new JValue (p0), new JValue (p1));
		}
		#endregion

		#region NotifyClickListenersAboutClick
		/// <summary>
		/// Connector for notifyClickListenersAboutClick overrides.
		/// </summary>
		static Delegate GetNotifyClickListenersAboutClick_IHandler ()
		{
			if (cb_notifyClickListenersAboutClick_I == null)
				cb_notifyClickListenersAboutClick_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_NotifyClickListenersAboutClick_I));
			return cb_notifyClickListenersAboutClick_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual method.
		/// </summary>
		static void n_NotifyClickListenersAboutClick_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyClickListenersAboutClick (p0);
		}

		/// <summary>
		/// Protected; the single int is passed to Java unchanged.
		/// </summary>
		[Register ("notifyClickListenersAboutClick", "(I)V", "GetNotifyClickListenersAboutClick_IHandler")]
		protected virtual void NotifyClickListenersAboutClick (int p0)
		{
			if (id_notifyClickListenersAboutClick_I == IntPtr.Zero)
				id_notifyClickListenersAboutClick_I = JNIEnv.GetMethodID (class_ref, "notifyClickListenersAboutClick", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyClickListenersAboutClick_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyClickListenersAboutClick", "(I)V"), new JValue (p0));
		}
		#endregion

		#region NotifyScrollingListenersAboutEnd
		/// <summary>
		/// Connector for notifyScrollingListenersAboutEnd overrides.
		/// </summary>
		static Delegate GetNotifyScrollingListenersAboutEndHandler ()
		{
			if (cb_notifyScrollingListenersAboutEnd == null)
				cb_notifyScrollingListenersAboutEnd = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_NotifyScrollingListenersAboutEnd));
			return cb_notifyScrollingListenersAboutEnd;
		}

		/// <summary>
		/// No arguments: only the peer is resolved before the virtual call.
		/// </summary>
		static void n_NotifyScrollingListenersAboutEnd (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyScrollingListenersAboutEnd ();
		}

		/// <summary>
		/// Protected, argument-free call into Java, non-virtual for subclasses.
		/// </summary>
		[Register ("notifyScrollingListenersAboutEnd", "()V", "GetNotifyScrollingListenersAboutEndHandler")]
		protected virtual void NotifyScrollingListenersAboutEnd ()
		{
			if (id_notifyScrollingListenersAboutEnd == IntPtr.Zero)
				id_notifyScrollingListenersAboutEnd = JNIEnv.GetMethodID (class_ref, "notifyScrollingListenersAboutEnd", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyScrollingListenersAboutEnd);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyScrollingListenersAboutEnd", "()V"));
		}
		#endregion

		#region NotifyScrollingListenersAboutStart
		/// <summary>
		/// Connector for notifyScrollingListenersAboutStart overrides.
		/// </summary>
		static Delegate GetNotifyScrollingListenersAboutStartHandler ()
		{
			if (cb_notifyScrollingListenersAboutStart == null)
				cb_notifyScrollingListenersAboutStart = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_NotifyScrollingListenersAboutStart));
			return cb_notifyScrollingListenersAboutStart;
		}

		/// <summary>
		/// Resolves the peer and runs the virtual method.
		/// </summary>
		static void n_NotifyScrollingListenersAboutStart (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyScrollingListenersAboutStart ();
		}

		/// <summary>
		/// Start counterpart of NotifyScrollingListenersAboutEnd, with the same dispatch rules.
		/// </summary>
		[Register ("notifyScrollingListenersAboutStart", "()V", "GetNotifyScrollingListenersAboutStartHandler")]
		protected virtual void NotifyScrollingListenersAboutStart ()
		{
			if (id_notifyScrollingListenersAboutStart == IntPtr.Zero)
				id_notifyScrollingListenersAboutStart = JNIEnv.GetMethodID (class_ref, "notifyScrollingListenersAboutStart", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyScrollingListenersAboutStart);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyScrollingListenersAboutStart", "()V"));
		}
		#endregion

		#region RemoveChangingListener
		/// <summary>
		/// Connector for removeChangingListener overrides.
		/// </summary>
		static Delegate GetRemoveChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_Handler ()
		{
			if (cb_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ == null)
				cb_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_RemoveChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_));
			return cb_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_;
		}

		/// <summary>
		/// Wraps the Java listener argument and calls the virtual RemoveChangingListener.
		/// </summary>
		static void n_RemoveChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnWheelChangedListener listener = Java.Lang.Object.GetObject<IOnWheelChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveChangingListener (listener);
		}

		/// <summary>
		/// Removes a listener from the Java view. The Changing event's remove accessor calls it
		/// once the implementor has no handlers left.
		/// </summary>
		[Register ("removeChangingListener", "(Lkankan/wheel/widget/OnWheelChangedListener;)V", "GetRemoveChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_Handler")]
		public virtual void RemoveChangingListener (IOnWheelChangedListener p0)
		{
			if (id_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ == IntPtr.Zero)
				id_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_ = JNIEnv.GetMethodID (class_ref, "removeChangingListener", "(Lkankan/wheel/widget/OnWheelChangedListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeChangingListener_Lkankan_wheel_widget_OnWheelChangedListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeChangingListener", "(Lkankan/wheel/widget/OnWheelChangedListener;)V"), new JValue (p0));
		}
		#endregion

		#region RemoveClickingListener
		/// <summary>
		/// Connector for removeClickingListener overrides.
		/// </summary>
		static Delegate GetRemoveClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_Handler ()
		{
			if (cb_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ == null)
				cb_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_RemoveClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_));
			return cb_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_;
		}

		/// <summary>
		/// Wraps the Java click listener without taking ownership.
		/// </summary>
		static void n_RemoveClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnWheelClickedListener listener = Java.Lang.Object.GetObject<IOnWheelClickedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveClickingListener (listener);
		}

		/// <summary>
		/// Used by the Clicking remove accessor to unregister its implementor.
		/// </summary>
		[Register ("removeClickingListener", "(Lkankan/wheel/widget/OnWheelClickedListener;)V", "GetRemoveClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_Handler")]
		public virtual void RemoveClickingListener (IOnWheelClickedListener p0)
		{
			if (id_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ == IntPtr.Zero)
				id_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_ = JNIEnv.GetMethodID (class_ref, "removeClickingListener", "(Lkankan/wheel/widget/OnWheelClickedListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeClickingListener_Lkankan_wheel_widget_OnWheelClickedListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeClickingListener", "(Lkankan/wheel/widget/OnWheelClickedListener;)V"), new JValue (p0));
		}
		#endregion

		#region RemoveScrollingListener
		/// <summary>
		/// Connector for removeScrollingListener overrides.
		/// </summary>
		static Delegate GetRemoveScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_Handler ()
		{
			if (cb_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ == null)
				cb_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_RemoveScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_));
			return cb_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_;
		}

		/// <summary>
		/// Wraps the Java scroll listener and calls the virtual remove method.
		/// </summary>
		static void n_RemoveScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnWheelScrollListener listener = Java.Lang.Object.GetObject<IOnWheelScrollListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveScrollingListener (listener);
		}

		/// <summary>
		/// Unregisters the scroll listener that is shared by both scrolling events.
		/// </summary>
		[Register ("removeScrollingListener", "(Lkankan/wheel/widget/OnWheelScrollListener;)V", "GetRemoveScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_Handler")]
		public virtual void RemoveScrollingListener (IOnWheelScrollListener p0)
		{
			if (id_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ == IntPtr.Zero)
				id_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_ = JNIEnv.GetMethodID (class_ref, "removeScrollingListener", "(Lkankan/wheel/widget/OnWheelScrollListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeScrollingListener_Lkankan_wheel_widget_OnWheelScrollListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeScrollingListener", "(Lkankan/wheel/widget/OnWheelScrollListener;)V"), new JValue (p0));
		}
		#endregion

		#region Scroll
		/// <summary>
		/// Connector for scroll overrides.
		/// </summary>
		static Delegate GetScroll_IIHandler ()
		{
			if (cb_scroll_II == null)
				cb_scroll_II = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, int> (n_Scroll_II));
			return cb_scroll_II;
		}

		/// <summary>
		/// Two ints from Java are passed to the virtual Scroll in the order received.
		/// </summary>
		static void n_Scroll_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Scroll (p0, p1);
		}

		/// <summary>
		/// Forwards both ints to Java scroll in order, with no checks in this layer.
		/// </summary>
		[Register ("scroll", "(II)V", "GetScroll_IIHandler")]
		public virtual void Scroll (int p0, int p1)
		{
			if (id_scroll_II == IntPtr.Zero)
				id_scroll_II = JNIEnv.GetMethodID (class_ref, "scroll", "(II)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_scroll_II, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scroll", "(II)V"), new JValue (p0), new JValue (p1));
		}
		#endregion

		#region SetCurrentItem
		/// <summary>
		/// Connector for the two-argument setCurrentItem overload.
		/// </summary>
		static Delegate GetSetCurrentItem_IZHandler ()
		{
			if (cb_setCurrentItem_IZ == null)
				cb_setCurrentItem_IZ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, bool> (n_SetCurrentItem_IZ));
			return cb_setCurrentItem_IZ;
		}

		/// <summary>
		/// Forwards the index and the flag from Java to the virtual method.
		/// </summary>
		static void n_SetCurrentItem_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentItem (p0, p1);
		}

		/// <summary>
		/// Overload with a boolean flag. It has its own method ID, separate from
		/// id_setCurrentItem_I, because (IZ)V and (I)V are different Java methods.
		/// </summary>
		[Register ("setCurrentItem", "(IZ)V", "GetSetCurrentItem_IZHandler")]
		public virtual void SetCurrentItem (int p0, bool p1)
		{
			if (id_setCurrentItem_IZ == IntPtr.Zero)
				id_setCurrentItem_IZ = JNIEnv.GetMethodID (class_ref, "setCurrentItem", "(IZ)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCurrentItem_IZ, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrentItem", "(IZ)V"), new JValue (p0), new JValue (p1));
		}
		#endregion

		#region SetInterpolator
		/// <summary>
		/// Connector for setInterpolator overrides.
		/// </summary>
		static Delegate GetSetInterpolator_Landroid_view_animation_Interpolator_Handler ()
		{
			if (cb_setInterpolator_Landroid_view_animation_Interpolator_ == null)
				cb_setInterpolator_Landroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetInterpolator_Landroid_view_animation_Interpolator_));
			return cb_setInterpolator_Landroid_view_animation_Interpolator_;
		}

		/// <summary>
		/// Converts the Java interpolator argument to its managed IInterpolator wrapper without
		/// taking ownership.
		/// </summary>
		static void n_SetInterpolator_Landroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IInterpolator interpolator = Java.Lang.Object.GetObject<IInterpolator> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInterpolator (interpolator);
		}

		/// <summary>
		/// Passes an Android interpolator to the Java view; a null argument is passed as a null
		/// reference.
		/// </summary>
		[Register ("setInterpolator", "(Landroid/view/animation/Interpolator;)V", "GetSetInterpolator_Landroid_view_animation_Interpolator_Handler")]
		public virtual void SetInterpolator (IInterpolator p0)
		{
			if (id_setInterpolator_Landroid_view_animation_Interpolator_ == IntPtr.Zero)
				id_setInterpolator_Landroid_view_animation_Interpolator_ = JNIEnv.GetMethodID (class_ref, "setInterpolator", "(Landroid/view/animation/Interpolator;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setInterpolator_Landroid_view_animation_Interpolator_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInterpolator", "(Landroid/view/animation/Interpolator;)V"), new JValue (p0));
		}
		#endregion

		#region StopScrolling
		/// <summary>
		/// Connector for stopScrolling overrides.
		/// </summary>
		static Delegate GetStopScrollingHandler ()
		{
			if (cb_stopScrolling == null)
				cb_stopScrolling = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_StopScrolling));
			return cb_stopScrolling;
		}

		/// <summary>
		/// Resolves the peer and calls the virtual StopScrolling.
		/// </summary>
		static void n_StopScrolling (IntPtr jnienv, IntPtr native__this)
		{
			WheelView __this = Java.Lang.Object.GetObject<WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScrolling ();
		}

		/// <summary>
		/// Argument-free call into Java stopScrolling, with the usual virtual or non-virtual
		/// choice.
		/// </summary>
		[Register ("stopScrolling", "()V", "GetStopScrollingHandler")]
		public virtual void StopScrolling ()
		{
			if (id_stopScrolling == IntPtr.Zero)
				id_stopScrolling = JNIEnv.GetMethodID (class_ref, "stopScrolling", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stopScrolling);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopScrolling", "()V"));
		}
		#endregion

		#region addChangingListener
		/// <summary>
		/// Managed event over the Java changed-listener. On add, EventHelper reuses the implementor
		/// held in the weak reference, or creates one and registers it through AddChangingListener,
		/// and then attaches the handler.
		/// </summary>
		public event EventHandler<WheelChangedEventArgs> Changing {
			add {
				EventHelper.AddEventHandler<IOnWheelChangedListener, IOnWheelChangedListenerImplementor> (ref weak_implementor_AddChangingListener, __CreateIOnWheelChangedListenerImplementor, AddChangingListener, __h => __h.Handler += value);
			}
			// On remove, the handler is detached. Once __IsEmpty reports that no handlers remain,
			// the implementor is unregistered through RemoveChangingListener so Java stops calling
			// it.
			remove {
				EventHelper.RemoveEventHandler<IOnWheelChangedListener, IOnWheelChangedListenerImplementor> (ref weak_implementor_AddChangingListener, IOnWheelChangedListenerImplementor.__IsEmpty, RemoveChangingListener, __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls when the weak reference holds no live implementor; the
		/// new implementor is given this view.
		/// </summary>
		IOnWheelChangedListenerImplementor __CreateIOnWheelChangedListenerImplementor ()
		{
			return new IOnWheelChangedListenerImplementor (this);
		}
		#endregion
		#region addClickingListener
		/// <summary>
		/// Click event, built the same way as Changing: one implementor, registered through
		/// AddClickingListener.
		/// </summary>
		public event EventHandler<WheelClickedEventArgs> Clicking {
			add {
				EventHelper.AddEventHandler<IOnWheelClickedListener, IOnWheelClickedListenerImplementor> (ref weak_implementor_AddClickingListener, __CreateIOnWheelClickedListenerImplementor, AddClickingListener, __h => __h.Handler += value);
			}
			// Detaches the handler and unregisters the click implementor through
			// RemoveClickingListener once it is empty.
			remove {
				EventHelper.RemoveEventHandler<IOnWheelClickedListener, IOnWheelClickedListenerImplementor> (ref weak_implementor_AddClickingListener, IOnWheelClickedListenerImplementor.__IsEmpty, RemoveClickingListener, __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the click implementor for this view when none is alive.
		/// </summary>
		IOnWheelClickedListenerImplementor __CreateIOnWheelClickedListenerImplementor ()
		{
			return new IOnWheelClickedListenerImplementor (this);
		}
		#endregion
		#region addScrollingListener
		/// <summary>
		/// Shares weak_implementor_AddScrollingListener with ScrollingStarted, so subscribing to
		/// both events registers a single Java scroll listener that carries both handler lists.
		/// </summary>
		public event EventHandler<ScrollingFinishedEventArgs> ScrollingFinished {
			add {
				EventHelper.AddEventHandler<IOnWheelScrollListener, IOnWheelScrollListenerImplementor> (ref weak_implementor_AddScrollingListener, __CreateIOnWheelScrollListenerImplementor, AddScrollingListener, __h => __h.OnScrollingFinishedHandler += value);
			}
			// Removal checks __IsEmpty on the shared implementor, so whether the Java listener is
			// unregistered depends on that shared object, not on this event alone.
			remove {
				EventHelper.RemoveEventHandler<IOnWheelScrollListener, IOnWheelScrollListenerImplementor> (ref weak_implementor_AddScrollingListener, IOnWheelScrollListenerImplementor.__IsEmpty, RemoveScrollingListener, __h => __h.OnScrollingFinishedHandler -= value);
			}
		}

		/// <summary>
		/// Same shared implementor: adding a handler here after ScrollingFinished reuses it rather
		/// than registering a second listener.
		/// </summary>
		public event EventHandler<ScrollingStartedEventArgs> ScrollingStarted {
			add {
				EventHelper.AddEventHandler<IOnWheelScrollListener, IOnWheelScrollListenerImplementor> (ref weak_implementor_AddScrollingListener, __CreateIOnWheelScrollListenerImplementor, AddScrollingListener, __h => __h.OnScrollingStartedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<IOnWheelScrollListener, IOnWheelScrollListenerImplementor> (ref weak_implementor_AddScrollingListener, IOnWheelScrollListenerImplementor.__IsEmpty, RemoveScrollingListener, __h => __h.OnScrollingStartedHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the shared scroll implementor, used when the weak reference holds no live
		/// object.
		/// </summary>
		IOnWheelScrollListenerImplementor __CreateIOnWheelScrollListenerImplementor ()
		{
			return new IOnWheelScrollListenerImplementor (this);
		}
		#endregion
	}
}

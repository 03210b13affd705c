/*
 * Exposes a Java pull-to-refresh layout, a LinearLayout subclass, to C# by forwarding each
 * property and method through JNI to the matching Java method on the object behind Handle.
 * C#-to-Java calls use method IDs that are looked up on first use and cached in static fields.
 * Java-to-C# calls arrive at static n_ callbacks, which the runtime binds through the handler
 * names given in the Register attributes. Overridable members use both paths: Java reaches the C#
 * override through its callback, and the C# base body calls Java non-virtually so the override is
 * not re-entered. All caches are static and shared by every instance.
 */
using System;

using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Com.Dranerel.Pulltorefresh.Library.Internal;

namespace Com.Dranerel.Pulltorefresh.Library
{
    [Register("com/dranerel/pulltorefresh/library/PullToRefreshBase", DoNotGenerateAcw = true)]
    public abstract partial class PullToRefreshBase : LinearLayout, IPullToRefresh
    {
        /// <summary>
        /// Holds the JNI class reference filled in by class_ref on first use; it starts as
        /// IntPtr.Zero and, once set, is reused for every later lookup.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Zero until OnRefreshComplete first runs, then holds the method ID for later calls; being
        /// static, one lookup serves every instance.
        /// </summary>
        static IntPtr id_onRefreshComplete;
        /// <summary>
        /// Each cb_ field caches the marshaling delegate built by its Get...Handler method, so
        /// Java-to-C# bridges are created at most once per process and stay referenced while Java
        /// may call them.
        /// </summary>
        static Delegate cb_createLoadingLayoutProxy_ZZ;
        static Delegate cb_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_;
        static Delegate cb_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_;
        static Delegate cb_getPullToRefreshScrollDirection;
        static Delegate cb_getPullToRefreshScrollDuration;
        static Delegate cb_getPullToRefreshScrollDurationLonger;
        static Delegate cb_getRefreshableViewWrapper;
        static Delegate cb_isReadyForPullEnd;
        static Delegate cb_isReadyForPullStart;
        static Delegate cb_setPullLabel_Ljava_lang_CharSequence_;
        static Delegate cb_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
        static Delegate cb_setRefreshingLabel_Ljava_lang_CharSequence_;
        static Delegate cb_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
        static Delegate cb_setReleaseLabel_Ljava_lang_CharSequence_;
        static Delegate cb_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
        static Delegate cb_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_;
        static Delegate cb_updateUIForMode;
        /// <summary>
        /// Each id_ field caches a JNI method ID for one Java method and signature; IntPtr.Zero
        /// means "not looked up yet". Overloads such as the two addViewInternal forms need separate
        /// fields because a method ID is tied to its exact signature.
        /// </summary>
        static IntPtr id_addViewInternal_Landroid_view_View_ILandroid_view_ViewGroup_LayoutParams_;
        static IntPtr id_addViewInternal_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_;
        static IntPtr id_createLoadingLayoutProxy_ZZ;
        static IntPtr id_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_;
        static IntPtr id_demo;
        static IntPtr id_disableLoadingLayoutVisibilityChanges;
        static IntPtr id_getHeaderLayout;
        static IntPtr id_getHeaderSize;
        static IntPtr id_getLoadingLayoutProxy;
        static IntPtr id_getLoadingLayoutProxy_ZZ;
        static IntPtr id_getPullMode;
        static IntPtr id_getPullState;
        static IntPtr id_getPullToRefreshScrollDuration;
        static IntPtr id_getPullToRefreshScrollDurationLonger;
        static IntPtr id_getRefreshableView;
        static IntPtr id_getRefreshableViewWrapper;
        static IntPtr id_getShowViewWhileRefreshing;
        static IntPtr id_isPullToRefreshEnabled;
        static IntPtr id_isPullToRefreshOverScrollEnabled;
        static IntPtr id_isRefreshing;
        static IntPtr id_isScrollingWhileRefreshingEnabled;
        static IntPtr id_setOnPullEventListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnPullEventListener_;
        static IntPtr id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener2_;
        static IntPtr id_setOnRefreshListener_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnRefreshListener_;
        static IntPtr id_setPullLabel_Ljava_lang_CharSequence_;
        static IntPtr id_setPullLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
        static IntPtr id_setPullToRefreshEnabled_Z;
        static IntPtr id_setPullToRefreshOverScrollEnabled_Z;
        static IntPtr id_setRefreshing;
        static IntPtr id_setRefreshingLabel_Ljava_lang_CharSequence_;
        static IntPtr id_setRefreshingLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
        static IntPtr id_setRefreshing_Z;
        static IntPtr id_setReleaseLabel_Ljava_lang_CharSequence_;
        static IntPtr id_setReleaseLabel_Ljava_lang_CharSequence_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_;
        static IntPtr id_setScrollAnimationInterpolator_Landroid_view_animation_Interpolator_;
        static IntPtr id_setScrollingWhileRefreshingEnabled_Z;
        static IntPtr id_setShowViewWhileRefreshing_Z;
        static IntPtr id_smoothScrollToLonger_I;
        static IntPtr id_smoothScrollTo_I;
        static IntPtr id_smoothScrollTo_ILcom_dranerel_pulltorefresh_library_PullToRefreshBase_OnSmoothScrollFinishedListener_;
        static IntPtr id_updateUIForMode;

        /// <summary>
        /// Resolves the Java class by its JNI name; every method-ID lookup in this class is made
        /// against it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                // Passing java_class_handle by ref lets FindClass store the class reference on the
                // first call and return the stored value after that, so the name lookup happens
                // once.
                return JNIEnv.FindClass("com/dranerel/pulltorefresh/library/PullToRefreshBase", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the binding runtime which Java class marks the boundary between bound and subclass
        /// code. The virtual members pass it to CallNonvirtual... to reach this class's own Java
        /// implementation.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in the virtual members: equality means the object is exactly
        /// this binding type, and any other runtime type is treated as a C# subclass that may
        /// override the member.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(PullToRefreshBase); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists, and by subclasses, which
        /// create their Java object themselves.
        /// </summary>
        protected PullToRefreshBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Whether the content is scrolled to its end, so that a pull from the end may start.
        /// </summary>
        protected abstract bool IsReadyForPullEnd
        {
            // The Register connector names GetIsReadyForPullEndHandler, so when Java calls
            // isReadyForPullEnd the runtime routes it through n_IsReadyForPullEnd to the
            // subclass's getter. No C# body exists, so every concrete subclass must supply one.
            [Register("isReadyForPullEnd", "()Z", "GetIsReadyForPullEndHandler")]
            get;
        }

        /// <summary>
        /// Whether the content is scrolled to its start, so that a pull from the start may begin.
        /// </summary>
        protected abstract bool IsReadyForPullStart
        {
            // Wired the same way as IsReadyForPullEnd, through GetIsReadyForPullStartHandler and
            // n_IsReadyForPullStart.
            [Register("isReadyForPullStart", "()Z", "GetIsReadyForPullStartHandler")]
            get;
        }

        /// <summary>
        /// Abstract and bound to Java's getPullToRefreshScrollDirection, so Java obtains the
        /// direction from the subclass; n_GetPullToRefreshScrollDirection turns the returned object
        /// into a JNI handle.
        /// </summary>
        public abstract PullToRefreshBase.Orientation PullToRefreshScrollDirection
        {
            [Register("getPullToRefreshScrollDirection", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;", "GetGetPullToRefreshScrollDirectionHandler")]
            get;
        }

        /// <summary>
        /// Creates the content view that this layout wraps (a list, a web view...).
        /// </summary>
        [Register("createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;", "GetCreateRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
        protected abstract Java.Lang.Object CreateRefreshableView(Context p0, IAttributeSet p1);

        /// <summary>
        /// Marks the current refresh as finished: the loading view hides and the state returns to
        /// RESET.
        /// </summary>
        [Register("onRefreshComplete", "()V", "")]
        public void OnRefreshComplete()
        {
            // Lazy lookup: the first call finds the ID and later calls skip straight to the
            // invocation. Two threads racing here would both store the same ID, so the result does
            // not change.
            if (id_onRefreshComplete == IntPtr.Zero)
            {
                id_onRefreshComplete = JNIEnv.GetMethodID(class_ref, "onRefreshComplete", "()V");
            }
            // A plain virtual JNI call, so a Java override of onRefreshComplete in the object's
            // real class would run. The empty connector in Register means C# code cannot override
            // this.
            JNIEnv.CallVoidMethod(Handle, id_onRefreshComplete);
        }

        /// <summary>
        /// Read-only and protected, meant for subclasses; the value comes from the Java getter on
        /// each access and is not cached on the C# side.
        /// </summary>
        protected LoadingLayout HeaderLayout
        {
            [Register("getHeaderLayout", "()Lcom/dranerel/pulltorefresh/library/internal/LoadingLayout;", "GetGetHeaderLayoutHandler")]
            get
            {
                if (id_getHeaderLayout == IntPtr.Zero)
                {
                    id_getHeaderLayout = JNIEnv.GetMethodID(class_ref, "getHeaderLayout", "()Lcom/dranerel/pulltorefresh/library/internal/LoadingLayout;");
                }
                // TransferLocalRef hands the local reference returned by CallObjectMethod to the
                // wrapper, which releases it, so repeated reads do not pile up local references in
                // the JNI frame.
                return Java.Lang.Object.GetObject<LoadingLayout>(JNIEnv.CallObjectMethod(Handle, id_getHeaderLayout), JniHandleOwnership.TransferLocalRef);
            }
        }

        protected int HeaderSize
        {
            [Register("getHeaderSize", "()I", "GetGetHeaderSizeHandler")]
            get
            {
                if (id_getHeaderSize == IntPtr.Zero)
                {
                    id_getHeaderSize = JNIEnv.GetMethodID(class_ref, "getHeaderSize", "()I");
                }
                // Returned straight from Java; this side neither caches nor range-checks the
                // value.
                return JNIEnv.CallIntMethod(Handle, id_getHeaderSize);
            }
        }

        public bool IsPullToRefreshEnabled
        {
            [Register("isPullToRefreshEnabled", "()Z", "GetIsPullToRefreshEnabledHandler")]
            get
            {
                if (id_isPullToRefreshEnabled == IntPtr.Zero)
                {
                    id_isPullToRefreshEnabled = JNIEnv.GetMethodID(class_ref, "isPullToRefreshEnabled", "()Z");
                }
                // Read-only here; the matching setter is not bound in this class.
                return JNIEnv.CallBooleanMethod(Handle, id_isPullToRefreshEnabled);
            }
        }

        /// <summary>
        /// The runtime calls this when it registers the native method for isReadyForPullEnd. The
        /// delegate is built once and then reused from cb_isReadyForPullEnd.
        /// </summary>
        private static Delegate GetIsReadyForPullEndHandler()
        {
            if (cb_isReadyForPullEnd == null)
            {
                // The delegate type mirrors the JNI call shape: the JNIEnv pointer, the Java this
                // handle, and a boolean result.
                cb_isReadyForPullEnd = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsReadyForPullEnd));
            }
            return cb_isReadyForPullEnd;
        }

        /// <summary>
        /// Entry point from Java. It maps the Java this handle back to its C# peer and reads the
        /// abstract getter, so the subclass's answer goes straight back to Java.
        /// </summary>
        private static bool n_IsReadyForPullEnd(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the handle belongs to the caller's JNI frame; the wrapper must
            // not release it.
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsReadyForPullEnd;
        }

        private static Delegate GetIsReadyForPullStartHandler()
        {
            if (cb_isReadyForPullStart == null)
            {
                cb_isReadyForPullStart = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsReadyForPullStart));
            }
            return cb_isReadyForPullStart;
        }

        /// <summary>
        /// Same bridge as n_IsReadyForPullEnd, reading IsReadyForPullStart instead.
        /// </summary>
        private static bool n_IsReadyForPullStart(IntPtr jnienv, IntPtr native__this)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsReadyForPullStart;
        }

        /// <summary>
        /// The parameterless form; GetLoadingLayoutProxy(bool, bool) binds a different Java
        /// overload and uses a separate cached ID.
        /// </summary>
        public ILoadingLayout LoadingLayoutProxy
        {
            [Register("getLoadingLayoutProxy", "()Lcom/dranerel/pulltorefresh/library/ILoadingLayout;", "GetGetLoadingLayoutProxyHandler")]
            get
            {
                if (id_getLoadingLayoutProxy == IntPtr.Zero)
                {
                    id_getLoadingLayoutProxy = JNIEnv.GetMethodID(class_ref, "getLoadingLayoutProxy", "()Lcom/dranerel/pulltorefresh/library/ILoadingLayout;");
                }
                // Wraps the result as the ILoadingLayout interface type, so callers see the
                // interface rather than a concrete class.
                return Java.Lang.Object.GetObject<ILoadingLayout>(JNIEnv.CallObjectMethod(Handle, id_getLoadingLayoutProxy), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Each read returns the wrapper for the Java object currently reported by getPullMode;
        /// nothing is stored on this side.
        /// </summary>
        public PullToRefreshBase.Mode PullMode
        {
            [Register("getPullMode", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;", "GetGetPullModeHandler")]
            get
            {
                if (id_getPullMode == IntPtr.Zero)
                {
                    id_getPullMode = JNIEnv.GetMethodID(class_ref, "getPullMode", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;");
                }
                return Java.Lang.Object.GetObject<PullToRefreshBase.Mode>(JNIEnv.CallObjectMethod(Handle, id_getPullMode), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Supplies the delegate registered for Java's getPullToRefreshScrollDirection, built on
        /// first request and reused after that.
        /// </summary>
        private static Delegate GetGetPullToRefreshScrollDirectionHandler()
        {
            if (cb_getPullToRefreshScrollDirection == null)
            {
                cb_getPullToRefreshScrollDirection = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetPullToRefreshScrollDirection));
            }
            return cb_getPullToRefreshScrollDirection;
        }

        /// <summary>
        /// Returns an IntPtr because Java expects an object reference, not a managed object.
        /// </summary>
        private static IntPtr n_GetPullToRefreshScrollDirection(IntPtr jnienv, IntPtr native__this)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle makes a new local reference to the subclass's result, which Java
            // receives as the method's return value.
            return JNIEnv.ToLocalJniHandle(__this.PullToRefreshScrollDirection);
        }

        private static Delegate GetGetPullToRefreshScrollDurationHandler()
        {
            if (cb_getPullToRefreshScrollDuration == null)
            {
                cb_getPullToRefreshScrollDuration = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetPullToRefreshScrollDuration));
            }
            return cb_getPullToRefreshScrollDuration;
        }

        /// <summary>
        /// Lets Java's getPullToRefreshScrollDuration reach a C# override; without an override the
        /// virtual getter below calls back into Java.
        /// </summary>
        private static int n_GetPullToRefreshScrollDuration(IntPtr jnienv, IntPtr native__this)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PullToRefreshScrollDuration;
        }

        /**
         * @return The duration of the smooth-scroll operation, in milliseconds.
         */
        protected virtual int PullToRefreshScrollDuration
        {
            [Register("getPullToRefreshScrollDuration", "()I", "GetGetPullToRefreshScrollDurationHandler")]
            get
            {
                if (id_getPullToRefreshScrollDuration == IntPtr.Zero)
                {
                    id_getPullToRefreshScrollDuration = JNIEnv.GetMethodID(class_ref, "getPullToRefreshScrollDuration", "()I");
                }
                // Chooses the dispatch form. For an instance of a C# subclass that overrides this
                // getter to return base value + 100, GetType() differs from ThresholdType, so the
                // base call uses CallNonvirtualIntMethod and gets Java's own value, say 200, which
                // the override turns into 300. A virtual call there would route back into the
                // override through n_GetPullToRefreshScrollDuration and recurse.
                if (GetType() == ThresholdType)
                {
                    return JNIEnv.CallIntMethod(Handle, id_getPullToRefreshScrollDuration);
                }
                // This branch looks up the method ID against ThresholdClass on each call instead
                // of using the cached field.
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPullToRefreshScrollDuration", "()I"));
            }
        }

        private static Delegate GetGetPullToRefreshScrollDurationLongerHandler()
        {
            if (cb_getPullToRefreshScrollDurationLonger == null)
            {
                cb_getPullToRefreshScrollDurationLonger = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetPullToRefreshScrollDurationLonger));
            }
            return cb_getPullToRefreshScrollDurationLonger;
        }

        /// <summary>
        /// Bridge for getPullToRefreshScrollDurationLonger, the same shape as
        /// n_GetPullToRefreshScrollDuration.
        /// </summary>
        private static int n_GetPullToRefreshScrollDurationLonger(IntPtr jnienv, IntPtr native__this)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PullToRefreshScrollDurationLonger;
        }

        /**
         * @return The duration of the smooth-scroll operation when it is being
         *         used to show the full-size Loading View, in milliseconds.
         */
        protected virtual int PullToRefreshScrollDurationLonger
        {
            [Register("getPullToRefreshScrollDurationLonger", "()I", "GetGetPullToRefreshScrollDurationLongerHandler")]
            get
            {
                if (id_getPullToRefreshScrollDurationLonger == IntPtr.Zero)
                {
                    id_getPullToRefreshScrollDurationLonger = JNIEnv.GetMethodID(class_ref, "getPullToRefreshScrollDurationLonger", "()I");
                }
                // Same virtual or non-virtual choice as PullToRefreshScrollDuration, for the same
                // reason: it keeps a C# override that reads the base value from recursing through
                // the callback.
                if (GetType() == ThresholdType)
                {
                    return JNIEnv.CallIntMethod(Handle, id_getPullToRefreshScrollDurationLonger);
                }
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPullToRefreshScrollDurationLonger", "()I"));
            }
        }

        /**
     * State that the view is in. See {@link State} for more information.
     */
        public PullToRefreshBase.State PullState
        {
            [Register("getPullState", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;", "GetGetPullStateHandler")]
            get
            {
                if (id_getPullState == IntPtr.Zero)
                {
                    id_getPullState = JNIEnv.GetMethodID(class_ref, "getPullState", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$State;");
                }
                // Returns the wrapper for the Java state object; compare it against the State
                // values as Java reports them rather than caching it across gestures.
                return Java.Lang.Object.GetObject<PullToRefreshBase.State>(JNIEnv.CallObjectMethod(Handle, id_getPullState), JniHandleOwnership.TransferLocalRef);
            }
        }

        /**
         * Returns whether the pull to refresh gesture by overscroll is allowed.
         *
         * @returns true if pull to refresh by overscroll is allowed
         */
        public bool PullToRefreshOverScrollEnabled
        {
            [Register("isPullToRefreshOverScrollEnabled", "()Z", "GetIsPullToRefreshOverScrollEnabledHandler")]
            get
            {
                if (id_isPullToRefreshOverScrollEnabled == IntPtr.Zero)
                {
                    id_isPullToRefreshOverScrollEnabled = JNIEnv.GetMethodID(class_ref, "isPullToRefreshOverScrollEnabled", "()Z");
                }
                return JNIEnv.CallBooleanMethod(Handle, id_isPullToRefreshOverScrollEnabled);
            }
            // Getter and setter use separate cached IDs because they are different Java methods
            // with different signatures.
            [Register("setPullToRefreshOverScrollEnabled", "(Z)V", "GetSetPullToRefreshOverScrollEnabled_ZHandler")]
            set
            {
                if (id_setPullToRefreshOverScrollEnabled_Z == IntPtr.Zero)
                {
                    id_setPullToRefreshOverScrollEnabled_Z = JNIEnv.GetMethodID(class_ref, "setPullToRefreshOverScrollEnabled", "(Z)V");
                }
                // The bool is boxed into a JValue array, which is how JNIEnv passes arguments to
                // the Java (Z)V method.
                JNIEnv.CallVoidMethod(Handle, id_setPullToRefreshOverScrollEnabled_Z, new JValue[] { new JValue(value) });
            }
        }
        /**
         * Get the Wrapped Refreshable View. Anything returned here has already been
         * added to the content view.
         *
         * @return The View which is currently wrapped
         */
        public Java.Lang.Object RefreshableView
        {
            [Register("getRefreshableView", "()Landroid/view/View;", "GetGetRefreshableViewHandler")]
            get
            {
                if (id_getRefreshableView == IntPtr.Zero)
                {
                    id_getRefreshableView = JNIEnv.GetMethodID(class_ref, "getRefreshableView", "()Landroid/view/View;");
                }
                // Typed as Java.Lang.Object even though the Java signature returns a View, so
                // callers cast it to the view type they expect.
                return Java.Lang.Object.GetObject<Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_getRefreshableView), JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetRefreshableViewWrapperHandler()
        {
            if (cb_getRefreshableViewWrapper == null)
            {
                cb_getRefreshableViewWrapper = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetRefreshableViewWrapper));
            }
            return cb_getRefreshableViewWrapper;
        }

        /// <summary>
        /// Bridge from Java's getRefreshableViewWrapper to the virtual property below, so a C#
        /// subclass can supply a different wrapper.
        /// </summary>
        private static IntPtr n_GetRefreshableViewWrapper(IntPtr jnienv, IntPtr native__this)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed FrameLayout is converted to a fresh local JNI reference for Java to
            // receive.
            return JNIEnv.ToLocalJniHandle(__this.RefreshableViewWrapper);
        }

        /**
         * Get the Wrapper View which contains the Refreshable View.
         *
         * @return The Wrapper View which has been attached to the View.
         */
        protected virtual FrameLayout RefreshableViewWrapper
        {
            [Register("getRefreshableViewWrapper", "()Landroid/widget/FrameLayout;", "GetGetRefreshableViewWrapperHandler")]
            get
            {
                if (id_getRefreshableViewWrapper == IntPtr.Zero)
                {
                    id_getRefreshableViewWrapper = JNIEnv.GetMethodID(class_ref, "getRefreshableViewWrapper", "()Landroid/widget/FrameLayout;");
                }
                // Same dispatch choice as the durations: virtual when the object is exactly this
                // type, non-virtual otherwise, so an override calling base does not loop back
                // through n_GetRefreshableViewWrapper.
                if (GetType() == ThresholdType)
                {
                    return Java.Lang.Object.GetObject<FrameLayout>(JNIEnv.CallObjectMethod(Handle, id_getRefreshableViewWrapper), JniHandleOwnership.TransferLocalRef);
                }
                // The non-virtual path also takes ownership of the returned local reference with
                // TransferLocalRef.
                return Java.Lang.Object.GetObject<FrameLayout>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRefreshableViewWrapper", "()Landroid/widget/FrameLayout;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /**
         * Returns whether the Widget is currently in the Refreshing state or not.
         *
         * @return true if the Widget is currently refreshing.
         */
        public bool Refreshing
        {
            [Register("isRefreshing", "()Z", "GetIsRefreshingHandler")]
            get
            {
                if (id_isRefreshing == IntPtr.Zero)
                {
                    id_isRefreshing = JNIEnv.GetMethodID(class_ref, "isRefreshing", "()Z");
                }
                return JNIEnv.CallBooleanMethod(Handle, id_isRefreshing);
            }
            // The setter maps to Java's setRefreshing(boolean); the parameterless setRefreshing
            // has its own ID field, id_setRefreshing.
            [Register("setRefreshing", "(Z)V", "GetSetRefreshing_ZHandler")]
            set
            {
                if (id_setRefreshing_Z == IntPtr.Zero)
                {
                    id_setRefreshing_Z = JNIEnv.GetMethodID(class_ref, "setRefreshing", "(Z)V");
                }
                // The call goes straight through to Java; any state change and listener callbacks
                // happen there, before this setter returns.
                JNIEnv.CallVoidMethod(Handle, id_setRefreshing_Z, new JValue[] { new JValue(value) });
            }
        }

        /**
         * Gets whether scrolling with the content view is be enabled while in the
         * Refreshing state.
         *
         * @return true if scrolling is enabled while refreshing
         */
        public bool ScrollingWhileRefreshingEnabled
        {
            [Register("isScrollingWhileRefreshingEnabled", "()Z", "GetIsScrollingWhileRefreshingEnabledHandler")]
            get
            {
                if (id_isScrollingWhileRefreshingEnabled == IntPtr.Zero)
                {
                    id_isScrollingWhileRefreshingEnabled = JNIEnv.GetMethodID(class_ref, "isScrollingWhileRefreshingEnabled", "()Z");
                }
                return JNIEnv.CallBooleanMethod(Handle, id_isScrollingWhileRefreshingEnabled);
            }
            // Like the other boolean setters, it writes the value into the Java object and keeps
            // no copy on the C# side.
            [Register("setScrollingWhileRefreshingEnabled", "(Z)V", "GetSetScrollingWhileRefreshingEnabled_ZHandler")]
            set
            {
                if (id_setScrollingWhileRefreshingEnabled_Z == IntPtr.Zero)
                {
                    id_setScrollingWhileRefreshingEnabled_Z = JNIEnv.GetMethodID(class_ref, "setScrollingWhileRefreshingEnabled", "(Z)V");
                }
                JNIEnv.CallVoidMethod(Handle, id_setScrollingWhileRefreshingEnabled_Z, new JValue[] { new JValue(value) });
            }
        }

        /**
         * Gets whether an indeterminate progress spinner is to be shown when
         * refreshing.
         *
         * @return true if the progress spinner will be shown
         */
        public bool ShowViewWhileRefreshing
        {
            [Register("getShowViewWhileRefreshing", "()Z", "GetGetShowViewWhileRefreshingHandler")]
            get
            {
                if (id_getShowViewWhileRefreshing == IntPtr.Zero)
                {
                    id_getShowViewWhileRefreshing = JNIEnv.GetMethodID(class_ref, "getShowViewWhileRefreshing", "()Z");
                }
                return JNIEnv.CallBooleanMethod(Handle, id_getShowViewWhileRefreshing);
            }
            // The getter and setter map to Java methods of differing prefixes
            // (getShowViewWhileRefreshing and setShowViewWhileRefreshing), each with its own
            // cached ID.
            [Register("setShowViewWhileRefreshing", "(Z)V", "GetSetShowViewWhileRefreshing_ZHandler")]
            set
            {
                if (id_setShowViewWhileRefreshing_Z == IntPtr.Zero)
                {
                    id_setShowViewWhileRefreshing_Z = JNIEnv.GetMethodID(class_ref, "setShowViewWhileRefreshing", "(Z)V");
                }
                JNIEnv.CallVoidMethod(Handle, id_setShowViewWhileRefreshing_Z, new JValue[] { new JValue(value) });
            }
        }

        /// <summary>
        /// Protected and not overridable from C#; it calls Java's addViewInternal with a view and
        /// layout params, without an index.
        /// </summary>
        [Register("addViewInternal", "(Landroid/view/View;Landroid/view/ViewGroup$LayoutParams;)V", "")]
        protected void AddViewInternal(Android.Views.View p0, Android.Views.ViewGroup.LayoutParams p1)
        {
            if (id_addViewInternal_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ == IntPtr.Zero)
            {
                id_addViewInternal_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ = JNIEnv.GetMethodID(class_ref, "addViewInternal", "(Landroid/view/View;Landroid/view/ViewGroup$LayoutParams;)V");
            }
            JNIEnv.CallVoidMethod(Handle, id_addViewInternal_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_, new JValue[] { new JValue(p0), new JValue(p1) });
        }

        /// <summary>
        /// The overload with an int index binds the (View, int, LayoutParams) signature, so it
        /// needs a cached ID separate from the two-argument form.
        /// </summary>
        [Register("addViewInternal", "(Landroid/view/View;ILandroid/view/ViewGroup$LayoutParams;)V", "")]
        protected void AddViewInternal(Android.Views.View p0, int p1, Android.Views.ViewGroup.LayoutParams p2)
        {
            if (id_addViewInternal_Landroid_view_View_ILandroid_view_ViewGroup_LayoutParams_ == IntPtr.Zero)
            {
                id_addViewInternal_Landroid_view_View_ILandroid_view_ViewGroup_LayoutParams_ = JNIEnv.GetMethodID(class_ref, "addViewInternal", "(Landroid/view/View;ILandroid/view/ViewGroup$LayoutParams;)V");
            }
            // Arguments are wrapped in order, and the int goes into a JValue next to the object
            // references to match the JNI signature.
            JNIEnv.CallVoidMethod(Handle, id_addViewInternal_Landroid_view_View_ILandroid_view_ViewGroup_LayoutParams_, new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2) });
        }

        /// <summary>
        /// Provides the delegate through which Java's createLoadingLayout reaches a C# override,
        /// built once and cached in the cb_ field.
        /// </summary>
        private static Delegate GetCreateLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_Handler()
        {
            if (cb_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_ == null)
            {
                cb_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_CreateLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_));
            }
            return cb_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_;
        }

        /// <summary>
        /// Java passes three object handles beyond this; each is wrapped with DoNotTransfer because
        /// the caller still owns the references.
        /// </summary>
        private static IntPtr n_CreateLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            PullToRefreshBase.Mode mode = Java.Lang.Object.GetObject<PullToRefreshBase.Mode>(native_p1, JniHandleOwnership.DoNotTransfer);
            TypedArray attributes = Java.Lang.Object.GetObject<TypedArray>(native_p2, JniHandleOwnership.DoNotTransfer);
            // The LoadingLayout returned by the C# method becomes a new local reference that Java
            // receives as its result.
            return JNIEnv.ToLocalJniHandle(__this.CreateLoadingLayout(context, mode, attributes));
        }

        /// <summary>
        /// Protected and virtual, with a Register connector, so a subclass override is used both
        /// when C# calls it and when Java calls createLoadingLayout.
        /// </summary>
        [Register("createLoadingLayout", "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;Landroid/content/res/TypedArray;)Lcom/dranerel/pulltorefresh/library/internal/LoadingLayout;", "GetCreateLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_Handler")]
        protected virtual LoadingLayout CreateLoadingLayout(Android.Content.Context p0, PullToRefreshBase.Mode p1, Android.Content.Res.TypedArray p2)
        {
            if (id_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_ == IntPtr.Zero)
            {
                id_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_ = JNIEnv.GetMethodID(class_ref, "createLoadingLayout", "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;Landroid/content/res/TypedArray;)Lcom/dranerel/pulltorefresh/library/internal/LoadingLayout;");
            }
            LoadingLayout layout;
            // When the runtime type is exactly this binding type, the virtual JNI call is used;
            // otherwise the Java base implementation is called non-virtually, which keeps an
            // override that calls base from re-entering itself.
            if (GetType() == ThresholdType)
            {
                layout = Java.Lang.Object.GetObject<LoadingLayout>(JNIEnv.CallObjectMethod(Handle, id_createLoadingLayout_Landroid_content_Context_Lcom_dranerel_pulltorefresh_library_PullToRefreshBase_Mode_Landroid_content_res_TypedArray_, new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2) }), JniHandleOwnership.TransferLocalRef);
            }
            else
            {
                layout = Java.Lang.Object.GetObject<LoadingLayout>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "createLoadingLayout", "(Landroid/content/Context;Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Mode;Landroid/content/res/TypedArray;)Lcom/dranerel/pulltorefresh/library/internal/LoadingLayout;"), new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2) }), JniHandleOwnership.TransferLocalRef);
            }
            // A single exit point for both branches; the returned wrapper owns the Java local
            // reference.
            return layout;
        }

        /// <summary>
        /// Caches the bridge for Java's createLoadingLayoutProxy(boolean, boolean).
        /// </summary>
        private static Delegate GetCreateLoadingLayoutProxy_ZZHandler()
        {
            if (cb_createLoadingLayoutProxy_ZZ == null)
            {
                cb_createLoadingLayoutProxy_ZZ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool, bool, IntPtr>(n_CreateLoadingLayoutProxy_ZZ));
            }
            return cb_createLoadingLayoutProxy_ZZ;
        }

        /// <summary>
        /// The two Java booleans arrive already marshaled as C# bools and are passed to the
        /// override unchanged.
        /// </summary>
        private static IntPtr n_CreateLoadingLayoutProxy_ZZ(IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The proxy is handed back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this.CreateLoadingLayoutProxy(p0, p1));
        }

        /// <summary>
        /// Overridable from both sides like CreateLoadingLayout; the two flags are passed through
        /// unchanged.
        /// </summary>
        [Register("createLoadingLayoutProxy", "(ZZ)Lcom/dranerel/pulltorefresh/library/LoadingLayoutProxy;", "GetCreateLoadingLayoutProxy_ZZHandler")]
        protected virtual LoadingLayoutProxy CreateLoadingLayoutProxy(bool p0, bool p1)
        {
            if (id_createLoadingLayoutProxy_ZZ == IntPtr.Zero)
            {
                id_createLoadingLayoutProxy_ZZ = JNIEnv.GetMethodID(class_ref, "createLoadingLayoutProxy", "(ZZ)Lcom/dranerel/pulltorefresh/library/LoadingLayoutProxy;");
            }
            // Same threshold test as the other virtual members; in the non-virtual branch the ID
            // is looked up again against ThresholdClass instead of being read from the cache.
            if (GetType() == ThresholdType)
            {
                return Java.Lang.Object.GetObject<LoadingLayoutProxy>(JNIEnv.CallObjectMethod(Handle, id_createLoadingLayoutProxy_ZZ, new JValue[] { new JValue(p0), new JValue(p1) }), JniHandleOwnership.TransferLocalRef);
            }
            return Java.Lang.Object.GetObject<LoadingLayoutProxy>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "createLoadingLayoutProxy", "(ZZ)Lcom/dranerel/pulltorefresh/library/LoadingLayoutProxy;"), new JValue[] { new JValue(p0), new JValue(p1) }), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Registers the bridge for Java's createRefreshableView; since the C# method is abstract,
        /// this callback is the only path by which Java gets the content view.
        /// </summary>
        private static Delegate GetCreateRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_Handler()
        {
            if (cb_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_ == null)
            {
                cb_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_CreateRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_));
            }
            return cb_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_;
        }

        /// <summary>
        /// Unwraps the context and attribute set without taking ownership, then asks the subclass
        /// for the view.
        /// </summary>
        private static IntPtr n_CreateRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            PullToRefreshBase __this = Java.Lang.Object.GetObject<PullToRefreshBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            IAttributeSet attrs = Java.Lang.Object.GetObject<IAttributeSet>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The subclass's result, typed only as Java.Lang.Object, goes back to Java as a local
            // reference; Java expects a View.
            return JNIEnv.ToLocalJniHandle(__this.CreateRefreshableView(context, attrs));
        }

        /// <summary>
        /// Forwards to Java's demo() and returns its boolean as reported; the empty connector means
        /// C# subclasses cannot change it.
        /// </summary>
        [Register("demo", "()Z", "")]
        public bool Demo()
        {
            if (id_demo == IntPtr.Zero)
            {
                id_demo = JNIEnv.GetMethodID(class_ref, "demo", "()Z");
            }
            return JNIEnv.CallBooleanMethod(Handle, id_demo);
        }

        /// <summary>
        /// Protected and forwarded directly to Java; it returns nothing, and any effect is held in
        /// the Java object.
        /// </summary>
        [Register("disableLoadingLayoutVisibilityChanges", "()V", "")]
        protected void DisableLoadingLayoutVisibilityChanges()
        {
            if (id_disableLoadingLayoutVisibilityChanges == IntPtr.Zero)
            {
                id_disableLoadingLayoutVisibilityChanges = JNIEnv.GetMethodID(class_ref, "disableLoadingLayoutVisibilityChanges", "()V");
            }
            JNIEnv.CallVoidMethod(Handle, id_disableLoadingLayoutVisibilityChanges);
        }

        /// <summary>
        /// Binds the (ZZ) overload of getLoadingLayoutProxy, whose cached ID,
        /// id_getLoadingLayoutProxy_ZZ, is separate from the parameterless property's.
        /// </summary>
        [Register("getLoadingLayoutProxy", "(ZZ)Lcom/dranerel/pulltorefresh/library/ILoadingLayout;", "")]
        public ILoadingLayout GetLoadingLayoutProxy(bool p0, bool p1)
        {
            if (id_getLoadingLayoutProxy_ZZ == IntPtr.Zero)
            {
                id_getLoadingLayoutProxy_ZZ = JNIEnv.GetMethodID(class_ref, "getLoadingLayoutProxy", "(ZZ)Lcom/dranerel/pulltorefresh/library/ILoadingLayout;");
            }
            // Both flags go to Java in order as JValues, and the result is wrapped as
            // ILoadingLayout with ownership of the returned local reference.
            return Java.Lang.Object.GetObject<ILoadingLayout>(JNIEnv.CallObjectMethod(Handle, id_getLoadingLayoutProxy_ZZ, new JValue[] { new JValue(p0), new JValue(p1) }), JniHandleOwnership.TransferLocalRef);
        }
    }
}

using System;
using Android.Runtime;

namespace Com.Dranerel.Pulltorefresh.Library {

	/// <summary>
	/// A WebView that refreshes when pulled; RefreshableView is the WebView.
	/// </summary>
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/PullToRefreshWebView", DoNotGenerateAcw=true)]
	public class PullToRefreshWebView : global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/PullToRefreshWebView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PullToRefreshWebView); }
		}

		protected PullToRefreshWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_isReadyForPullEnd;
		protected override bool IsReadyForPullEnd {
			[Register ("isReadyForPullEnd", "()Z", "GetIsReadyForPullEndHandler")]
			get {
				if (id_isReadyForPullEnd == IntPtr.Zero)
					id_isReadyForPullEnd = JNIEnv.GetMethodID (class_ref, "isReadyForPullEnd", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isReadyForPullEnd);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReadyForPullEnd", "()Z"));
			}
		}

		static IntPtr id_isReadyForPullStart;
		protected override bool IsReadyForPullStart {
			[Register ("isReadyForPullStart", "()Z", "GetIsReadyForPullStartHandler")]
			get {
				if (id_isReadyForPullStart == IntPtr.Zero)
					id_isReadyForPullStart = JNIEnv.GetMethodID (class_ref, "isReadyForPullStart", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isReadyForPullStart);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReadyForPullStart", "()Z"));
			}
		}

		static IntPtr id_getPullToRefreshScrollDirection;
		public override global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation PullToRefreshScrollDirection {
			[Register ("getPullToRefreshScrollDirection", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;", "GetGetPullToRefreshScrollDirectionHandler")]
			get {
				if (id_getPullToRefreshScrollDirection == IntPtr.Zero)
					id_getPullToRefreshScrollDirection = JNIEnv.GetMethodID (class_ref, "getPullToRefreshScrollDirection", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation> (JNIEnv.CallObjectMethod (Handle, id_getPullToRefreshScrollDirection), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<global::Com.Dranerel.Pulltorefresh.Library.PullToRefreshBase.Orientation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPullToRefreshScrollDirection", "()Lcom/dranerel/pulltorefresh/library/PullToRefreshBase$Orientation;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_;
		[Register ("createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;", "GetCreateRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		protected override global::Java.Lang.Object CreateRefreshableView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
		{
			if (id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_createRefreshableView_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createRefreshableView", "(Landroid/content/Context;Landroid/util/AttributeSet;)Landroid/view/View;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}
	}
}

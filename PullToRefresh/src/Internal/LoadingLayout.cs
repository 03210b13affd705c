using System;
using Android.Runtime;

namespace Com.Dranerel.Pulltorefresh.Library.Internal {

	/// <summary>
	/// The header or footer view that shows the pull, release and refreshing texts. It is made by
	/// Java; managed code only wraps it.
	/// </summary>
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/internal/LoadingLayout", DoNotGenerateAcw=true)]
	public class LoadingLayout : global::Android.Widget.FrameLayout {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/internal/LoadingLayout", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoadingLayout); }
		}

		protected LoadingLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

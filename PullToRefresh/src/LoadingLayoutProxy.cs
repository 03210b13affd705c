using System;
using Android.Runtime;

namespace Com.Dranerel.Pulltorefresh.Library {

	/// <summary>
	/// Passes each loading-layout setter on to the header and/or footer loading layouts. It is
	/// made by Java; managed code reaches it as an ILoadingLayout.
	/// </summary>
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/LoadingLayoutProxy", DoNotGenerateAcw=true)]
	public class LoadingLayoutProxy : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dranerel/pulltorefresh/library/LoadingLayoutProxy", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoadingLayoutProxy); }
		}

		protected LoadingLayoutProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

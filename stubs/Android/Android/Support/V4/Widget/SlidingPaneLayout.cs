// Stand-in for the support library's android.support.v4.widget package: the app only imports the namespace.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Widget
{
	[Register("android/support/v4/widget/SlidingPaneLayout", DoNotGenerateAcw = true)]
	public class SlidingPaneLayout : ViewGroup
	{
		public SlidingPaneLayout(Context context) : base(context)
		{
		}

		public SlidingPaneLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected SlidingPaneLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

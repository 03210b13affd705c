// Stand-in for android.content.Context.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context()
		{
		}

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual Android.Content.Res.Resources Resources
		{
			get { return Android.Content.Res.Resources.System; }
		}

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}
	}
}

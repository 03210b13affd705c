// Stand-in for android.app.Application: the process-wide context.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : Context
	{
		static Application current;

		public Application()
		{
			current = this;
		}

		protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The running application's context.</summary>
		public static Context Context
		{
			get { return current ?? new Application(); }
		}
	}
}

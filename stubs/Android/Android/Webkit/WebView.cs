// Stand-in for android.webkit.WebView: it keeps the page it was given and the script interfaces added to it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	[Register("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : ViewGroup
	{
		public WebView(Context context) : base(context)
		{
		}

		public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public string Url { get; private set; }

		internal readonly Dictionary<string, Java.Lang.Object> JavascriptInterfaces = new Dictionary<string, Java.Lang.Object>();

		public void LoadUrl(string url)
		{
			Url = url;
		}

		public void AddJavascriptInterface(Java.Lang.Object obj, string name)
		{
			JavascriptInterfaces[name] = obj;
		}
	}
}

// Stand-in for android.widget.Toast: showing a toast records its text, which the device prints.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	[Register("android/widget/Toast", DoNotGenerateAcw = true)]
	public class Toast : Java.Lang.Object
	{
		/// <summary>The text of every toast shown, oldest first (lock it to read).</summary>
		internal static readonly List<string> Shown = new List<string>();

		string text;

		public Toast(Context context)
		{
		}

		protected Toast(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public ToastLength Duration { get; set; }

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast(context) { text = text ?? "", Duration = duration };
		}

		public static Toast MakeText(Context context, int resId, ToastLength duration)
		{
			return MakeText(context, context.Resources.GetString(resId), duration);
		}

		public void SetText(string s)
		{
			text = s ?? "";
		}

		public void Show()
		{
			lock (Shown)
				Shown.Add(text);
		}
	}
}

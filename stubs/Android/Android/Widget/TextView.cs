// Stand-in for android.widget.TextView: keeps its text.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context)
		{
		}

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual string Text
		{
			get { return text; }
			set { text = value ?? ""; }
		}

		public Java.Lang.ICharSequence TextFormatted
		{
			get { return new Java.Lang.String(Text); }
			set { Text = value == null ? "" : value.ToString(); }
		}

		public void SetText(Java.Lang.ICharSequence value, TextView.BufferType type)
		{
			TextFormatted = value;
		}

		public enum BufferType
		{
			Normal,
			Spannable,
			Editable,
		}
	}
}

// Stand-in for android.text.style: the app only imports the namespace; text styles only change looks.
using System;
using Android.Runtime;

namespace Android.Text.Style
{
	[Register("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
	public abstract class CharacterStyle : Java.Lang.Object
	{
		protected CharacterStyle()
		{
		}

		protected CharacterStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

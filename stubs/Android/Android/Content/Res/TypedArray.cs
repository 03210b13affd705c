// Stand-in for android.content.res.TypedArray: a view's styled attributes; the bound libraries only pass it on.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public sealed class TypedArray : Java.Lang.Object
	{
	}
}

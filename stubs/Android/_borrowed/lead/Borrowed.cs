// Placeholders for types that other stand-in authors write; deleted when their real types are merged.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public sealed partial class TypedArray : Java.Lang.Object
	{
	}
}

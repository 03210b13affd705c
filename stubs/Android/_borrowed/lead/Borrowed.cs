// Placeholders for types that other stand-in authors write; deleted when their real types are merged.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public partial class Typeface : Java.Lang.Object
	{
	}
}

namespace Android.Graphics.Drawables
{
	[Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
	}
}

namespace Android.Content.Res
{
	[Register("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public sealed partial class TypedArray : Java.Lang.Object
	{
	}
}

namespace Android.Views.InputMethods
{
	internal static class Placeholder
	{
	}
}

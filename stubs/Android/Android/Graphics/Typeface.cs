// Stand-in for android.graphics.Typeface: fonts only change looks, so a typeface keeps the asset path it was made
// from and never reads the file (the app's font files are empty placeholders).
using System;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	[Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object
	{
		Typeface(string path)
		{
			Path = path;
		}

		protected Typeface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal string Path { get; private set; }

		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			return new Typeface(path);
		}
	}

	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		FilterBitmap = 2,
		Dither = 4,
		UnderlineText = 8,
		StrikeThruText = 16,
		FakeBoldText = 32,
		LinearText = 64,
		SubpixelText = 128,
	}
}

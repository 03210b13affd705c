// Stand-in for android.util.DisplayMetrics: the stand-in phone is 720x1280 px at density 2.0 (xhdpi).
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		internal static readonly DisplayMetrics Screen = new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2f, ScaledDensity = 2f };

		public DisplayMetrics()
		{
		}

		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
		public float ScaledDensity { get; set; }

		public void SetTo(DisplayMetrics o)
		{
			WidthPixels = o.WidthPixels;
			HeightPixels = o.HeightPixels;
			Density = o.Density;
			ScaledDensity = o.ScaledDensity;
		}
	}
}

// Stand-in for android.widget.ImageView and ImageButton: keep the picture set (as a drawable that names its
// resource or bitmap), its scale type and alpha.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		ScaleType scaleType = ScaleType.FitCenter;

		public ImageView(Context context) : base(context)
		{
		}

		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The picture shown; its ToString names the resource or bitmap.</summary>
		public Drawable Drawable { get; private set; }

		/// <summary>0 (transparent) to 255 (opaque).</summary>
		public int ImageAlpha { get; private set; } = 255;

		public void SetImageResource(int resId)
		{
			Drawable = resId == 0 ? null : Drawable.FromResourceId(resId);
		}

		public void SetImageDrawable(Drawable drawable)
		{
			Drawable = drawable;
		}

		public void SetImageBitmap(Bitmap bm)
		{
			Drawable = bm == null ? null : new BitmapDrawable(bm);
		}

		public void SetAlpha(int alpha)
		{
			ImageAlpha = alpha;
		}

		public void SetScaleType(ScaleType scaleType)
		{
			this.scaleType = scaleType;
		}

		public ScaleType GetScaleType()
		{
			return scaleType;
		}

		[Register("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed class ScaleType : Java.Lang.Object
		{
			readonly string name;

			ScaleType(string name)
			{
				this.name = name;
			}

			public static readonly ScaleType Center = new ScaleType("CENTER");
			public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
			public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");
			public static readonly ScaleType FitStart = new ScaleType("FIT_START");

			public override string ToString()
			{
				return name;
			}
		}
	}

	[Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context)
		{
			Clickable = true;
		}

		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}

		protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

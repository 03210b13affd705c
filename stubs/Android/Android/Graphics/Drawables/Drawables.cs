// Stand-in for android.graphics.drawable: drawables only change looks, so each keeps what it was made from (a
// resource, a colour or a bitmap). A drawable resource gives the class its file's root element names:
// <animation-list> an AnimationDrawable, <selector> a StateListDrawable, another XML a GradientDrawable, a
// picture a BitmapDrawable.
using System;
using System.IO;
using System.Xml.Linq;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	[Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable()
		{
		}

		protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The drawable or color resource it was made from; 0 when made in code.</summary>
		internal int ResourceId { get; set; }

		/// <summary>A drawable for a drawable (or color) resource; Resources.GetDrawable and
		/// View.SetBackgroundResource use it.</summary>
		internal static Drawable FromResourceId(int id)
		{
			string kind = ResourceTable.Name(id).Key;
			Drawable d;
			if (kind == "Color") {
				d = new ColorDrawable(Color.ParseColor(ResourceTable.Value(id, "Color").Trim()));
			} else if (kind != "Drawable") {
				throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a drawable");
			} else {
				string file = ResourceTable.Drawable(id);
				if (file == null)
					throw new Resources.NotFoundException("File res/drawable/" + ResourceTable.Name(id).Value + " from drawable resource ID #0x" + id.ToString("x"));
				if (!file.EndsWith(".xml")) {
					d = new BitmapDrawable(BitmapFactory.DecodeResource(null, id));
				} else {
					string root = XDocument.Load(file).Root.Name.LocalName;
					d = root == "animation-list" ? new AnimationDrawable() : root == "selector" ? new StateListDrawable() : (Drawable)new GradientDrawable();
				}
			}
			d.ResourceId = id;
			return d;
		}

		public override string ToString()
		{
			return ResourceId != 0 ? ResourceTable.Name(ResourceId).Key.ToLowerInvariant() + "/" + ResourceTable.Name(ResourceId).Value : GetType().Name;
		}
	}

	[Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		protected ColorDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Color Color { get; set; }

		public override string ToString()
		{
			return ResourceId != 0 ? base.ToString() : "color " + Color;
		}
	}

	[Register("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public BitmapDrawable(Resources res, Bitmap bitmap) : this(bitmap)
		{
		}

		protected BitmapDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Bitmap Bitmap { get; private set; }

		public override string ToString()
		{
			return ResourceId != 0 || Bitmap == null ? base.ToString() : Bitmap.ToString();
		}
	}

	[Register("android/graphics/drawable/AnimationDrawable", DoNotGenerateAcw = true)]
	public class AnimationDrawable : Drawable
	{
		public AnimationDrawable()
		{
		}

		protected AnimationDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public bool IsRunning { get; private set; }

		public void Start()
		{
			IsRunning = true;
		}

		public void Stop()
		{
			IsRunning = false;
		}
	}

	[Register("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
	public class GradientDrawable : Drawable
	{
		public GradientDrawable()
		{
		}

		protected GradientDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	[Register("android/graphics/drawable/StateListDrawable", DoNotGenerateAcw = true)]
	public class StateListDrawable : Drawable
	{
		public StateListDrawable()
		{
		}

		protected StateListDrawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

// Stand-in for android.graphics.Bitmap and BitmapFactory: pictures only change looks, so a bitmap is a
// placeholder that keeps its size (read from a PNG or JPEG header when there is one) and where it came from.
using System;
using System.IO;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	[Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap(int width, int height, string source)
		{
			Width = width;
			Height = height;
			Source = source;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
		public bool IsRecycled { get; private set; }

		/// <summary>What the bitmap was made from ("bytes", "drawable/x", "created").</summary>
		internal string Source { get; private set; }

		public void Recycle()
		{
			IsRecycled = true;
		}

		public static Bitmap CreateBitmap(int width, int height, Config config)
		{
			return new Bitmap(width, height, "created");
		}

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			return new Bitmap(dstWidth, dstHeight, src.Source);
		}

		public override string ToString()
		{
			return "Bitmap " + Width + "x" + Height + " (" + Source + ")";
		}

		[Register("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed class Config : Java.Lang.Object
		{
			Config()
			{
			}

			public static readonly Config Argb8888 = new Config();
			public static readonly Config Rgb565 = new Config();
		}
	}

	[Register("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			return DecodeByteArray(data, offset, length, null);
		}

		/// <summary>Null for no bytes; otherwise a placeholder of the picture's size (1x1 when the header is unknown).</summary>
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
		{
			if (data == null || length <= 0)
				return null;
			return Decode(new ArraySegment<byte>(data, offset, length), opts, "bytes");
		}

		public static Bitmap DecodeResource(Resources res, int id)
		{
			return DecodeResource(res, id, null);
		}

		/// <summary>A placeholder for a picture file in Resources/drawable; null for an XML drawable, as on Android.</summary>
		public static Bitmap DecodeResource(Resources res, int id, Options opts)
		{
			string file = ResourceTable.Drawable(id);
			if (file == null || file.EndsWith(".xml"))
				return null;
			return Decode(new ArraySegment<byte>(File.ReadAllBytes(file)), opts, "drawable/" + ResourceTable.Name(id).Value);
		}

		static Bitmap Decode(ArraySegment<byte> bytes, Options opts, string source)
		{
			int width, height;
			if (!Size(bytes, out width, out height))
				width = height = 1;
			int sample = opts != null && opts.InSampleSize > 1 ? opts.InSampleSize : 1;
			width = Math.Max(1, width / sample);
			height = Math.Max(1, height / sample);
			if (opts != null) {
				opts.OutWidth = width;
				opts.OutHeight = height;
				if (opts.InJustDecodeBounds)
					return null;
			}
			return new Bitmap(width, height, source);
		}

		static bool Size(ArraySegment<byte> b, out int width, out int height)
		{
			width = height = 0;
			int n = b.Count;
			// PNG: the IHDR chunk follows the 8-byte signature.
			if (n >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G') {
				width = b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19];
				height = b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23];
				return true;
			}
			// JPEG: walk the segments to a start-of-frame marker.
			if (n >= 4 && b[0] == 0xff && b[1] == 0xd8) {
				int i = 2;
				while (i + 9 < n && b[i] == 0xff) {
					int marker = b[i + 1];
					int len = b[i + 2] << 8 | b[i + 3];
					if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc) {
						height = b[i + 5] << 8 | b[i + 6];
						width = b[i + 7] << 8 | b[i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}

		[Register("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public bool InPurgeable { get; set; }
			public bool InInputShareable { get; set; }
			public bool InDither { get; set; }
			public Bitmap.Config InPreferredConfig { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}
}

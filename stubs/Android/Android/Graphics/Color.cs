// Stand-in for Xamarin's Android.Graphics.Color: an ARGB colour value.
using System;
using System.Globalization;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color(int argb)
		{
			this.argb = argb;
		}

		public Color(int r, int g, int b) : this(r, g, b, 255)
		{
		}

		public Color(int r, int g, int b, int a)
		{
			argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff);
		}

		public byte A
		{
			get { return (byte)(argb >> 24); }
		}

		public byte R
		{
			get { return (byte)(argb >> 16); }
		}

		public byte G
		{
			get { return (byte)(argb >> 8); }
		}

		public byte B
		{
			get { return (byte)argb; }
		}

		public static readonly Color Transparent = new Color(0);
		public static readonly Color Black = new Color(unchecked((int)0xff000000));
		public static readonly Color White = new Color(unchecked((int)0xffffffff));

		public int ToArgb()
		{
			return argb;
		}

		/// <summary>"#rrggbb" or "#aarrggbb", as android.graphics.Color.parseColor.</summary>
		public static Color ParseColor(string colorString)
		{
			if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)) {
				uint value;
				if (uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
					return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xff000000 : value)));
			}
			throw new ArgumentException("Unknown color");
		}

		public override string ToString()
		{
			return "#" + argb.ToString("x8");
		}
	}
}

// Borrowed from helper "views" (android.graphics.Color): only what the host code uses.
namespace Android.Graphics
{
	public struct Color
	{
		public int A, R, G, B;

		public static Color ParseColor(string colorString)
		{
			uint v = System.Convert.ToUInt32(colorString.TrimStart('#'), 16);
			if (colorString.Length == 7)
				v |= 0xff000000;
			return new Color { A = (int)(v >> 24), R = (int)(v >> 16) & 255, G = (int)(v >> 8) & 255, B = (int)v & 255 };
		}
	}
}

/*
 * Pairs a bitmap with a status string for one displayed image.
 */
using Android.Graphics;

namespace cz.evvilia.Evvilia
{
	public class BitmapWithStatus
	{
		public Bitmap image { get; set; }

		public string status { get; set; }
	}
}

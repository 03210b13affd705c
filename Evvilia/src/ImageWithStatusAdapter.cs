/*
 * Shows each BitmapWithStatus as a fixed-size image whose background color reflects its status
 * string. The adapter keeps a reference to the caller's list rather than a copy. AddImage and any
 * outside change to that list both change what Count and GetView see, but neither calls
 * NotifyDataSetChanged.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace cz.evvilia.Evvilia
{
	class ImageWithStatusAdapter : BaseAdapter
	{
		Context mContext;
		List<BitmapWithStatus> images;

		public ImageWithStatusAdapter (Context c, List<BitmapWithStatus> data)
		{
			mContext = c;
			images = data;
		}

		public void AddImage (BitmapWithStatus bitmap)
		{
			images.Add (bitmap);
		}

		public override int Count
		{
			get { return images.Count; }
		}

		public override Java.Lang.Object GetItem(int position) 
		{
			return null;
		}

		public override long GetItemId(int position) 
		{
			return 0;
		}

		public override View GetView(int position, View convertView, ViewGroup parent) 
		{
			ImageView imageView;

			BitmapWithStatus item = images [position];

			if (convertView == null) 
			{  
				imageView = new ImageView (mContext);

				// The height is the 33 dp image plus the padding, which is already in pixels.
				var paddingBottom = Utils.ConvertToPixelFromDp (2, mContext.Resources);

				// New views are 33 dp wide and 33 dp plus 2 dp tall; FitStart keeps the image at
				// the top, so the bottom padding strip shows the background color.
				imageView.LayoutParameters = new AbsListView.LayoutParams (
						Utils.ConvertToPixelFromDp (33, mContext.Resources),
						Utils.ConvertToPixelFromDp (33, mContext.Resources) + paddingBottom);
				imageView.SetScaleType (ImageView.ScaleType.FitStart);
				imageView.SetPadding (0, 0, 0, paddingBottom);
			} 
			else
				imageView = (ImageView)convertView;

			imageView.SetImageBitmap (item.image);

			// Matching is exact and case-sensitive; a null or unknown status falls to the
			// transparent background.
			switch (item.status)
			{
				case "OPEN":
					imageView.SetBackgroundColor (Color.ParseColor ("#b0b0b0"));
					break;
				case "REJECTED":
					imageView.SetBackgroundColor (Color.ParseColor ("#e25542"));
					break;
				case "DONE":
					imageView.SetBackgroundColor (Color.ParseColor ("#2ab09a"));
					break;
				default:
					imageView.SetBackgroundColor (Color.Transparent);
					break;
			}

			return imageView;
		}
	}
}

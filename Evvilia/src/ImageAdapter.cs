using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
namespace cz.evvilia.Evvilia
{
	public class ImageAdapter : BaseAdapter
	{
		private Context mContext;
		private List<Bitmap> images;

		public ImageAdapter(Context c, List<Bitmap> data)
		{
			mContext = c;
			images = data;
		}

		#region implemented abstract members of BaseAdapter

		public override Java.Lang.Object GetItem (int position)
		{
			return null;
		}

		public override long GetItemId (int position)
		{
			return 0;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ImageView imageView;
			if (convertView == null) {
				imageView = new ImageView (mContext);
				imageView.LayoutParameters = new AbsListView.LayoutParams (Utils.ConvertToPixelFromDp(33, mContext.Resources), Utils.ConvertToPixelFromDp(33, mContext.Resources));
				imageView.SetScaleType (ImageView.ScaleType.CenterCrop);
				imageView.SetPadding (0, 0, 0, 0);
			} else {
				imageView = (ImageView)convertView;
			}

			imageView.SetImageBitmap (images[position]);
			return imageView;
		}

		#endregion

		#region implemented abstract members of BaseAdapter

		public override int Count {
			get {
				return images.Count;
			}
		}

		#endregion
	}
}

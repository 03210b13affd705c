/*
 * Backs a non-interactive ranking list of users. The constructor loads the users for the stored
 * current user id and decodes each user's cached picture once. GetView then fills recycled row
 * views from that list and the picture cache. Each row shows a 1-based rank, the full name, and
 * the picture or a placeholder when none was cached; the count view is always hidden.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace cz.evvilia.Evvilia
{
	class FlinqboardBaseAdapter : BaseAdapter
	{
		Activity activity;

		Drawable nophoto;
		Typeface tf_text;
		LayoutInflater mInflater;
		/// <summary>
		/// Decoded pictures keyed by user id. A user is absent here when no file named after their
		/// facebookid was found, and Add throws if two users share an id.
		/// </summary>
		Dictionary<long,Bitmap> profile_pics = new Dictionary<long,Bitmap>();

		List<FlinqboardUser> data = new List<FlinqboardUser>();

		public FlinqboardBaseAdapter (Activity activity)
		{
			this.activity = activity;

			mInflater = LayoutInflater.From (activity);
			nophoto = activity.Resources.GetDrawable (Resource.Drawable.no_photo_small);
			tf_text = Typeface.CreateFromAsset (activity.Assets, "Fonts/OpenSans-Light.ttf");

			var currentUserId = DataStorage.GetLong ("CurrentUserId", activity);

			data = DataObjects.GetFlinqboardUsers (currentUserId, activity);
			foreach (var u in data)
			{
				// Looks for a stored file named facebookid + ".jpg"; a null result leaves that
				// user to the placeholder in GetView.
				var pp = DataStorage.LoadFile (u.facebookid + ".jpg", activity, false);

				if (pp != null)
					profile_pics.Add (u.id, BitmapFactory.DecodeByteArray (pp, 0, pp.Length, Utils.GetBitmapFactoryOptions ()));
			}
		}

		public override int Count
		{
			get { return data.Count; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// No item object is exposed; GetView reads data by position directly.
			return null;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;

			FlinqboardUser item = data [position];

			// A new row is inflated and its views looked up once, then kept in a ViewHolder on the
			// row's Tag; recycled rows reuse that holder and skip the lookups.
			if (convertView == null)
			{
				convertView = mInflater.Inflate (Resource.Layout.FlinqboardItem, null);
				holder = new ViewHolder ();
				holder.tvPosition = ((TextView)convertView.FindViewById (Resource.Id.tvPosition));
				holder.tvPositionUser = ((TextView)convertView.FindViewById (Resource.Id.tvPositionUser));
				holder.tvPositionCount = ((TextView)convertView.FindViewById (Resource.Id.tvPositionCount));
				holder.ivPositionUserPic = ((ImageView)convertView.FindViewById (Resource.Id.ivPositionUserPic));
				holder.ivPositionUserPic.Tag = position;

				holder.tvPosition.SetTypeface (tf_text, TypefaceStyle.Normal);
				holder.tvPositionUser.SetTypeface (tf_text, TypefaceStyle.Normal);
				holder.tvPositionCount.SetTypeface (tf_text, TypefaceStyle.Normal);

				holder.tvPosition.PaintFlags = holder.tvPosition.PaintFlags | PaintFlags.SubpixelText;
				holder.tvPositionUser.PaintFlags = holder.tvPositionUser.PaintFlags | PaintFlags.SubpixelText;
				holder.tvPositionCount.PaintFlags = holder.tvPositionCount.PaintFlags | PaintFlags.SubpixelText;

				convertView.Tag = holder;
			}
			else
				holder = (ViewHolder)convertView.Tag;

			// Rank is 1-based: position 0 shows "1." and position 4 shows "5.".
			holder.tvPosition.Text = (position + 1).ToString () + ".";

			if (profile_pics.ContainsKey (item.id))
				holder.ivPositionUserPic.SetImageBitmap (profile_pics [item.id]);
			else
				holder.ivPositionUserPic.SetImageDrawable (nophoto);

			holder.tvPositionUser.Text = item.firstname + " " + item.lastname;
			holder.tvPositionCount.Text = item.count.ToString ();
			// The count is set but hidden on every bind, including recycled rows.
			holder.tvPositionCount.Visibility = ViewStates.Gone;

			convertView.Enabled = false;
			return convertView;
		}

		class ViewHolder : Java.Lang.Object
		{
			public TextView tvPosition;
			public ImageView ivPositionUserPic;
			public TextView tvPositionUser;
			public TextView tvPositionCount;
		}
	}
}

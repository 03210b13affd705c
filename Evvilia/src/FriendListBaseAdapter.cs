using System;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Graphics;
using System.Collections.Generic;
using Android.Graphics.Drawables;
namespace cz.evvilia.Evvilia
{
	public class FriendListBaseAdapter : BaseAdapter 
	{
		Activity activity;
		List<User> users;
		List<User> orig_users;
		LayoutInflater mInflater;
		Dictionary<long, Bitmap> profile_pics = new Dictionary<long, Bitmap>();

		Drawable nophoto;
		Drawable add;
		Drawable remove;
		Drawable pending;

		Typeface tf_text;

		public FriendListBaseAdapter(Activity activity, List<User> data)
		{
			this.activity = activity;
			users = data;
			users.Sort();
			orig_users = data;
			mInflater = LayoutInflater.From(activity);
			nophoto = activity.Resources.GetDrawable(Resource.Drawable.nophoto);
			add = activity.Resources.GetDrawable(Resource.Drawable.green_plus);
			remove = activity.Resources.GetDrawable(Resource.Drawable.orange_search);
			pending = activity.Resources.GetDrawable(Resource.Drawable.yellow_hour);
			tf_text = Typeface.CreateFromAsset(activity.Assets, "Fonts/OpenSans-Light.ttf");
			foreach (User u in users)
			{
				byte[] data_user = DataStorage.LoadFile(u.facebookid + ".jpg", activity, false);
				if (data_user != null)
				{
					profile_pics.Add(u.id, BitmapFactory.DecodeByteArray(data_user, 0, data_user.Length, Utils.GetBitmapFactoryOptions()));
				}
			}
		}

		#region implemented abstract members of BaseAdapter

		public override Java.Lang.Object GetItem (int position)
		{
			return null;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public void FilterNames(string filter)
		{
			if (filter.Length == 0)
			{
				users = orig_users;
				this.NotifyDataSetChanged();
				return;
			}

			List<User> filtered_users = new List<User>();

			foreach (User u in orig_users)
			{
				string name = u.firstname + " " + u.lastname;
				if (name.ToLower().Contains(filter.ToLower()))
				{
					filtered_users.Add(u);
				}
			}
			users = filtered_users ;
			this.NotifyDataSetChanged();
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;
			if (convertView == null)
			{
				convertView = mInflater.Inflate(Resource.Layout.friends_list_row, null);
				holder = new ViewHolder();
				holder.tvName = (TextView)convertView.FindViewById(Resource.Id.listRowName);
				holder.ivPicture = (ImageView)convertView.FindViewById(Resource.Id.listRowImage);
				holder.tvName.PaintFlags |= PaintFlags.SubpixelText;
				convertView.Tag = holder;
			}
			else
			{
				holder = (ViewHolder)convertView.Tag;
			}

			holder.tvName.SetTypeface(tf_text, TypefaceStyle.Bold);
			holder.tvName.Text = users[position].firstname + " " + users[position].lastname;

			if (profile_pics.ContainsKey(users[position].id))
			{
				holder.ivPicture.SetImageBitmap(profile_pics[users[position].id]);
			}
			else
			{
				holder.ivPicture.SetImageDrawable(nophoto);
			}

			holder.tvName.SetTextColor(activity.Resources.GetColor(Resource.Color.white));
			holder.ivPicture.SetAlpha(0xff);

			switch (users[position].status)
			{
				case "FACEBOOK":
					holder.ivPicture.SetAlpha(0x96);
					holder.tvName.SetTextColor(activity.Resources.GetColor(Resource.Color.lightgrey));
					break;

				case "ACCEPTED":
					break;

				case "REQUESTED":
					if (users[position].requester)
					{
						holder.tvName.SetTypeface(tf_text, TypefaceStyle.Bold);
					}
					break;

				case "REJECTED":
					holder.ivPicture.SetAlpha(0x96);
					holder.tvName.SetTextColor(activity.Resources.GetColor(Resource.Color.lightgrey));
					break;

				case "CANCELLED":
					holder.ivPicture.SetAlpha(0x96);
					holder.tvName.SetTextColor(activity.Resources.GetColor(Resource.Color.lightgrey));	
					break;
			}

			return convertView;
		}

		public User GetFriend(int position)
		{
			return users[position];
		}

		public void RemoveFriend(User friend)
		{
			this.users.Remove(friend);
			this.NotifyDataSetChanged();
		}

		#endregion
		
		private class ViewHolder : Java.Lang.Object 
		{
			public TextView tvName;
			public ImageView ivPicture;
		}
		
		#region implemented abstract members of BaseAdapter

		public override int Count {
			get {
				return users.Count;
			}
		}

		#endregion
	}
}

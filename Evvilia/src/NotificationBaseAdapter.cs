/*
 * Turns raw notifications into display-ready rows for a non-interactive list. The constructor
 * picks a localized title and optional text for each supported event and entity type, skips the
 * rest, and gathers profile pictures; GetView binds rows from those results. Pictures of known
 * users are decoded up front and keyed by user id. Originators known only by facebookid are cached
 * as raw bytes, and any not stored locally are downloaded on a background thread that adds them on
 * the UI thread and refreshes the list. Building the adapter also resets the stored unread
 * notification count to zero.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
	public class NotificationBaseAdapter : BaseAdapter
	{
		private Drawable nophoto;
		private Typeface tf_text;
		private Activity activity;
		private LayoutInflater mInflater;
		/// <summary>
		/// Decoded pictures of users returned by DataObjects.GetUsers, keyed by user id; rows with
		/// an originator id read only from here.
		/// </summary>
		Dictionary<long,Bitmap> profile_pics = new Dictionary<long,Bitmap>();

		/// <summary>
		/// Undecoded picture bytes keyed by facebookid, for originators with no user id. It is
		/// filled from local files in the constructor and later from downloads, and its entries are
		/// decoded on every bind.
		/// </summary>
		Dictionary<string,byte[]> profile_pics_nofriends = new Dictionary<string, byte[]>();

		List<NotificationItem> data = new List<NotificationItem>();

		public NotificationBaseAdapter (Activity activity, List<Notification> data)
		{
			mInflater = LayoutInflater.From (activity);
			this.activity = activity;

			nophoto = activity.Resources.GetDrawable (Resource.Drawable.no_photo_small);
			tf_text = Android.Graphics.Typeface.CreateFromAsset (activity.Assets,"Fonts/OpenSans-Light.ttf");

			var currentUserId = DataStorage.GetLong ("CurrentUserId", activity);

			var fb_ids_to_download = new List<string> ();

			foreach (var notification in data)
			{
				var n = new NotificationItem ();

				// Three outcomes drive the title choice below. The originator's name selects the
				// variant with a name. Null, when the originator is the current user, selects the
				// variant without one. The initial empty string, kept when neither an originator
				// id nor a facebookid is present, puts an empty name into the "[user]" variant.
				var originator_name = string.Empty;

				if (notification.originator != null)
				{
					if (notification.originator != currentUserId)
						originator_name = notification.originator_name;
					else
						originator_name = null;
					n.originator = notification.originator;
				}
				else if (notification.originatorfacebookid != null)
				{
					originator_name = notification.originator_name;

					// Each facebookid is loaded or queued at most once, even when many
					// notifications share it; one already cached or already queued is skipped.
					if (!profile_pics_nofriends.ContainsKey (notification.originatorfacebookid) && !fb_ids_to_download.Contains (notification.originatorfacebookid))
					{
						var pp = DataStorage.LoadFile (notification.originatorfacebookid + ".jpg", activity, true);
						if (pp != null)
							profile_pics_nofriends.Add (notification.originatorfacebookid, pp);
						else
							fb_ids_to_download.Add (notification.originatorfacebookid);
					}
				}

				n.created = notification.created;
				n.isnew = notification.isnew;
				n.facebookid = notification.originatorfacebookid;

				// Every case either sets title and text and breaks to the copying below, or uses
				// continue. Continue skips the rest of this loop iteration, so unsupported event
				// and entity combinations never become rows.
				switch (notification.eventtype)
				{
					case "CREATED":
						switch (notification.entitytype)
						{
							case "TASK":
								if (originator_name != null)
									n.title = activity.GetString (Resource.String.Notifications_NewTask_User).Replace ("[user]", originator_name);
								else
									n.title = activity.GetString (Resource.String.Notifications_NewTask);

								// The text is the title derived from the task's name, looked up by
								// the server id in entityid; entityid must have a value here or
								// .Value throws.
								n.text = Utils.GetTitleFromBody (DataObjects.GetTaskNameByTaskServerId (notification.entityid.Value, activity), true);
								break;
							case "COMMENT":
								if (originator_name != null)
									n.title = activity.GetString (Resource.String.Notifications_NewComment_User).Replace ("[user]", originator_name);
								else
									n.title = activity.GetString (Resource.String.Notifications_NewComment);

								n.text = Utils.GetTitleFromBody (DataObjects.GetTaskNameByCommentServerId (notification.entityid.Value, activity), true);
								break;
							case "ACCOUNT":
								if (originator_name != null)
									n.title = activity.GetString (Resource.String.Notifications_NewAccount_User).Replace ("[user]", originator_name);
								else
									n.title = activity.GetString (Resource.String.Notifications_NewAccount);

								n.text = string.Empty;
								break;
							default:
								continue;
						}
						break;
					case "DONE":
						if (notification.entitytype == "TASK")
						{
							if (originator_name != null)
								n.title = activity.GetString (Resource.String.Notifications_TaskDone_User).Replace ("[user]", originator_name);
							else
								n.title = activity.GetString (Resource.String.Notifications_TaskDone);

							n.text = Utils.GetTitleFromBody (DataObjects.GetTaskNameByTaskServerId (notification.entityid.Value, activity), true);
						}
						else
							continue;
						break;
					case "REJECTED":
						switch (notification.entitytype)
						{
							case "TASK":
								if (originator_name != null)
									n.title = activity.GetString (Resource.String.Notifications_RejectedTask_User).Replace ("[user]", originator_name);
								else
									n.title = activity.GetString (Resource.String.Notifications_RejectedTask);

								n.text = Utils.GetTitleFromBody (DataObjects.GetTaskNameByTaskServerId (notification.entityid.Value, activity), true);
								break;
							case "FRIENDSHIP":
								// A friendship rejection names the friend from entityid rather
								// than the originator. It falls back to a generic string when the
								// id is missing or the user is not stored locally.
								if (notification.entityid != null)
								{
									var friend = DataObjects.GetUserByServerId (notification.entityid.Value, activity);

									if (friend != null)
										n.title = activity.GetString (Resource.String.Notifications_RejectFriend).Replace ("[user]", friend.firstname + " " + friend.lastname);
									else
										n.title = activity.GetString (Resource.String.Notifications_RejectFriend1);
								}
								else
									n.title = activity.GetString (Resource.String.Notifications_RejectFriend1);
								n.text = string.Empty;
								break;
							default:
								continue;
						}
						break;
					case "ACCEPTED":
						if (notification.entitytype == "FRIENDSHIP")
						{
							n.title = activity.GetString (Resource.String.Notifications_AcceptedFriendship).Replace ("[user]", originator_name);
							n.text = string.Empty;
						}
						else
							continue;
						break;
					case "UPDATED":
						if (notification.entitytype == "TASK")
						{
							if (originator_name != null)
								n.title = activity.GetString (Resource.String.Notifications_TaskUpdated_User).Replace ("[user]", originator_name);
							else
								n.title = activity.GetString (Resource.String.Notifications_TaskUpdated);

							n.text = Utils.GetTitleFromBody (DataObjects.GetTaskNameByTaskServerId (notification.entityid.Value, activity), true);
						}
						else
							continue;
						break;
					case "REQUESTED":
						if (notification.entitytype == "FRIENDSHIP")
						{
							n.title = activity.GetString (Resource.String.Notifications_FriendRequest).Replace ("[user]", originator_name);
							n.text = string.Empty;
						}
						else
							continue;
						break;
					case "CANCELLED":
						if (notification.entitytype == "TASK")
						{
							if (originator_name != null)
								n.title = activity.GetString (Resource.String.Notifications_CancelledTask_User).Replace ("[user]", originator_name);
							else
								n.title = activity.GetString (Resource.String.Notifications_CancelledTask);

							n.text = Utils.GetTitleFromBody (DataObjects.GetTaskNameByTaskServerId (notification.entityid.Value, activity), true);
						}
						else
							continue;
						break;
					default:
						continue;
				}

				n.eventtype = notification.eventtype;
				n.entitytype = notification.entitytype;
				n.entityid = notification.entityid;

				this.data.Add (n);
			}

			// Downloads run one after another off the UI thread, using the list the constructor
			// built; a null download result is skipped, leaving the placeholder for that row.
			new Java.Lang.Thread (() =>
			{
				foreach (var s in fb_ids_to_download)
				{
					var picture = Utils.DownloadFile (Utils.GetFBProfilePictureUrl (s));

					if (picture != null && activity != null)
					{
						// The picture is saved under the same facebookid + ".jpg" name the
						// constructor looks up.
						DataStorage.StoreFile (s + ".jpg", picture, activity);

						// The dictionary is written on the UI thread, where GetView reads it.
						activity.RunOnUiThread (() =>
						{
							profile_pics_nofriends.Add (s, picture);
							// Refreshing makes visible rows rebind and pick up the new bytes
							// instead of the placeholder.
							NotifyDataSetChanged ();
						});
					}
				}
			}).Start ();

			// Only profile_pics is filled here, and the download thread never touches it; Add
			// throws on duplicate user ids.
			foreach (var u in DataObjects.GetUsers (activity))
			{
				var pp = DataStorage.LoadFile (u.facebookid + ".jpg", activity, false);

				if (pp != null)
					profile_pics.Add (u.id, BitmapFactory.DecodeByteArray (pp, 0, pp.Length, Utils.GetBitmapFactoryOptions ()));
			}

			// The stored unread count is reset to zero as soon as the adapter is built, before any
			// row is shown.
			DataStorage.PutLong ("CurrentUserNotificationCount", 0, activity);
		}

		public override int Count
		{
			get { return data.Count; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			return null;
		}

		/// <summary>
		/// Builds a fresh Notification from a row, with id set to -1 and only originator,
		/// eventtype, entitytype and entityid copied; title, text, created and isnew are not
		/// carried over.
		/// </summary>
		public Notification GetNotification (int position)
		{
			var n = new Notification ();
			n.id = -1;
			n.originator = data [position].originator;
			n.eventtype = data [position].eventtype;
			n.entitytype = data [position].entitytype;
			n.entityid = data [position].entityid;
			return n;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;

			var item = data [position];

			// A new row is inflated and its views looked up once, then kept in a ViewHolder on the
			// Tag; recycled rows reuse it. The date always uses the bold face.
			if (convertView == null)
			{
				convertView = mInflater.Inflate (Resource.Layout.NotificationPanelItem, null);

				holder = new ViewHolder ();
				holder.tvText = ((TextView)convertView.FindViewById (Resource.Id.tvText));
				holder.tvDate = ((TextView)convertView.FindViewById (Resource.Id.tvDate));
				holder.ivUser = ((ImageView)convertView.FindViewById (Resource.Id.iwUser));
				holder.ivUser.Tag = position;

				holder.tvText.SetTypeface (tf_text, TypefaceStyle.Normal);
				holder.tvText.PaintFlags = holder.tvText.PaintFlags | PaintFlags.SubpixelText;

				holder.tvDate.SetTypeface (tf_text, TypefaceStyle.Bold);
				holder.tvDate.PaintFlags = holder.tvDate.PaintFlags | PaintFlags.SubpixelText;

				convertView.Tag = holder;
			}
			else
				holder = (ViewHolder)convertView.Tag;

			// A new notification is shown bold once and its isnew flag is cleared, so the same row
			// binds in the normal face after it scrolls away and back.
			if (data [position].isnew)
			{
				holder.tvText.SetTypeface (tf_text, TypefaceStyle.Bold);
				item.isnew = false;
			}
			else
				holder.tvText.SetTypeface (tf_text, TypefaceStyle.Normal);

			// An originator id reads profile_pics; otherwise, a facebookid with bytes in the
			// nofriends cache is decoded. Every other case shows the placeholder.
			if (data [position].originator != null)
			{
				if (profile_pics.ContainsKey(data[position].originator.Value))
					holder.ivUser.SetImageBitmap (profile_pics [data [position].originator.Value]);
				else
					holder.ivUser.SetImageDrawable (nophoto);
			}
			else if (profile_pics_nofriends.ContainsKey (item.facebookid) && profile_pics_nofriends [item.facebookid] != null)
				holder.ivUser.SetImageBitmap (BitmapFactory.DecodeByteArray (profile_pics_nofriends [item.facebookid], 0, profile_pics_nofriends [item.facebookid].Length));
			else
				holder.ivUser.SetImageDrawable (nophoto);
			

			// Rows without text, such as friendship ones, show the title alone; others append the
			// text after a space.
			if (item.text == string.Empty)
				holder.tvText.Text = item.title;
			else
				holder.tvText.Text = item.title + " " + item.text;
			// The created string is converted to a date-time, formatted as timestamp text and
			// upper-cased.
			holder.tvDate.Text = Utils.GetTimestampText (item.created.ConvertToDateTime(), activity.Resources).ToUpper ();

			convertView.Enabled = false;
			return convertView;
		}

		class ViewHolder : Java.Lang.Object
		{
			public ImageView ivUser;
			public TextView tvText;
			public TextView tvDate;
		}

		/// <summary>
		/// Display-ready form of one notification: the resolved title and text plus the fields
		/// GetNotification and GetView need.
		/// </summary>
		class NotificationItem
		{
			public System.Nullable<long> originator { get; set; }

			public string title { get; set; }

			public string text { get; set; }

			public string eventtype { get; set; }

			public string entitytype { get; set; }

			public System.Nullable<long> entityid { get; set; }

			public string created { get; set; }

			public bool isnew { get; set; }

			public string facebookid { get; set; }
		}
	}
}

/*
 * Binds a list of receivers to a list view, one row per receiver with a name, a picture and a
 * coloured status bar. The constructor keeps two lists of the same ReceiverInfo objects: a working
 * list that FilterNames replaces, and the full list that GetSelectedItems reads. ItemClicked
 * toggles a receiver by moving its id in or out of selectedItems and flipping its status between
 * AVAILABLE and NEW, so GetView and IsEnabled pick up the change. Pictures come from a dictionary
 * shared with the caller, which a background thread fills for receivers that lack one.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.Lang;

namespace cz.evvilia.Evvilia
{
	public class ReceiverListBaseAdapter : BaseAdapter
	{
		private List<ReceiverInfo> receivers;
		/// <summary>
		/// Both lists hold the same objects, so a status change made through the filtered list is
		/// also seen here.
		/// </summary>
		private List<ReceiverInfo> orig_receivers;
		private LayoutInflater mInflater;
		private Drawable nophoto;
		private Drawable icon_add;
		private Dictionary<string, Bitmap> profile_pics;
		private Resources resources;

		private Typeface tf_text;

		private bool is_originator = false;
		private List<long> selectedItems = new List<long>();

		public ReceiverListBaseAdapter (Activity activity, List<ReceiverInfo> data, Dictionary<string, Bitmap> profile_pics, bool is_originator = false, List<long> selected_items = null)
		{
			receivers = new List<ReceiverInfo> (data);
			orig_receivers = new List<ReceiverInfo> (data);
			mInflater = LayoutInflater.From (activity);
			this.profile_pics = profile_pics;
			nophoto = activity.Resources.GetDrawable (Resource.Drawable.nophoto);
			icon_add = activity.Resources.GetDrawable (Resource.Drawable.icon_add);
			tf_text = Typeface.CreateFromAsset (activity.Assets, "Fonts/OpenSans-Light.ttf");
			this.resources = activity.Resources;

			this.is_originator = is_originator;

			if (selected_items != null) {
				// The caller's list is used as it is, not copied, so the caller sees each
				// selection change made by ItemClicked.
				selectedItems = selected_items;
			}

			// Profile pictures missing now load on a background thread. Each one is added to the
			// shared profile_pics dictionary on the UI thread, where GetView reads it, and the
			// adapter is refreshed there.
			var missing = receivers.Where (r => !profile_pics.ContainsKey (r.facebookid)).ToList ();
			var thread = new Java.Lang.Thread (() => {
				try {
					foreach (var item in missing) {
						var picture = Utils.DownloadFile (Utils.GetFBProfilePictureUrl (item.facebookid));
						// A failed download leaves bitmap null; nothing is added, but the adapter
						// is still refreshed.
						var bitmap = picture == null ? null : BitmapFactory.DecodeByteArray (picture, 0, picture.Length, Utils.GetBitmapFactoryOptions());
						activity.RunOnUiThread (() => {
							// Re-checks the key on the UI thread, since Dictionary.Add throws on a
							// key that is already present.
							if (bitmap != null && !profile_pics.ContainsKey (item.facebookid)) {
								profile_pics.Add (item.facebookid, bitmap);
							}
							try { NotifyDataSetChanged (); } catch {}
						});
					}
				} catch { }
			});
			thread.Start ();
		}

		public override int Count {
			get {
				return receivers.Count;
			}
		}

		public override Java.Lang.Object GetItem (int position)
		{
			return null;
		}

		public override long GetItemId (int position)
		{
			// Ids are positions in the current, possibly filtered, list, so they change whenever
			// FilterNames runs.
			return position;
		}

		private class ViewHolder : Java.Lang.Object
		{
			public TextView tvName;
			public ImageView ivPicture;
			public View vwStatus;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var item = receivers [position];

			if(convertView == null)
			{
				convertView = mInflater.Inflate (Resource.Layout.ReceiverListSimpleItem, null);
				var holder = new ViewHolder ();
				holder.tvName = convertView.FindViewById<TextView> (Resource.Id.tvName);
				holder.ivPicture = convertView.FindViewById<ImageView> (Resource.Id.ivPicture);
				holder.vwStatus = convertView.FindViewById<View> (Resource.Id.vwStatus);
				holder.tvName.SetTypeface (tf_text, TypefaceStyle.Bold);
				holder.tvName.PaintFlags = holder.tvName.PaintFlags | PaintFlags.UnderlineText;

				convertView.Tag = holder;
			}

			ViewHolder view = (ViewHolder)convertView.Tag;

			view.tvName.Text = item.firstname + " " + item.lastname;

			// A NEW (selected) receiver shows the add icon even when a profile picture is loaded.
			if(item.status == "NEW")
			{
				view.ivPicture.SetImageDrawable(icon_add);
			} else if (profile_pics.ContainsKey(item.facebookid)) {
				view.ivPicture.SetImageBitmap(profile_pics[item.facebookid]);
			} else {
				view.ivPicture.SetImageDrawable(nophoto);
			}

			// For the originator, each row starts at full opacity and header colour; the AVAILABLE
			// case below then dims it to alpha 150 and the normal text colour.
			if (is_originator) {
				view.ivPicture.SetAlpha(255);
				view.tvName.SetTextColor (resources.GetColor (Resource.Color.header_text));
			}

			switch (item.status) {
			case "OPEN": view.vwStatus.SetBackgroundColor(Color.ParseColor("#b0b0b0")); break;
			case "REJECTED": view.vwStatus.SetBackgroundColor(Color.ParseColor("#e25542")); break;
			case "DONE": view.vwStatus.SetBackgroundColor(Color.ParseColor("#2ab09a")); break;
			case "AVAILABLE": 
				view.vwStatus.SetBackgroundColor(Color.Transparent); 
				view.ivPicture.SetAlpha (150);
				view.tvName.SetTextColor (resources.GetColor (Resource.Color.text));
				break;
			case "NEW": 
				view.vwStatus.SetBackgroundColor(Color.Transparent);
				view.tvName.SetTextColor (resources.GetColor (Resource.Color.header_text));
				break;
			}

			return convertView;
		}

		public void FilterNames(string filter)
		{
			// An empty filter makes the working list the full list itself, not a copy.
			if (filter.Length == 0) {
				receivers = orig_receivers;
				this.NotifyDataSetChanged ();
				return;
			}

			List<ReceiverInfo> filtered_names = new List<ReceiverInfo> ();

			foreach(ReceiverInfo name in orig_receivers)
			{
				string full_name = name.firstname + " " + name.lastname;
				// Case-insensitive substring match on "first last"; for example, "an n" matches
				// "Jan Novak".
				if(full_name.ToLower().Contains(filter.ToLower()))
				{
					filtered_names.Add (name);
				}
			}
			receivers = filtered_names;
			this.NotifyDataSetChanged ();
		}

		public void ItemClicked(object sender, int position)
		{
			// Position indexes the filtered list. For id 42 not yet selected, the id is added and
			// the status becomes NEW; a second click removes it and sets AVAILABLE.
			var id = receivers [position].id;

			if(selectedItems.Contains(id))
			{
				selectedItems.Remove(id);
				receivers [position].status = "AVAILABLE";
			}
			else
			{
				selectedItems.Add(id);
				receivers [position].status = "NEW";
			}
			this.NotifyDataSetChanged ();
		}

		public List<long> GetSelectedItems()
		{
			List<long> all_items = new List<long> ();

			// Walks the full list, so selections hidden by a filter are kept. The result also
			// includes receivers already OPEN, REJECTED or DONE, and follows the full list's
			// order.
			foreach(ReceiverInfo receiver in orig_receivers)
			{
				if(receiver.status == "OPEN" || receiver.status == "REJECTED" || receiver.status == "DONE" || selectedItems.Contains(receiver.id))
				{
					all_items.Add (receiver.id);
				}
			}

			return all_items;
		}

		public override bool AreAllItemsEnabled ()
		{
			// Returning false makes the list view ask IsEnabled for each row.
			return false;
		}

		public override bool IsEnabled (int position)
		{
			// Only rows that can still be toggled are enabled, so the list view passes clicks only
			// for them.
			if(receivers[position].status == "AVAILABLE" || receivers[position].status == "NEW")
			{
				return true;
			}
			return false;
		}
	}
}

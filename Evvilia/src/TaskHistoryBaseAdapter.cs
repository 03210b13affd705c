/*
 * Shows task history as list rows of completed, rejected or sent tasks. InitData must run before
 * the list is shown: it stores the full task list and the current user, then GetItems turns each
 * Task into a TaskItem with its time text already worked out. GetView builds a picture for each
 * task from stored profile images of its people. A single picture is decoded, and several are
 * combined into a collage. The result is kept in profile_pics by task id, so it is built once per
 * task. FilterTasks rebuilds the rows from the tasks whose body matches a text.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Util;

namespace cz.evvilia.Evvilia
{
	public class TaskHistoryBaseAdapter : BaseAdapter
	{
		private Activity activity;
		private List<Java.Lang.Object> tasks;
		private List<Task> orig_tasks;
		private User user;
		private List<User> users;
		private List<long> user_server_ids;

		private LayoutInflater mInflater;

		private Android.Graphics.Color COLOR_COMPLETED;
		private Android.Graphics.Color COLOR_REJECTED;
		private Android.Graphics.Typeface tf_text;
		private Android.Content.Res.Resources resources;
		private TaskHistoryType type;
		/// <summary>
		/// Raw image bytes keyed by local user id, shared across every task row so each file is
		/// read once.
		/// </summary>
		private Dictionary<long, byte[]> cache = new Dictionary<long, byte[]>();
		private Dictionary<long, Bitmap> profile_pics = new Dictionary<long, Bitmap>();

		public enum TaskHistoryType { Completed, Rejected, Sent };

		public TaskHistoryBaseAdapter (Activity activity, TaskHistoryType type)
		{
			COLOR_COMPLETED = activity.Resources.GetColor(Resource.Color.green);
			COLOR_REJECTED = activity.Resources.GetColor(Resource.Color.red);

			resources = activity.Resources;
			mInflater = LayoutInflater.From (activity);
			tf_text = Typeface.CreateFromAsset (activity.Assets, "Fonts/OpenSans-Light.ttf");
			tasks = new List<Java.Lang.Object>();
			this.type = type;
			this.activity = activity;
			users = DataObjects.GetUsers (activity);
			// Each stored user must have a server id; Value throws for a user that has none.
			user_server_ids = users.Select (u => u.server_id.Value).ToList ();
		}

		public override int Count {
			get {
				return tasks.Count;
			}
		}

		public void InitData(List<Task> data, User user)
		{
			orig_tasks = data;
			this.user = user;
			GetItems (data);
		}

		private void GetItems(List<Task> data)
		{
			tasks = new List<Java.Lang.Object>();
			for(int i=0; i < data.Count; i++)
			{
				string time;
				if(type != TaskHistoryType.Sent)
				{
					// For Completed and Rejected the time is when the current user's own receiver
					// entry was updated; with no matching entry FirstOrDefault yields the default.
					// This needs the user set by InitData.
					var updated = data[i].receivers.Where (r => r.id == user.server_id.Value).Select (r => r.updated).FirstOrDefault ();
					time = Utils.GetHistoryTimeText(updated.ConvertToDateTime(), type, resources);
				} else {
					// For sent tasks the most recently updated receiver sets the time; for a task with
					// no receivers the default value is converted.
					var updated = data [i].receivers.OrderByDescending(r => r.updated.ConvertToDateTime()).FirstOrDefault()?.updated;
					time = Utils.GetHistoryTimeText(updated.ConvertToDateTime(), type, resources);
				}

				// A missing deadline stays null instead of being converted.
				tasks.Add (new TaskItem () { created = data [i].created.ConvertToDateTime (), deadline = data [i].deadline != null ? data [i].deadline.ConvertToDateTime () : (System.DateTime?)null,
					id = data [i].id, server_id = data [i].server_id, originator = data [i].originator,
					title = Utils.GetTitleFromBody(data[i].body, true), dirty = data [i].dirty,
					experience = data [i].experience, time = time, receiver = data [i].receiver });
			}
		}

		public int GetCount()
		{
			return tasks.Count;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// The fragment subtracts one for the list header, so a click on the header arrives as
			// -1 and gets null.
			if (position != -1) {
				return tasks [position];
			} 
			return null;
		}

		public void RemoveItem(int position)
		{
			// Removes only the shown row: orig_tasks is unchanged, so a later filter brings it
			// back. The list view is not notified here.
			tasks.RemoveAt (position);
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		private class ViewHolder : Java.Lang.Object
		{
			public LinearLayout llCell;
			public TextView tvExp;
			public TextView tvTitle;
			public ImageView ivSync;
			public ImageView ivUser;
			public TextView tvTime;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;
			if (convertView == null) {
				holder = new ViewHolder ();
				convertView = mInflater.Inflate (Resource.Layout.TaskHistoryItem, parent, false);
				holder.llCell = convertView.FindViewById<LinearLayout> (Resource.Id.llCell);
				holder.tvTitle = convertView.FindViewById<TextView>(Resource.Id.tvTitle);
				holder.tvTime = convertView.FindViewById<TextView> (Resource.Id.tvTime);
				holder.tvExp = convertView.FindViewById<TextView> (Resource.Id.tvExp);
				holder.ivSync = convertView.FindViewById<ImageView>(Resource.Id.ivSync);
				holder.ivUser = convertView.FindViewById<ImageView> (Resource.Id.ivUser);

				holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
				holder.tvTime.SetTypeface (tf_text, TypefaceStyle.Bold);
				holder.tvExp.SetTypeface (tf_text, TypefaceStyle.Bold);

				holder.tvTitle.PaintFlags = holder.tvTitle.PaintFlags | PaintFlags.UnderlineText;
				holder.tvTime.PaintFlags = holder.tvTime.PaintFlags | PaintFlags.UnderlineText;
				holder.tvExp.PaintFlags = holder.tvExp.PaintFlags | PaintFlags.UnderlineText;

				convertView.Tag = holder;
			} else {
				holder = (ViewHolder)convertView.Tag;
			}

			TaskItem task_item = (TaskItem)tasks [position];
			holder.tvTitle.Text = task_item.title;
			holder.tvTitle.SetMaxLines (1);
			holder.tvTime.Text = task_item.time;

			// Pictures are built once per task id; later changes to its people are not reflected
			// while this adapter lives.
			if(!profile_pics.ContainsKey(task_item.id))
			{
				List<long> users_srv_ids;
				if(type != TaskHistoryType.Sent)
				{
					User originator = users.Where (u => u.id == task_item.originator).FirstOrDefault ();
					if (originator != null && task_item.receiver.Contains (originator.server_id.Value)) {
						// This changes the TaskItem's own receiver list, so the originator is not
						// counted twice below.
						task_item.receiver.Remove (originator.server_id.Value);
					}

					// Up to three known receivers plus the originator in front, at most four
					// faces. For example, originator server id 7 with receivers [7, 3, 5, 9, 11],
					// all known, gives [7, 3, 5, 9].
					users_srv_ids = task_item.receiver.Intersect (user_server_ids).Take (3).ToList ();
					if (originator != null)// przeniesienie originatora na poczatek
						users_srv_ids.Insert (0, originator.server_id.Value);
				} else {
					// Sent tasks show up to four receivers that are known locally, in their
					// original order.
					users_srv_ids = task_item.receiver.Intersect (user_server_ids).Take (4).ToList ();
				}

				List<byte[]> pics = new List<byte[]>();

				foreach(long id in users_srv_ids)
				{
					// Receivers with no stored user are skipped, so fewer faces than ids can
					// result.
					User user = users.Where(u => u.server_id == id).FirstOrDefault();
					if (user != null) {
						if (cache.ContainsKey (user.id)) {
							pics.Add (cache [user.id]);
						} else {
							byte[] pic = DataStorage.LoadFile (user.facebookid + ".jpg", activity, false);
							// Only loaded files are cached; a missing file is tried again for the
							// next task.
							if (pic != null) {
								pics.Add (pic);
								cache.Add (user.id, pic);
							}
						}
					}
				}

				if(pics.Count > 1)
				{
					profile_pics.Add (task_item.id, Utils.GenerateCollageImage (pics, activity.Resources));
				} else if(pics.Count == 1) {
					profile_pics.Add (task_item.id, BitmapFactory.DecodeByteArray (pics [0], 0, pics [0].Length, Utils.GetBitmapFactoryOptions()));
				}
			}

			// When no picture loaded, no entry was added and the row shows the default face.
			if (profile_pics.ContainsKey (task_item.id))
				holder.ivUser.SetImageBitmap (profile_pics [task_item.id]);
			else
				holder.ivUser.SetImageResource (Resource.Drawable.ic_user_default);

			// An experience of -1 hides the points label and also shows the sync icon below.
			if (task_item.experience != -1) {
				holder.tvExp.Text = task_item.experience.ToString () + " " + resources.GetString (Resource.String.points);
				holder.tvExp.Visibility = ViewStates.Visible;
			} else {
				holder.tvExp.Visibility = ViewStates.Gone;
			}

			if(task_item.dirty) {
				holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Bold);
			} else {
				holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
			}

			// Sent tasks use the completed colour; only Rejected uses red.
			if(type == TaskHistoryType.Completed || type == TaskHistoryType.Sent)
			{
				holder.tvTitle.SetTextColor(COLOR_COMPLETED);
				holder.tvExp.SetTextColor (COLOR_COMPLETED);
				holder.tvTime.SetTextColor (COLOR_COMPLETED);
			}
			else
			{
				holder.tvTitle.SetTextColor(COLOR_REJECTED);
				holder.tvExp.SetTextColor (COLOR_REJECTED);
				holder.tvTime.SetTextColor (COLOR_REJECTED);
			}

			// The sync icon marks tasks with no server id or no points yet.
			if(!task_item.server_id.HasValue || task_item.experience == -1)
			{
				holder.ivSync.Visibility = ViewStates.Visible;
			}
			else
			{
				holder.ivSync.Visibility = ViewStates.Gone;
			}

			convertView.Enabled = true;

			return convertView;
		}

		public void FilterTasks(string filter)
		{
			// Needs InitData first, since orig_tasks is null before it.
			if (filter.Length == 0) {
				GetItems (orig_tasks);
				this.NotifyDataSetChanged ();
				return;
			}

			List<Task> tasks_filtered = new List<Task> ();

			foreach(Task task in orig_tasks)
			{
				string text = task.body;
				// Case-insensitive match on the full body; for example, "Milk" matches "buy milk".
				if(text.ToLower().Contains(filter.ToLower()))
				{
					tasks_filtered.Add (task);
				}
			}
			GetItems (tasks_filtered);
			this.NotifyDataSetChanged ();
		}
	}
}

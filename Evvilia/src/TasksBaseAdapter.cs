/*
 * Backs the task list with one row per task, showing title, remaining time, experience, sync state
 * and an avatar image. InitData turns Task records into TaskItem rows, and GetView binds each row
 * through a ViewHolder kept in the row's Tag. Avatar bitmaps are cached per task id in
 * profile_pics, and raw picture bytes per user id in cache. Both survive InitData, so a reload
 * reuses earlier avatars until ClearTaskCollageCache is called. The user list is read once in the
 * constructor, and every avatar lookup in GetView depends on it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using Android.Content.PM;

namespace cz.evvilia.Evvilia
{
	public class TasksBaseAdapter : BaseAdapter
	{	
		private List<Java.Lang.Object>	tasks;
		private LayoutInflater	mInflater;
		
		private Android.Graphics.Color					COLOR_NORM;
		private Android.Graphics.Color					COLOR_PAST;
		private Android.Graphics.Color					COLOR_COMPLETED;
		private Android.Graphics.Typeface				tf_text;
		
		private	Activity	activity;
		private Resources	resources;
		
		/// <summary>
		/// Keyed by task id. A task that ends up with no image is never stored, so GetView retries
		/// it on every bind and shows the default icon.
		/// </summary>
		private Dictionary<long, Android.Graphics.Bitmap>	profile_pics = new Dictionary<long, Android.Graphics.Bitmap>();
		/// <summary>
		/// Keyed by the user's local id; holds picture bytes loaded from storage.
		/// ClearTaskCollageCache leaves this cache in place.
		/// </summary>
		private Dictionary<long, byte[]>					cache = new Dictionary<long, byte[]>();
		
		/// <summary>
		/// Chooses the avatar layout. For sent tasks it shows up to four receivers; otherwise it
		/// shows the originator first, then up to three receivers.
		/// </summary>
		private bool	sent_tasks;
		private List<User>	users;
		private List<long>	user_server_ids;
		
		public TasksBaseAdapter(Activity activity, bool sent_tasks) : base()
		{
			COLOR_NORM		= activity.Resources.GetColor(Resource.Color.text_light_gray_middle);
			COLOR_PAST		= activity.Resources.GetColor(Resource.Color.text_holo_red_light);
			COLOR_COMPLETED	= activity.Resources.GetColor(Resource.Color.light_gray_middle);
			resources		= activity.Resources;
			
			this.activity	= activity;
			mInflater		= LayoutInflater.From(activity);
			tf_text			= Android.Graphics.Typeface.CreateFromAsset(activity.Assets, "Fonts/OpenSans-Light.ttf");
			
			tasks			= new List<Java.Lang.Object>();
			this.sent_tasks = sent_tasks;
			this.users		= DataObjects.GetUsers(activity);
			// Calls .Value on each user's server_id, so every stored user must have one or this
			// throws.
			this.user_server_ids = this.users.Select(u => u.server_id.Value).ToList();
		}
		
		public override int Count
		{
			get { return tasks.Count; }
		}
		
		/// <summary>
		/// Drops only the composed bitmaps; later binds rebuild them from the byte cache.
		/// </summary>
		public void ClearTaskCollageCache()
		{
			profile_pics = new Dictionary<long, Android.Graphics.Bitmap>();
		}
		
		/// <summary>
		/// Replaces all rows at once. The caller must call NotifyDataSetChanged for the list to
		/// redraw. The stored time text is computed here once, but GetView recomputes it on every
		/// bind.
		/// </summary>
		public void InitData(List<Task> data)
		{
			tasks = new List<Java.Lang.Object>();
			for (int i = 0; i < data.Count; i++) {
				tasks.Add(
					new TaskItem {
						created		= data[i].created.ConvertToDateTime(),
						startdate	= data[i].startdate == null ? null : (DateTime?)data[i].startdate.ConvertToDateTime(),
						deadline	= data[i].deadline == null ? null : (DateTime?)data[i].deadline.ConvertToDateTime(),
						
						id				= data[i].id,
						server_id		= data[i].server_id,
						originator		= data[i].originator,
						title			= Utils.GetTitleFromBody(data[i].body, false),
						time			= Utils.GetRemainingTimeText(data[i].deadline == null ? null : (DateTime?)data[i].deadline.ConvertToDateTime(), data[i].startdate == null ? null : (DateTime?)data[i].startdate.ConvertToDateTime(), resources).ToUpper(),
						dirty			= data[i].dirty,
						experience		= data[i].experience,
						receiver		= data[i].receiver,
						publictask		= data[i].publictask,
					});
			}
		}
		
		public int GetCount()
		{
			return tasks.Count;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// -1 is the list's invalid position and yields null instead of an index error.
			if (position == -1)
				return null;
			else
				return tasks[position];
		}
		
		public void RemoveItem(int position)
		{
			tasks.RemoveAt(position);
		}
		
		public override long GetItemId(int position)
		{
			// The id is just the row position, so it is not stable across InitData or RemoveItem.
			return position;
		}

		public override int ViewTypeCount
		{
			get { return 2; }
		}
		
		public override int GetItemViewType(int position)
		{
			// Two view types are declared, but TaskItem rows always report type 1.
			if (tasks[position] is TaskItem)
				return 1;
			else
				return 0;
		}
		
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder = null;

			// A new row is inflated, styled and tagged with its holder only when there is no
			// recycled view; recycled rows reuse the holder from their Tag.
			if (convertView == null) {
				holder = new ViewHolder();
				
				convertView			= mInflater.Inflate(Resource.Layout.TaskRow, parent, false);
				holder.llCell		= convertView.FindViewById<LinearLayout>(Resource.Id.llCell);
				holder.tvTitle		= convertView.FindViewById<EllipsizingTextView>(Resource.Id.tvTitle);
				holder.tvTime		= convertView.FindViewById<TextView>(Resource.Id.tvTime);
				holder.tvExp		= convertView.FindViewById<TextView>(Resource.Id.tvExp);
				holder.ivSync		= convertView.FindViewById<ImageView>(Resource.Id.ivSynced);
				holder.ivUser		= convertView.FindViewById<ImageView>(Resource.Id.ivUser);
				
				holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
				holder.tvTime.SetTypeface(tf_text, TypefaceStyle.Bold);
				holder.tvExp.SetTypeface(tf_text, TypefaceStyle.Bold);
				holder.tvTitle.PaintFlags |= PaintFlags.SubpixelText;
				holder.tvTime.PaintFlags |= PaintFlags.SubpixelText;
				holder.tvExp.PaintFlags |= PaintFlags.SubpixelText;
				
				convertView.Tag = holder;
			}
			else
				holder = (ViewHolder)convertView.Tag;
			
			TaskItem task_item = (TaskItem)tasks[position];
			
			if (!profile_pics.ContainsKey(task_item.id)) {
				List<long>	users_srv_ids;
				if (!sent_tasks) {
					// The originator is matched by local id, but receivers are server ids. The
					// originator's server id is removed from the receivers so it is not shown
					// twice. That removal changes the item's own receiver list.
					User originator_user = users.Where(user => user.id == task_item.originator).FirstOrDefault();
					if (originator_user != null && task_item.receiver.Contains(originator_user.server_id.Value))
						task_item.receiver.Remove(originator_user.server_id.Value);
						
					// Worked example: receivers [5,7,9,11] with an originator whose server id is
					// 7. Removing 7 leaves [5,9,11]. Taking three known users gives [5,9,11], and
					// inserting 7 first gives [7,5,9,11].
					users_srv_ids = task_item.receiver.Intersect(user_server_ids).Take(3).ToList();
					if (originator_user != null)
						users_srv_ids.Insert(0, originator_user.server_id.Value);
				} else
					users_srv_ids = task_item.receiver.Intersect(user_server_ids).Take(4).ToList();
					
				List<byte[]>	images = new List<byte[]>();
				foreach (long id in users_srv_ids) {
					User receiver_user = users.Where(user => user.server_id == id).FirstOrDefault();
					if (receiver_user != null) {
						if (cache.ContainsKey(receiver_user.id))
							images.Add(cache[receiver_user.id]);
						else {
							// Pictures are read from a file named after the user's Facebook id. A
							// missing file adds nothing and is retried on later binds.
							byte[] picture = DataStorage.LoadFile(receiver_user.facebookid + ".jpg", activity, false);
							if (picture != null) {
								images.Add(picture);
								cache.Add(receiver_user.id, picture);
							}
						}
					}
				}
				
				// A public task with no pictures gets the map icon. Two to four pictures are
				// combined into a collage, and a single picture is decoded directly.
				if (images.Count == 0 && task_item.publictask)
					profile_pics.Add(task_item.id, Android.Graphics.BitmapFactory.DecodeResource(activity.Resources, Resource.Drawable.ic_google_map));
				else if (images.Count > 1)
					profile_pics.Add(task_item.id, Utils.GenerateCollageImage(images, activity.Resources));
				else if (images.Count == 1)
					profile_pics.Add(task_item.id, Android.Graphics.BitmapFactory.DecodeByteArray(images[0], 0, images[0].Length, Utils.GetBitmapFactoryOptions()));
			}
			
			if (profile_pics.ContainsKey(task_item.id))
				holder.ivUser.SetImageBitmap(profile_pics[task_item.id]);
			else
				holder.ivUser.SetImageResource(Resource.Drawable.ic_user_default);
				
			holder.tvTitle.Text = task_item.title;
			holder.tvTitle.SetMaxLines(1);
			
			// Recomputed at bind time so the remaining-time text stays current while the list is
			// on screen.
			holder.tvTime.Text = Utils.GetRemainingTimeText(task_item.deadline, task_item.startdate, resources).ToUpper();
			
			// -1 marks a task without experience; the label is then hidden.
			if (task_item.experience != -1) {
				holder.tvExp.Text = task_item.experience.ToString() + " " + resources.GetString(Resource.String.exp);
				holder.tvExp.Visibility = ViewStates.Visible;
			}
			else
				holder.tvExp.Visibility = ViewStates.Gone;
			
			// Bold titles mark items whose dirty flag is set.
			if (task_item.dirty)
				holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Bold);
			else
				holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
				
			// Colors are reset on every bind because recycled rows may still carry red from an
			// overdue task.
			holder.tvTitle.SetTextColor(COLOR_NORM);
			holder.tvExp.SetTextColor(COLOR_COMPLETED);
			holder.tvTime.SetTextColor(activity.Resources.GetColor(Resource.Color.text_light_gray_sub));
			
			if (task_item.deadline != null) {
				TimeSpan timetolive = (TimeSpan)(task_item.deadline - DateTime.Now);
				// A negative time span means the deadline has already passed, and all three texts
				// turn red.
				if (timetolive.TotalDays < 0 || (timetolive.TotalDays == 0 && timetolive.TotalHours < 0)) {
					holder.tvTitle.SetTextColor(COLOR_PAST);
					holder.tvExp.SetTextColor(COLOR_PAST);
					holder.tvTime.SetTextColor(COLOR_PAST);
				}
			}
			
			// The sync icon shows when the task has no server id yet or has no experience value.
			if (task_item.server_id == null || task_item.experience == -1)
				holder.ivSync.Visibility = ViewStates.Visible;
			else
				holder.ivSync.Visibility = ViewStates.Gone;
			
			convertView.Enabled = true;
			return convertView;
		}
		
		private class ViewHolder : Java.Lang.Object
		{
			public LinearLayout		llCell;
			public TextView			tvExp;
			public EllipsizingTextView		tvTitle;
			public TextView			tvTime;
			public ImageView		ivSync;
			public ImageView		ivUser;
		}
	}

	/// <summary>
	/// Holds a row's display data. InitData copies it from a Task with dates already converted to
	/// DateTime.
	/// </summary>
	class TaskItem : Java.Lang.Object
	{			
		public long					id { get; set; }
		public long?				server_id { get; set; }
		public long					originator { get; set; }
		public string				originator_name { get; set; }
		public string				originator_facebookid { get; set; }
		public List<long>			receiver { get; set; }
		public DateTime				created { get; set; }
		public string				title { get; set; }
		public string				time { get; set; }
		public DateTime?			startdate { get; set; }
		public DateTime?			deadline { get; set; }
		public bool					dirty { get; set; }
		public long					experience { get; set; }
		public bool					publictask { get; set; }
	}
}

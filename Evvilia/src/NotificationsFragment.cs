/*
 * Shows the stored notifications in a list under an underlined, upper-cased header row, and routes
 * each tap by its event and entity type. OnCreate loads the notifications and marks new ones as
 * seen on a background thread. OnCreateView uses a notification adapter, or an empty-message
 * adapter when there is nothing to show, and attaches the click handler only in the first case.
 * Taps about tasks or comments go through OpenTask, which finds the local task and passes its id
 * to the hosting activity's listener, while friendship requests open an accept dialog instead.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Java.Lang;
using File = Java.IO.File;
using Exception = System.Exception;
using Math = System.Math;
using Thread = Java.Lang.Thread;
using Uri = Android.Net.Uri;

namespace cz.evvilia.Evvilia
{
	class NotificationsFragment : Android.Support.V4.App.Fragment
	{
		private ListView lvNotifications;

		private View view;
		private INotificationsFragmentListener listener;
		private List<Notification> notifications;

		private Typeface tf_header;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			notifications = DataObjects.GetNotifications(this.Activity, "30");

			// The thread checks Activity before clearing because the fragment may already be
			// detached when the thread runs, and Activity is null then.
			var t = new Thread(() => {
				if (this.Activity != null)
				{
					DataObjects.ClearNewNotifications(this.Activity);
				}
			});
			t.Start();

			tf_header = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
		}
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.NotificationsFragment, container, false);

			lvNotifications = (ListView)view.FindViewById(Resource.Id.lvNotifications);

			BaseAdapter adapter;

			if (notifications.Count > 0)
			{
				adapter = new NotificationBaseAdapter(Activity, notifications);
			}
			else
			{
				adapter = new TasksEmptyBaseAdapter(Activity, Activity.GetString(Resource.String.NoNotifications));
			}
			
			lvNotifications.DividerHeight = 0;

			//zobrazeni headeru
			TextView empty = (TextView)inflater.Inflate(Resource.Layout.ItemEmpty, null);
			empty.SetTypeface(tf_header, TypefaceStyle.Bold);
			empty.PaintFlags = empty.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			empty.Text = GetString(Resource.String.NotificationsHeader).ToUpper();
			// The header is added as a non-selectable row, which shifts every adapter position by
			// one.
			lvNotifications.AddHeaderView(empty, null, false);

			lvNotifications.Adapter = adapter;

			if (adapter is NotificationBaseAdapter)
			{
				lvNotifications.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {
				
					// The list is disabled while a tap is handled. Every case breaks out of the
					// switch to the final line, which enables it again.
					lvNotifications.Enabled = false;

					// The position counts the header row, so tapping the first notification gives
					// e.Position 1 and adapter index 0.
					var item = ((NotificationBaseAdapter)adapter).GetNotification(e.Position - 1);

					switch (item.eventtype)
					{
						case "CREATED":
							switch (item.entitytype)
							{
								case "COMMENT":
									OpenTask(item, true);
									break;
								case "TASK":
									OpenTask(item);
									break;
							}
							break;
						case "DONE":
							OpenTask(item);
							break;
						case "REJECTED":
							switch (item.entitytype)
							{
								case "FRIENDSHIP":
									lvNotifications.Enabled = true;
									break;
								case "TASK":
									OpenTask(item);
									break;
							}
							break;
						case "ACCEPTED":
							lvNotifications.Enabled = true;
							break;
						case "UPDATED":
							OpenTask(item);
							break;
						case "REQUESTED":

							var user = DataObjects.GetUser(item.originator.Value, this.Activity);

							if (user == null)
							{
								break;
							}

							// The dialog is shown only while the stored user still has requester
							// set and status REQUESTED. Otherwise the tap does nothing.
							if (user.requester && user.status == "REQUESTED")
							{
								MessageDialog dialog = new MessageDialog(this.Activity, Resource.String.Accept, GetString(Resource.String.AcceptFriend).Replace("[user]", user.firstname + " " + user.lastname));
								
								dialog.PositiveButton.Click += (object b, EventArgs c) => {
									// Marks the friendship accepted with the current time,
									// refreshes the list and starts a synchronization before
									// closing the dialog.
									DataObjects.UpdateFriendship (user.id, "ACCEPTED", user.requester,
									                              System.DateTime.Now.ConvertToString (), this.Activity);
									adapter.NotifyDataSetChanged ();
									Utils.Synchronize (this.Activity);
									dialog.Dismiss ();
									dialog.Dispose ();
									dialog = null;
								};
								
								dialog.NegativeButton.Click += (object b, EventArgs c) => {
									dialog.Dismiss ();
									dialog.Dispose ();
									dialog = null;
								};
								
								dialog.Show ();

								lvNotifications.Enabled = true;
							}

							break;
						case "CANCELLED":
							OpenTask(item);
							break;
					}

					lvNotifications.Enabled = true;
				};
			}
			
			((MainActivity)Activity).SetMenuButton();

			return view;
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach(activity);
			
			var listener = activity as INotificationsFragmentListener;
			if (listener != null)
			{
				this.listener = listener;
			}
		}
		
		public override void OnDetach ()
		{
			this.listener = null;
			
			base.OnDetach();
		}

		public void OpenTask(Notification item, bool show_comments = false)
		{
			Task task;

			// A comment notification carries the comment's server id, so the comment is looked up
			// first and its task field gives the local task. Other notifications carry the task's
			// server id directly.
			if (show_comments)
			{
				var comment = DataObjects.GetCommentByServerId(item.entityid.Value, Activity);

				if (comment == null)
				{
					return;
				}

				task = DataObjects.GetTask(comment.task, Activity);
			}
			else
			{
				task = DataObjects.GetTaskByServerId(item.entityid.Value, Activity);
			}

			// If the comment or the task is missing, the method returns without calling the
			// listener.
			if (task == null)
			{
				return;
			}

			listener.OnNotificationsTaskClicked (task.id, show_comments);
		}

		public void ShowButtons()
		{

		}

		public void HideButtons()
		{

		}
		
		public interface INotificationsFragmentListener
		{
			void OnNotificationsButtonBackClicked();

			void OnClearNewNotifications();

			void OnNotificationsTaskClicked(long id, bool show_comments = false);

			void OnTaskCreate(DateTime? time = null, string text = null);
			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}
	}
}

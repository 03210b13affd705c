/*
 * Shows one task and lets the user act on it: a new task being written (id 0), a locally stored
 * task, or a public task read from the server (id -1). OnCreate restores the task from the JSON
 * saved by OnSaveInstanceState and resolves its receivers. OnCreateView finds the views, wires the
 * handlers and calls Init, which fills the fields and, for an existing task, calls BindTask to
 * choose the action buttons, load receiver pictures and start comment binding. Comments arrive
 * five per page, local ones through BindComments and public ones through BindPublicComments, and
 * OnHitBottom loads the next page. Background Java threads fetch pictures, receivers and comments
 * and post their results with RunOnUiThread, and user actions go to the host through
 * ITaskDetailFragmentListener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Newtonsoft.Json;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// OnCreate needs CurrentTask to be set, or a saved state that holds it under "task". Without
	/// either, reading task.body fails. The host activity is cast to MainActivity in OnViewCreated
	/// and is expected to implement ITaskDetailFragmentListener.
	/// </summary>
	internal class TaskDetailFragment : global::Android.Support.V4.App.Fragment {
		/// <summary>
		/// The task on screen. Edits are written straight into it, for example body from the editor
		/// and receiver from BindReceivers. Init, BindTask and the click handlers read it, and it
		/// is serialized whole into the saved state.
		/// </summary>
		private global::cz.evvilia.Evvilia.Task task;

		/// <summary>
		/// The user shown in the originator row. Init looks it up, or builds a placeholder with id
		/// 0 from the task's originator_* fields when no stored user is found.
		/// </summary>
		private global::cz.evvilia.Evvilia.User originator;

		/// <summary>
		/// Users resolved from the ids in task.receiver by BindReceivers. BindTask draws its icons
		/// from this list. Per-receiver statuses live separately in task.receivers.
		/// </summary>
		private global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.User> receiver;

		/// <summary>
		/// The signed-in user, loaded in OnCreate from the id stored under "CurrentUserId". Nearly
		/// every visibility rule compares against its id or server_id.
		/// </summary>
		private global::cz.evvilia.Evvilia.User user;

		/// <summary>
		/// Set through ShowComments. When true, OnViewCreated scrolls the page down to the comments
		/// section.
		/// </summary>
		private bool show_comments;

		/// <summary>
		/// False while Init fills the views. Setting the editor text during Init fires
		/// AfterTextChanged, and this flag keeps that from switching an existing task into Save
		/// mode.
		/// </summary>
		private bool initialized;

		private const int DIALOG_SELECT_DATE = 1;

		private const int DIALOG_SELECT_START_DATE = 3;

		/// <summary>
		/// Page size shared by local paging (BindComments) and server paging (BindPublicComments).
		/// A server page that comes back with fewer comments than this ends the paging.
		/// </summary>
		private const int comments_paging = 5;

		/// <summary>
		/// The light font loaded in OnCreateView. BindFonts and RenderComments apply it to text
		/// views, bold or normal.
		/// </summary>
		private global::Android.Graphics.Typeface tf_text;

		/// <summary>
		/// The scroll view for the whole page. Its HitBottom event is the trigger for loading the
		/// next page of comments.
		/// </summary>
		private global::cz.evvilia.Evvilia.MyScrollView svTaskInfo;

		/// <summary>
		/// The five action buttons share llButtons. Init, BindTask and text edits choose which of
		/// them are visible.
		/// </summary>
		private global::Android.Widget.Button btnSave;

		private global::Android.Widget.Button btnTaskDone;

		private global::Android.Widget.Button btnTaskReject;

		private global::Android.Widget.Button btnTaskRejectAll;

		private global::Android.Widget.Button btnTaskAccept;

		private global::Android.Widget.TextView tvPageHeader;

		private global::cz.evvilia.Evvilia.EllipsizingTextView tvLocation;

		private global::Android.Widget.LinearLayout llAlarm;

		private global::Android.Widget.TextView tvAlarm;

		private global::Android.Views.View vwAlarmLine;

		private global::Android.Widget.LinearLayout llLocation;

		private global::Android.Views.View vwLocationLine;

		/// <summary>
		/// The editable body text. Only one of etTaskDescription and tvTaskDescription is visible
		/// at a time, depending on TaskEditMode and on whether the task is new.
		/// </summary>
		private global::Android.Widget.EditText etTaskDescription;

		private global::Android.Widget.TextView tvTaskDescription;

		private global::Android.Widget.TextView tvInterval;

		private global::Android.Widget.LinearLayout llUsers;

		private global::Android.Widget.TextView tvUsers;

		private global::Android.Widget.ImageView ivUserProfilePic;

		/// <summary>
		/// Grid of receiver pictures. The grid itself is disabled, so taps go to llUsers. BindTask
		/// stores a token in its Tag that background loaders check before they add images.
		/// </summary>
		private global::cz.evvilia.Evvilia.MyGridView gvUsers;

		private global::Android.Widget.LinearLayout llReward;

		private global::Android.Widget.TextView tvTaskReward;

		private global::Android.Views.View vwRewardLine;

		/// <summary>
		/// Shown in place of the experience value while task.experience is -1.
		/// </summary>
		private global::Android.Widget.ImageView ivRewardNotSynced;

		private global::Android.Widget.TextView tvCommentsHeader;

		private global::Android.Views.View vwCommentsLine;

		/// <summary>
		/// Holds the comment rows. While more pages remain, its last child is a ProgressBar, which
		/// the paging code removes or reveals by position.
		/// </summary>
		private global::Android.Widget.LinearLayout llComments;

		private global::Android.Widget.LinearLayout llAddComment;

		private global::Android.Widget.ImageButton btnAddComment;

		private global::Android.Widget.EditText etComment;

		private global::Android.Widget.LinearLayout llButtons;

		private global::Android.Widget.LinearLayout llInterval;

		private global::Android.Widget.ImageButton ibBodyClear;

		private global::Android.Widget.ImageButton ibIntervalMore;

		private global::Android.Widget.ImageButton ibAlarmMore;

		private global::Android.Widget.ImageButton ibUsersMore;

		private global::Android.Widget.ImageButton ibVoiceRecognition;

		private global::Android.Widget.RelativeLayout rlOriginator;

		private global::Android.Widget.TextView tvOriginator;

		private global::Android.Widget.ImageView ivOriginator;

		private global::Android.Widget.TextView tvTaskExp;

		private global::Android.Widget.TextView tvOriginatorLevel;

		private global::Android.Views.View view;

		/// <summary>
		/// The host activity, set in OnAttach and cleared in OnDetach. Every action result and
		/// navigation request goes through it.
		/// </summary>
		private global::cz.evvilia.Evvilia.TaskDetailFragment.ITaskDetailFragmentListener listener;

		/// <summary>
		/// Kept from OnCreateView so RenderComments can inflate one row per comment.
		/// </summary>
		private global::Android.Views.LayoutInflater inflater;

		/// <summary>
		/// The last page bound by BindComments. OnHitBottom increments it before asking for the
		/// next page.
		/// </summary>
		private int comments_page;

		/// <summary>
		/// Server id of the last rendered comment that has one. BindPublicComments uses it as the
		/// cursor for the next server page. OnCreateView resets it to null, so public paging
		/// restarts from the beginning.
		/// </summary>
		private long? last_comment_id;

		/// <summary>
		/// The thread started by GetFBProfilePictures. When its downloads end, FinalizeBgThread
		/// disposes it on the UI thread and clears the field.
		/// </summary>
		private global::Java.Lang.Thread bg_thread;

		/// <summary>
		/// Becomes true when the body text differs from task.body. It can also be set by the host.
		/// It decides whether Save writes anything and whether Back asks for confirmation.
		/// </summary>
		public bool TaskChanged {
			get;
			set;
		}

		/// <summary>
		/// Set by the host when the originator opens an existing task for editing. It shows the
		/// editor instead of the read-only text and switches the buttons to Save.
		/// </summary>
		public bool TaskEditMode {
			get;
			set;
		}

		public TaskDetailFragment () : base ()
		{
		}

		public override void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The task is restored from JSON only when the host has not set it. After a
			// configuration change the host may set it again, and that copy wins.
			if (task == null && savedInstanceState != null) {
				task = (global::cz.evvilia.Evvilia.Task)global::Newtonsoft.Json.JsonConvert.DeserializeObject (savedInstanceState.GetString ("task"), typeof (global::cz.evvilia.Evvilia.Task));
			}
			// A null body becomes empty. Otherwise the editor comparison in AfterTextChanged and
			// the empty-text checks would treat a null body differently from an empty one.
			if (task.body == null) {
				task.body = string.Empty;
			}
			// The user must be loaded before BindReceivers, because a new private task with no
			// receivers is given this user as its receiver.
			user = global::cz.evvilia.Evvilia.DataObjects.GetUser (global::cz.evvilia.Evvilia.DataStorage.GetLong ("CurrentUserId", Activity), Activity);
			BindReceivers ();
			// Only a stored task (positive id) that also has a server id can have notifications.
			// New tasks (0) and public tasks (-1) skip this. The clearing runs off the UI thread.
			if (task.server_id != null && task.id > 0) {
				new global::Java.Lang.Thread (delegate {
					cz.evvilia.Evvilia.DataObjects.ClearNewNotificationsForTask (task.id, (long)task.server_id, Activity);
				}).Start ();
			}
		}

		public override global::Android.Views.View OnCreateView (global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
		{
			this.inflater = inflater;
			// Inflated without attaching, because the fragment manager adds the returned view to
			// the container.
			this.view = inflater.Inflate (Resource.Layout.TaskDetailFragment, container, false);
			this.tf_text = global::Android.Graphics.Typeface.CreateFromAsset (this.Activity.Assets, "Fonts/OpenSans-Light.ttf");
			// Resetting the cursor here makes a recreated view load public comments again from the
			// first server page.
			this.last_comment_id = null;
			this.svTaskInfo = (global::cz.evvilia.Evvilia.MyScrollView)this.view.FindViewById (Resource.Id.svTaskInfo);
			this.btnSave = (global::Android.Widget.Button)this.view.FindViewById (Resource.Id.btnSave);
			this.btnTaskDone = (global::Android.Widget.Button)this.view.FindViewById (Resource.Id.btnTaskDone);
			this.btnTaskReject = (global::Android.Widget.Button)this.view.FindViewById (Resource.Id.btnTaskReject);
			this.btnTaskRejectAll = (global::Android.Widget.Button)this.view.FindViewById (Resource.Id.btnTaskRejectAll);
			this.btnTaskAccept = (global::Android.Widget.Button)this.view.FindViewById (Resource.Id.btnTaskAccept);
			this.tvPageHeader = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvPageHeader);
			this.tvLocation = (global::cz.evvilia.Evvilia.EllipsizingTextView)this.view.FindViewById (Resource.Id.tvLocation);
			this.llAlarm = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llAlarm);
			this.tvAlarm = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvAlarm);
			this.vwAlarmLine = this.view.FindViewById (Resource.Id.vwAlarmLine);
			this.llLocation = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llLocation);
			this.vwLocationLine = this.view.FindViewById (Resource.Id.vwLocationLine);
			this.etTaskDescription = (global::Android.Widget.EditText)this.view.FindViewById (Resource.Id.etTaskDescription);
			this.tvTaskDescription = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvTaskDescription);
			this.tvInterval = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvInterval);
			this.llUsers = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llUsers);
			this.tvUsers = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvUsers);
			this.ivUserProfilePic = (global::Android.Widget.ImageView)this.view.FindViewById (Resource.Id.ivUserProfilePic);
			this.gvUsers = (global::cz.evvilia.Evvilia.MyGridView)this.view.FindViewById (Resource.Id.gvUsers);
			this.llReward = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llReward);
			this.tvTaskReward = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvTaskReward);
			this.ivRewardNotSynced = (global::Android.Widget.ImageView)this.view.FindViewById (Resource.Id.ivRewardNotSynced);
			this.vwRewardLine = this.view.FindViewById (Resource.Id.vwRewardLine);
			this.tvCommentsHeader = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvCommentsHeader);
			this.vwCommentsLine = this.view.FindViewById (Resource.Id.vwCommentsLine);
			this.llComments = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llComments);
			this.llAddComment = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llAddComment);
			this.etComment = (global::Android.Widget.EditText)this.view.FindViewById (Resource.Id.etComment);
			this.btnAddComment = (global::Android.Widget.ImageButton)this.view.FindViewById (Resource.Id.btnAddComment);
			this.llButtons = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llButtons);
			this.llInterval = (global::Android.Widget.LinearLayout)this.view.FindViewById (Resource.Id.llInterval);
			this.ibIntervalMore = (global::Android.Widget.ImageButton)this.view.FindViewById (Resource.Id.ibIntervalMore);
			this.ibAlarmMore = (global::Android.Widget.ImageButton)this.view.FindViewById (Resource.Id.ibAlarmMore);
			this.ibUsersMore = (global::Android.Widget.ImageButton)this.view.FindViewById (Resource.Id.ibUsersMore);
			this.ibVoiceRecognition = (global::Android.Widget.ImageButton)this.view.FindViewById (Resource.Id.ibVoiceRecognition);
			this.rlOriginator = (global::Android.Widget.RelativeLayout)this.view.FindViewById (Resource.Id.rlOriginator);
			this.tvOriginator = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvOriginator);
			this.ivOriginator = (global::Android.Widget.ImageView)this.view.FindViewById (Resource.Id.ivOriginator);
			this.tvOriginatorLevel = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvOriginatorLevel);
			this.tvTaskExp = (global::Android.Widget.TextView)this.view.FindViewById (Resource.Id.tvTaskExp);
			// Cleared before the handlers are wired and Init runs. Init sets it back to true once
			// the views hold the task's values.
			this.initialized = false;
			this.btnSave.Click += this.ButtonSave;
			this.btnTaskDone.Click += this.ButtonTaskDone;
			this.btnTaskReject.Click += this.ButtonTaskReject;
			this.btnTaskRejectAll.Click += this.ButtonTaskRejectAll;
			this.btnTaskAccept.Click += this.ButtonTaskAccept;
			this.tvLocation.Click += (sender, e) => {
				this.LocationClicked ();
			};
			this.llUsers.Click += (sender, e) => {
				this.OnReceiversClicked ();
			};
			// llUsers takes the taps for the receiver row. The grid is made non-clickable and
			// disabled so it does not take the touches first.
			this.llUsers.Clickable = true;
			this.gvUsers.Clickable = false;
			this.gvUsers.Enabled = false;
			this.tvInterval.Click += this.OnIntervalClicked;
			this.llInterval.Click += this.OnIntervalClicked;
			this.llInterval.Clickable = true;
			// The alarm row always hands the task to the host's alarm picker. Init hides the row
			// when no alarm can apply.
			this.llAlarm.Click += (sender, e) => {
				cz.evvilia.Evvilia.Utils.HideKeyboard (this.tvInterval, this.Activity);
				this.listener.OnTaskDetailSelectAlarm (this.task, this.TaskChanged, this.TaskEditMode);
			};
			this.llAlarm.Clickable = true;
			// Copies each edit into task.body and marks the task changed. For an existing task
			// after Init, any real change switches to Save mode: Done, Reject, RejectAll and
			// Accept are hidden and Save is shown. For example, typing one letter in an opened
			// task's body shows only Save and keeps the keyboard up.
			this.etTaskDescription.AfterTextChanged += (sender, e) => {
				if (this.task.body != this.etTaskDescription.Text) {
					this.TaskChanged = true;
					this.task.body = this.etTaskDescription.Text;
				}
				if (this.initialized && this.task.id != 0L && this.TaskChanged) {
					this.btnTaskDone.Visibility = global::Android.Views.ViewStates.Gone;
					this.btnTaskReject.Visibility = global::Android.Views.ViewStates.Gone;
					this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Gone;
					this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Gone;
					this.btnSave.Visibility = global::Android.Views.ViewStates.Visible;
					cz.evvilia.Evvilia.Utils.ShowKeyboard (this.etTaskDescription, this.Activity, false);
				}
			};
			// The keyboard shows a Send key. The EditorAction handler below treats it the same as
			// the add-comment button.
			this.etComment.ImeOptions = global::Android.Views.InputMethods.ImeAction.Send;
			this.etComment.Click += (sender, e) => {
				this.etComment.RequestFocus ();
			};
			this.etComment.EditorAction += (sender, e) => {
				if (e.ActionId == global::Android.Views.InputMethods.ImeAction.Send) {
					this.onAddComment ();
				}
			};
			this.btnAddComment.Click += (sender, e) => {
				this.onAddComment ();
			};
			// Init fills the views before BindFonts restyles them. Both need the fields found
			// above.
			this.Init ();
			this.BindFonts ();
			return this.view;
		}

		public override void OnAttach (global::Android.App.Activity activity)
		{
			base.OnAttach (activity);
			// The listener is taken only from an activity that implements the interface. Otherwise
			// it stays null, and every listener call below depends on it.
			global::cz.evvilia.Evvilia.TaskDetailFragment.ITaskDetailFragmentListener activityListener = activity as global::cz.evvilia.Evvilia.TaskDetailFragment.ITaskDetailFragmentListener;
			if (activityListener != null) {
				this.listener = activityListener;
			}
		}

		public override void OnDetach ()
		{
			this.listener = null;
			base.OnDetach ();
		}

		public override void OnViewCreated (global::Android.Views.View view, global::Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			((global::cz.evvilia.Evvilia.MainActivity)this.Activity).SetRightButtonState (true);
			// The right button is Save for a new task, or for the originator in edit mode. It is
			// Edit for the originator of a task that still has an OPEN receiver or is public.
			// Everyone else gets New. For example, a receiver viewing someone else's task sees
			// New.
			if (this.task.id == 0L || ((this.task.receivers.Where (r => r.status == "OPEN").Count () > 0 || this.task.publictask) && this.task.originator == this.user.id)) {
				if (this.task.id == 0L || this.TaskEditMode) {
					((global::cz.evvilia.Evvilia.MainActivity)this.Activity).SetTopButtons (Resource.Drawable.button_back_selector, Resource.Drawable.button_save_selector);
				} else {
					((global::cz.evvilia.Evvilia.MainActivity)this.Activity).SetTopButtons (Resource.Drawable.button_back_selector, Resource.Drawable.button_edit_selector);
				}
			} else {
				((global::cz.evvilia.Evvilia.MainActivity)this.Activity).SetTopButtons (Resource.Drawable.button_back_selector, Resource.Drawable.button_new_selector);
			}
			// Post delays the scroll until layout has given vwCommentsLine its position. The
			// scroll stops 10dp above the comments divider.
			if (this.show_comments) {
				this.svTaskInfo.Post (delegate {
					this.svTaskInfo.ScrollTo (0, this.vwCommentsLine.Top - cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (10, this.Resources));
				});
			}
		}

		public override void OnSaveInstanceState (global::Android.OS.Bundle outState)
		{
			// The whole task, including unsaved edits already copied into it, is stored as JSON.
			// OnCreate reads it back under the same key.
			string serializedTask = global::Newtonsoft.Json.JsonConvert.SerializeObject (this.task);
			outState.PutString ("task", serializedTask);
			base.OnSaveInstanceState (outState);
		}

		public void OnButtonBackClicked ()
		{
			cz.evvilia.Evvilia.Utils.HideKeyboard (this.etTaskDescription, this.Activity);
			// Confirmation is asked only while Save is shown and something could be lost: typed
			// text, chosen coordinates or any recorded change. In every other case the host
			// navigates back at once.
			if (this.btnSave.Visibility == global::Android.Views.ViewStates.Visible && (this.etTaskDescription.Text != string.Empty || (this.task.latitude.HasValue && this.task.longitude.HasValue) || this.TaskChanged)) {
				MessageDialog dialog = new MessageDialog (Activity, Resource.String.title_warning, Resource.String.message_really_back);
				dialog.PositiveButton.Click += (sender, e) => {
					this.listener.OnTaskDetailButtonBackClicked ();
					dialog.Dismiss ();
					dialog.Dispose ();
					dialog = null;
				};
				dialog.NegativeButton.Click += (sender, e) => {
					dialog.Dismiss ();
					dialog.Dispose ();
					dialog = null;
				};
				dialog.Show ();
			} else {
				this.listener.OnTaskDetailButtonBackClicked ();
			}
		}

		/// <summary>
		/// Resolves task.receiver (server user ids of a stored task) to users, skipping ids with no
		/// stored user. A new private task with no receivers defaults to the current user, both in
		/// the id list and the resolved list.
		/// </summary>
		public void BindReceivers ()
		{
			receiver = new global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.User> ();
			foreach (long current in task.receiver) {
				// This local user hides the field of the same name inside the loop. The fallback
				// below uses this.user, the signed-in user.
				global::cz.evvilia.Evvilia.User user = global::cz.evvilia.Evvilia.DataObjects.GetUserByServerId (current, Activity);
				if (user != null) {
					receiver.Add (user);
				}
			}
			if (task.id == 0L && task.receiver.Count == 0 && !task.publictask) {
				task.receiver.Add (this.user.id);
				receiver.Add (this.user);
			}
		}

		public void ButtonSave (object sender, global::System.EventArgs e)
		{
			// CheckData may stop the save and leave the editor focused, or show a date warning.
			cz.evvilia.Evvilia.Utils.HideKeyboard (btnSave, Activity);
			if (!CheckData ()) {
				return;
			}
			// A new task gets one Receiver record per id in task.receiver whose user has a server
			// id. Each record starts OPEN and is stamped with the current time. Ids without a
			// stored user or server id are dropped.
			if (task.id == 0) {
				global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.Receiver> receiver = new global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.Receiver> ();
				foreach (long current in task.receiver) {
					global::cz.evvilia.Evvilia.User user = global::cz.evvilia.Evvilia.DataObjects.GetUser (current, Activity);
					if (user != null && user.server_id != null) {
						global::cz.evvilia.Evvilia.Receiver newReceiver = new global::cz.evvilia.Evvilia.Receiver ();
						newReceiver.id = user.server_id.Value;
						newReceiver.status = "OPEN";
						newReceiver.updated = global::cz.evvilia.Evvilia.Extension.ConvertToString (System.DateTime.Now);
						receiver.Add (newReceiver);
					}
				}
				// The editor text is saved as the body, and it matches task.body through
				// AfterTextChanged. The listener is told only after AddTask has returned.
				global::cz.evvilia.Evvilia.DataObjects.AddTask (null, this.user.id, receiver, etTaskDescription.Text, task.startdate, task.deadline, task.latitude, task.longitude, task.location, global::cz.evvilia.Evvilia.Extension.ConvertToString (System.DateTime.Now), null, global::cz.evvilia.Evvilia.Extension.ConvertToString (System.DateTime.Now), false, false, -1, task.alarm, task.publictask, null, null, null, null, Activity);
				listener.OnTaskDetailButtonNewClicked ();
			} else {
				// An existing task is written only when something changed. The host is told about
				// Save in both cases.
				if (TaskChanged) {
					global::cz.evvilia.Evvilia.DataObjects.UpdateTask (task.id, task.receivers, etTaskDescription.Text, task.startdate, task.deadline, task.latitude, task.longitude, task.location, global::cz.evvilia.Evvilia.Extension.ConvertToString (System.DateTime.Now), false, task.cancelled, task.experience, task.alarm, task.originator_firstname, task.originator_lastname, task.originator_level, Activity);
				}
				listener.OnTaskDetailButtonSaveClicked ();
			}
		}

		void ButtonTaskDone (object sender, global::System.EventArgs e)
		{
			// Asks for confirmation first. Only Yes finishes the task, through FinishTask, which
			// shows the result and records DONE.
			MessageDialog message = new MessageDialog (Activity, Resource.String.title_confirm, Resource.String.message_finish_task);
			message.PositiveButton.SetText (Resource.String.button_yes);
			message.NegativeButton.SetText (Resource.String.button_no);
			message.PositiveButton.Click += delegate(object b, System.EventArgs c) {
				FinishTask ();
				message.Dismiss ();
				message.Dispose ();
				message = null;
			};
			message.NegativeButton.Click += delegate(object b, System.EventArgs c) {
				message.Dismiss ();
				message.Dispose ();
				message = null;
			};
			message.Show ();
		}

		void ButtonTaskReject (object sender, global::System.EventArgs e)
		{
			MessageDialog message = new MessageDialog (Activity, Resource.String.title_confirm, Resource.String.message_reject_task);
			message.PositiveButton.SetText (Resource.String.button_yes);
			message.NegativeButton.SetText (Resource.String.button_no);
			message.PositiveButton.Click += delegate(object b, System.EventArgs c) {
				// Marks only the signed-in user's receiver record as REJECTED. The task itself and
				// the other receivers are untouched.
				DataObjects.UpdateReceiver(task.id, user.server_id.Value, "REJECTED", Extension.ConvertToString(DateTime.Now), Activity);
				message.Dismiss ();
				message.Dispose ();
				message = null;
				var text = string.Empty;
				// Experience -1 means the reward has not been synced, so a text without the
				// experience number is used. Otherwise both placeholders are filled. For example,
				// experience 40 fills [experience] with "40" and [task] with the title taken from
				// the body.
				if (task.experience != -1) {
					text = GetString (Resource.String.message_task_rejected).Replace ("[task]", Utils.GetTitleFromBody (task.body, true)).Replace ("[experience]", task.experience.ToString ());
				} else {
					text = GetString (Resource.String.message_task_rejected_not_synced).Replace ("[task]", Utils.GetTitleFromBody (task.body, true));
				}
				// The variable is reused for the info dialog. A tap or the 2000 ms timer closes
				// it, whichever comes first, and the null check stops the second from closing it
				// again.
				message = new MessageDialog (Activity, Resource.String.title_info, text);
				message.PositiveButton.Visibility = ViewStates.Gone;
				message.NegativeButton.Visibility = ViewStates.Gone;
				message.Layout.Clickable = true;
				message.Layout.Click += (tag, u) => {
					if (message != null) {
						message.Dismiss ();
						message.Dispose ();
						message = null;
					}
				};
				message.Image.SetImageResource (Resource.Drawable.brokentrophy);
				message.Show ();
				new Handler ().PostDelayed (delegate {
					if (message != null) {
						message.Dismiss ();
						message.Dispose ();
						message = null;
					}
				}, 2000);
				// The host is told straight after the info dialog opens, without waiting for it to
				// close.
				listener.OnTaskDetailButtonRejectClicked ();
			};
			message.NegativeButton.Click += delegate(object b, System.EventArgs c) {
				message.Dismiss ();
				message.Dispose ();
				message = null;
			};
			message.Show ();
		}

		void ButtonTaskRejectAll (object sender, global::System.EventArgs e)
		{
			MessageDialog message = new MessageDialog (Activity, Resource.String.title_confirm, Resource.String.message_reject_all_task);
			message.PositiveButton.SetText (Resource.String.button_yes);
			message.NegativeButton.SetText (Resource.String.button_no);
			message.PositiveButton.Click += delegate(object b, System.EventArgs c) {
				// The originator reloads the stored task first, so the update below starts from
				// the stored receiver list.
				if (task.originator == user.id) {
					task = DataObjects.GetTask (task.id, Activity);
				}
				// The same update as an edited save, except that the cancelled argument is true
				// and the alarm argument is null. BindTask later treats a cancelled task's OPEN
				// receivers as REJECTED and hides every action button.
				DataObjects.UpdateTask (task.id, task.receivers, etTaskDescription.Text, task.startdate, task.deadline, task.latitude, task.longitude, task.location, Extension.ConvertToString(DateTime.Now), false, true, task.experience, null, task.originator_firstname, task.originator_lastname, task.originator_level, Activity);
				message.Dismiss ();
				message.Dispose ();
				message = null;
				message = new MessageDialog (Activity, Resource.String.title_info, GetString (Resource.String.message_task_cancelled).Replace ("[task]", Utils.GetTitleFromBody (task.body, true)));
				message.PositiveButton.Visibility = ViewStates.Gone;
				message.NegativeButton.Visibility = ViewStates.Gone;
				message.Layout.Clickable = true;
				message.Layout.Click += (n, l) => {
					if (message != null) {
						message.Dismiss ();
						message.Dispose ();
						message = null;
					}
				};
				message.Image.SetImageResource (Resource.Drawable.brokentrophy);
				message.Show ();
				new Handler ().PostDelayed (delegate {
					if (message != null) {
						message.Dismiss ();
						message.Dispose ();
						message = null;
					}
				}, 2000);
				listener.OnTaskDetailButtonRejectAllClicked ();
			};
			message.NegativeButton.Click += delegate(object b, System.EventArgs c) {
				message.Dismiss ();
				message.Dispose ();
				message = null;
			};
			message.Show ();
		}

		void ButtonTaskAccept (object sender, global::System.EventArgs e)
		{
			MessageDialog message = new MessageDialog (Activity, Resource.String.title_confirm, Resource.String.message_accept_task);
			message.PositiveButton.SetText (Resource.String.button_yes);
			message.NegativeButton.SetText (Resource.String.button_no);
			// The confirmation only opens AcceptTask. The server call and its result handling
			// happen there.
			message.PositiveButton.Click += delegate {
				AcceptTask ();
				message.Dismiss ();
				message.Dispose ();
				message = null;
			};
			message.NegativeButton.Click += delegate(object b, System.EventArgs c) {
				message.Dismiss ();
				message.Dispose ();
				message = null;
			};
			message.Show ();
		}

		void LocationClicked ()
		{
			cz.evvilia.Evvilia.Utils.HideKeyboard (this.llLocation, this.Activity);
			// On someone else's existing task with no coordinates there is nothing to show on a
			// map, so the tap does nothing.
			if (this.task.id != 0L && (null == this.task.latitude || null == this.task.longitude) && this.task.originator != this.user.id) {
				return;
			}
			// The map opens in Select mode for a new task, or for the originator in edit mode
			// while some receiver is OPEN or the task is public. Every other case opens View mode.
			if (this.task.id == 0L || (this.TaskEditMode && (System.Linq.Enumerable.Any<cz.evvilia.Evvilia.Receiver> (System.Linq.Enumerable.Where<cz.evvilia.Evvilia.Receiver> (this.task.receivers, new System.Func<cz.evvilia.Evvilia.Receiver, bool> (delegate(cz.evvilia.Evvilia.Receiver r)
		{
			return r.status == "OPEN";
		}))) || this.task.publictask) && this.task.originator == this.user.id)) {
				this.listener.OnTaskDetailSelectLocation (this.task, this.TaskChanged, LocationMapFragment.LocationMapType.Select, this.TaskEditMode);
			} else {
				this.listener.OnTaskDetailSelectLocation (this.task, this.TaskChanged, LocationMapFragment.LocationMapType.View, this.TaskEditMode);
			}
		}

		void OnIntervalClicked (object sender, global::System.EventArgs e)
		{
			cz.evvilia.Evvilia.Utils.HideKeyboard (this.tvInterval, this.Activity);
			// The time picker follows the same rule as location selection. Outside it the tap is
			// ignored, because the interval can only be viewed.
			if (this.task.id == 0L || (this.TaskEditMode && (System.Linq.Enumerable.Any<cz.evvilia.Evvilia.Receiver> (System.Linq.Enumerable.Where<cz.evvilia.Evvilia.Receiver> (this.task.receivers, new System.Func<cz.evvilia.Evvilia.Receiver, bool> (delegate(cz.evvilia.Evvilia.Receiver r)
		{
			return r.status == "OPEN";
		}))) || this.task.publictask) && this.task.originator == this.user.id)) {
				this.listener.OnTaskDetailSelectTime (this.task, this.TaskChanged, this.TaskEditMode);
			}
		}

		void OnReceiversClicked ()
		{
			cz.evvilia.Evvilia.Utils.HideKeyboard (this.llUsers, this.Activity);
			// A new task opens the list for choosing receivers. An existing task opens the
			// read-only list only when it has receivers or the originator is editing it. Otherwise
			// the tap does nothing.
			if (this.task.id == 0L) {
				this.listener.OnTaskDetailReceiverListClicked (this.task, this.TaskChanged, ReceiverListFragment.ReceiverListType.Specify, this.TaskEditMode);
			} else {
				if (this.task.receiver.Count > 0 || (this.task.originator == this.user.id && this.TaskEditMode)) {
					this.listener.OnTaskDetailReceiverListClicked (this.task, this.TaskChanged, ReceiverListFragment.ReceiverListType.View, this.TaskEditMode);
				}
			}
		}

		void onAddComment ()
		{
			// Empty text is ignored. The comment is stored locally under the user's server id,
			// with no server id of its own yet, so RenderComments marks it as not synced.
			if (etComment.Text != string.Empty) {
				cz.evvilia.Evvilia.Utils.HideKeyboard (this.etComment, this.Activity);
				cz.evvilia.Evvilia.DataObjects.AddComment (null, this.task.id, (long)this.user.server_id, global::cz.evvilia.Evvilia.Extension.ConvertToString (System.DateTime.Now), this.etComment.Text, this.user.firstname, this.user.lastname, this.user.facebookid, this.Activity);
				this.etComment.Text = string.Empty;
				// The list is cleared and OnHitBottom is removed before rebinding page 0, so
				// BindComments can subscribe it again without a second copy. Removal with a new
				// delegate instance works because delegates compare by target and method.
				this.llComments.RemoveAllViews ();
				try {
					this.svTaskInfo.HitBottom -= new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
				} catch {
				}
				this.BindComments (0);
				// After Synchronize calls back, the comments are bound again from page 0 so the
				// list reflects what the sync stored.
				cz.evvilia.Evvilia.Utils.Synchronize (this.Activity, delegate {
					try {
						this.llComments.RemoveAllViews ();
						try {
							this.svTaskInfo.HitBottom -= new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
						} catch {
						}
						this.BindComments (0);
					} catch {
					}
				});
			}
		}

		public void Init ()
		{
			// Save starts visible. For an existing task, BindTask decides again whether it stays.
			this.btnSave.Visibility = global::Android.Views.ViewStates.Visible;
			this.comments_page = 0;
			this.llLocation.Visibility = global::Android.Views.ViewStates.Visible;
			this.vwLocationLine.Visibility = global::Android.Views.ViewStates.Visible;
			this.tvLocation.Text = this.task.location;
			this.tvLocation.SetMaxLines (1);
			this.tvInterval.Text = string.Empty;
			this.ibUsersMore.SetImageResource (Resource.Drawable.button_more_na);
			// With a deadline, the text is "HH:mm date" for the deadline, preceded by the start
			// and " - " when a start date exists. For example, start 09:00 and deadline 17:30 give
			// "09:00 <date> - 17:30 <date>". With no deadline the "someday" text is shown, even if
			// a start date is set.
			if (this.task.deadline != null) {
				if (this.task.startdate != null) {
					this.tvInterval.Text = cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.startdate).ToString ("HH:mm") + " " + cz.evvilia.Evvilia.Extension.ToShortDateStringWithZeros (cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.startdate), false) + " - ";
				}
				this.tvInterval.Text = this.tvInterval.Text + cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.deadline).ToString ("HH:mm") + " " + cz.evvilia.Evvilia.Extension.ToShortDateStringWithZeros (cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.deadline), false);
			} else {
				this.tvInterval.Text = base.GetString (Resource.String.text_someday);
			}
			// The stored place name is preferred, then the formatted coordinates. A task with no
			// coordinates shows the "anywhere" text.
			if (this.task.latitude != null && this.task.longitude != null) {
				if (!string.IsNullOrEmpty (this.task.location)) {
					this.tvLocation.Text = this.task.location;
				} else {
					this.tvLocation.Text = cz.evvilia.Evvilia.Utils.ParseLatitude ((double)this.task.latitude) + " " + cz.evvilia.Evvilia.Utils.ParseLongitude ((double)this.task.longitude);
				}
			} else {
				this.tvLocation.Text = base.GetString (Resource.String.text_anywhere);
			}
			// The alarm row is hidden when there is no deadline or the deadline passed more than
			// 10 minutes ago. For example, with a 12:00 deadline the row still shows at 12:05 and
			// is hidden at 12:11.
			if (this.task.deadline == null || cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.deadline) < System.DateTime.Now.AddMinutes (-10.0)) {
				this.llAlarm.Visibility = global::Android.Views.ViewStates.Gone;
				this.vwAlarmLine.Visibility = global::Android.Views.ViewStates.Gone;
			} else {
				if (this.task.alarm != null) {
					// The alarm is stored as a time, so its lead is the deadline minus the alarm,
					// rounded to whole minutes. For example, deadline 18:00 and alarm 17:30 give
					// 30, which selects the 30-minutes label. A lead with no matching case leaves
					// tvAlarm's text unchanged.
					switch ((int)System.Math.Round ((cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.deadline) - cz.evvilia.Evvilia.Extension.ConvertToDateTime (this.task.alarm)).TotalMinutes)) {
					case 10:
						this.tvAlarm.Text = base.GetString (Resource.String.text_10_minutes);
						break;
					case 30:
						this.tvAlarm.Text = base.GetString (Resource.String.text_30_minutes);
						break;
					case 60:
						this.tvAlarm.Text = base.GetString (Resource.String.text_1_hour);
						break;
					case 120:
						this.tvAlarm.Text = base.GetString (Resource.String.text_2_hours);
						break;
					case 1440:
						this.tvAlarm.Text = base.GetString (Resource.String.text_1_day);
						break;
					}
				} else {
					this.tvAlarm.Text = base.GetString (Resource.String.text_none);
				}
			}
			// The count covers every id in task.receiver, including ids that BindReceivers could
			// not resolve to a user.
			this.tvUsers.Text = base.GetText (Resource.String.text_receivers) + ": " + this.task.receiver.Count.ToString ();
			if (this.task.id != 0L) {
				this.rlOriginator.Visibility = global::Android.Views.ViewStates.Visible;
				// A public task's originator is known only by server id. When that user is stored,
				// task.originator is set to the local id, so the originator == user.id checks in
				// BindTask and the click handlers compare local ids.
				if (this.task.id == -1L) {
					this.originator = global::cz.evvilia.Evvilia.DataObjects.GetUserByServerId (this.task.originator_server_id, this.Activity);
					if (this.originator != null) {
						this.task.originator = this.originator.id;
					}
				} else {
					this.originator = global::cz.evvilia.Evvilia.DataObjects.GetUser (this.task.originator, this.Activity);
				}
				if (this.originator == null) {
					this.originator = new global::cz.evvilia.Evvilia.User {
						id = 0L,
						server_id = this.task.originator,
						firstname = this.task.originator_firstname,
						lastname = this.task.originator_lastname,
						facebookid = this.task.originator_facebookid,
						level = this.task.originator_level.HasValue ? this.task.originator_level.Value : 0
					};
				}
				// The picture comes from the cached "<facebookid>.jpg". If it is missing, a
				// placeholder is shown while a thread downloads the picture, caches it and sets it
				// on the UI thread. A failed download leaves the placeholder.
				byte[] array = global::cz.evvilia.Evvilia.DataStorage.LoadFile (this.originator.facebookid + ".jpg", this.Activity, false);
				if (array != null) {
					this.ivOriginator.SetImageBitmap (global::Android.Graphics.BitmapFactory.DecodeByteArray (array, 0, array.Length, global::cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()));
				} else {
					this.ivOriginator.SetImageResource (Resource.Drawable.nophoto);
					new global::Java.Lang.Thread (delegate {
						try {
							byte[] picture = global::cz.evvilia.Evvilia.Utils.DownloadFile (global::cz.evvilia.Evvilia.Utils.GetFBProfilePictureUrl (this.task.originator_facebookid));
							if (picture != null) {
								global::cz.evvilia.Evvilia.DataStorage.StoreFile (this.task.originator_facebookid + ".jpg", picture, this.Activity);
								this.Activity.RunOnUiThread (delegate {
									this.ivOriginator.SetImageBitmap (global::Android.Graphics.BitmapFactory.DecodeByteArray (picture, 0, picture.Length, global::cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()));
								});
							}
						} catch {
						}
					}).Start ();
				}
				this.tvOriginator.Text = this.originator.firstname + " " + this.originator.lastname;
				this.tvOriginatorLevel.Text = this.GetString (Resource.String.text_level) + " " + this.originator.level;
				this.tvTaskExp.Text = this.task.experience + " " + this.GetString (Resource.String.text_xp);
				if (this.TaskEditMode) {
					this.tvTaskDescription.Visibility = global::Android.Views.ViewStates.Gone;
					this.etTaskDescription.Visibility = global::Android.Views.ViewStates.Visible;
				} else {
					this.tvTaskDescription.Visibility = global::Android.Views.ViewStates.Visible;
					this.etTaskDescription.Visibility = global::Android.Views.ViewStates.Gone;
				}
				// BindTask runs after the editor or read-only text is chosen, because its
				// edit-mode branch shows Save and hides the other actions.
				this.BindTask ();
				this.etTaskDescription.Hint = string.Empty;
				// Public tasks (-1) get no comment entry. Their comments are only read from the
				// server.
				if (this.task.id != -1L) {
					this.llAddComment.Visibility = global::Android.Views.ViewStates.Visible;
				} else {
					this.llAddComment.Visibility = global::Android.Views.ViewStates.Gone;
				}
				this.vwCommentsLine.Visibility = global::Android.Views.ViewStates.Visible;
				this.llComments.Visibility = global::Android.Views.ViewStates.Visible;
				// The user's own picture is taken from the cache only. When it is not cached, the
				// layout's image stays.
				array = global::cz.evvilia.Evvilia.DataStorage.LoadFile (this.user.facebookid + ".jpg", this.Activity, false);
				if (array != null) {
					this.ivUserProfilePic.SetImageBitmap (global::Android.Graphics.BitmapFactory.DecodeByteArray (array, 0, array.Length, global::cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()));
				}
			} else {
				// A new task has no originator row, comments or reward. The paging subscription is
				// also dropped, so a scroll cannot load comments for it.
				this.rlOriginator.Visibility = global::Android.Views.ViewStates.Gone;
				this.llComments.RemoveAllViews ();
				try {
					this.svTaskInfo.HitBottom -= new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
				} catch {
				}
				// The editor shows the body typed so far, so showing the new task again keeps it.
				this.etTaskDescription.Text = this.task.body;
				this.tvTaskDescription.Text = string.Empty;
				this.etTaskDescription.Visibility = global::Android.Views.ViewStates.Visible;
				this.tvTaskDescription.Visibility = global::Android.Views.ViewStates.Gone;
				this.llReward.Visibility = global::Android.Views.ViewStates.Gone;
				this.vwRewardLine.Visibility = global::Android.Views.ViewStates.Gone;
				System.Collections.Generic.List<global::Android.Graphics.Bitmap> list = new System.Collections.Generic.List<global::Android.Graphics.Bitmap> ();
				// The number of icons that fit in one row is the screen width minus 20dp, divided
				// by 39dp per icon. For example, a 1080 px wide screen at 3 px per dp gives (1080
				// − 60) / 117 = 8 after integer division.
				int max_icons = (cz.evvilia.Evvilia.Utils.GetScreenWidth (this.Activity.WindowManager) - cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (20, this.Resources)) / cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (39, this.Resources);
				// The ids are resolved with GetUser. Each receiver gets its cached picture or the
				// placeholder, and the loop stops once the row is full.
				foreach (long current in this.task.receiver) {
					global::cz.evvilia.Evvilia.User user = global::cz.evvilia.Evvilia.DataObjects.GetUser (current, this.Activity);
					byte[] picture = global::cz.evvilia.Evvilia.DataStorage.LoadFile (user.facebookid + ".jpg", this.Activity, false);
					if (picture != null) {
						list.Add (global::Android.Graphics.BitmapFactory.DecodeByteArray (picture, 0, picture.Length, cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()));
					} else {
						list.Add (global::Android.Graphics.BitmapFactory.DecodeResource (this.Resources, Resource.Drawable.nophoto, cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()));
					}
					if (list.Count == max_icons) {
						break;
					}
				}
				this.gvUsers.Adapter = new global::cz.evvilia.Evvilia.ImageAdapter (this.Activity, list);
				this.btnTaskDone.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskReject.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Gone;
				this.llAddComment.Visibility = global::Android.Views.ViewStates.Gone;
				this.vwCommentsLine.Visibility = global::Android.Views.ViewStates.Gone;
				this.llComments.Visibility = global::Android.Views.ViewStates.Gone;
				this.tvCommentsHeader.Visibility = global::Android.Views.ViewStates.Gone;
				this.etTaskDescription.Visibility = global::Android.Views.ViewStates.Visible;
				this.tvTaskDescription.Visibility = global::Android.Views.ViewStates.Gone;
			}
			// Set only at the end, so the text changes Init made above never count as user edits.
			this.initialized = true;
		}

		void BindTask ()
		{
			// This buffer is also captured by both loader threads below, which reuse it for each
			// downloaded picture.
			byte[] image = null;
			this.btnSave.Visibility = global::Android.Views.ViewStates.Gone;
			if (this.task.dirty) {
				global::cz.evvilia.Evvilia.DataObjects.UpdateTask (this.task.id, false, this.Activity);
			}
			// Done and Reject are only hidden here, never shown. They stay visible only when the
			// signed-in user has an OPEN record. For example, a record already marked DONE hides
			// both.
			if (!this.task.receivers.Where (r => r.id == this.user.server_id.Value && r.status == "OPEN").Any ()) {
				this.btnTaskDone.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskReject.Visibility = global::Android.Views.ViewStates.Gone;
			}
			// Accept appears only on a public task that has no receiver record for the signed-in
			// user yet.
			if (this.task.publictask && !this.task.receivers.Where (r => r.id == this.user.server_id.Value).Any ()) {
				this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Visible;
			} else {
				this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Gone;
			}
			// Only the originator can cancel the task for everyone, and only while some receiver
			// is still OPEN or the task is public.
			if (this.task.originator == this.user.id && (global::System.Linq.Enumerable.Any<global::cz.evvilia.Evvilia.Receiver> (global::System.Linq.Enumerable.Where<global::cz.evvilia.Evvilia.Receiver> (this.task.receivers, new global::System.Func<global::cz.evvilia.Evvilia.Receiver, bool> (delegate(global::cz.evvilia.Evvilia.Receiver r) {
		return r.status == "OPEN";
	}))) || this.task.publictask)) {
				this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Visible;
			} else {
				this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Gone;
			}
			// A dimmed arrow shows that the receiver row leads nowhere, matching
			// OnReceiversClicked, which ignores the tap in this case.
			if (this.task.receiver.Count == 0 && !this.TaskEditMode && this.task.id != 0L) {
				this.ibUsersMore.SetImageResource (Resource.Drawable.button_more_d);
			}
			// Outside the originator's edit mode, Save is hidden, the interval arrow is dimmed,
			// and a task without coordinates loses its location row, since there is nothing to
			// view or set.
			if (this.TaskEditMode && this.task.originator == this.user.id && (System.Linq.Enumerable.Any<cz.evvilia.Evvilia.Receiver> (System.Linq.Enumerable.Where<cz.evvilia.Evvilia.Receiver> (this.task.receivers, new System.Func<cz.evvilia.Evvilia.Receiver, bool> (delegate(cz.evvilia.Evvilia.Receiver r)
			{
				return r.status == "OPEN";
			}))) || this.task.publictask)) {
				this.ibIntervalMore.SetImageResource (Resource.Drawable.button_more_na);
			} else {
				this.btnSave.Visibility = global::Android.Views.ViewStates.Gone;
				if (null == this.task.latitude && null == this.task.longitude) {
					this.llLocation.Visibility = global::Android.Views.ViewStates.Gone;
					this.vwLocationLine.Visibility = global::Android.Views.ViewStates.Gone;
				}
				this.ibIntervalMore.SetImageResource (Resource.Drawable.button_more_d);
			}
			// Edit mode or unsaved changes override the choices above: only Save remains.
			if (this.TaskEditMode || this.TaskChanged) {
				this.btnSave.Visibility = global::Android.Views.ViewStates.Visible;
				this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskDone.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskReject.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Gone;
			}
			// An empty body leaves the editor and text view as they were, so text typed so far is
			// not wiped.
			if (!string.IsNullOrEmpty (this.task.body)) {
				this.etTaskDescription.Text = this.task.body;
				this.tvTaskDescription.Text = this.task.body;
			}
			global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.BitmapWithStatus> list = new global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.BitmapWithStatus> ();
			int max_icons = (cz.evvilia.Evvilia.Utils.GetScreenWidth (this.Activity.WindowManager) - cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (20, this.Resources)) / cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (39, this.Resources);
			foreach (global::cz.evvilia.Evvilia.User rec in this.receiver) {
				// The status comes from the task.receivers record with the same server id. It is
				// null when no record exists.
				string receiver_status = global::System.Linq.Enumerable.FirstOrDefault<string> (global::System.Linq.Enumerable.Select<global::cz.evvilia.Evvilia.Receiver, string> (global::System.Linq.Enumerable.Where<global::cz.evvilia.Evvilia.Receiver> (this.task.receivers, (global::cz.evvilia.Evvilia.Receiver r) => r.id == (long)rec.server_id), (global::cz.evvilia.Evvilia.Receiver r) => r.status));
				// A cancelled task shows its still-OPEN receivers as REJECTED.
				if (receiver_status == "OPEN" && this.task.cancelled) {
					receiver_status = "REJECTED";
				}
				image = global::cz.evvilia.Evvilia.DataStorage.LoadFile (rec.facebookid + ".jpg", this.Activity, false);
				if (image != null) {
					list.Add (new global::cz.evvilia.Evvilia.BitmapWithStatus {
						image = global::Android.Graphics.BitmapFactory.DecodeByteArray (image, 0, image.Length, global::cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()),
						status = receiver_status
					});
				} else {
					list.Add (new global::cz.evvilia.Evvilia.BitmapWithStatus {
						image = global::Android.Graphics.BitmapFactory.DecodeResource (this.Resources, Resource.Drawable.nophoto, cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()),
						status = receiver_status
					});
				}
				if (list.Count == max_icons) {
					break;
				}
			}
			global::cz.evvilia.Evvilia.ImageWithStatusAdapter adapter = new global::cz.evvilia.Evvilia.ImageWithStatusAdapter (this.Activity, list);
			this.gvUsers.Adapter = adapter;
			// The tick count marks this binding. Loader threads add an image only while the grid's
			// Tag still holds their value, so images from an earlier BindTask do not land in the
			// adapter of a later one.
			int tag = global::System.Environment.TickCount;
			this.gvUsers.Tag = new global::Java.Lang.Integer (tag);
			// Except for a public task with id -1, the icon limit shrinks to the number of
			// receivers. For example, with room for 8 and 3 receivers, the limit becomes 3.
			if (this.task.receiver.Count < max_icons && (!this.task.publictask || this.task.id != -1L)) {
				max_icons = this.task.receiver.Count;
			}
			// Receivers missing locally are fetched from the server when the row is not full. For
			// example, 3 receivers with 1 resolved locally give count 2: server receivers already
			// shown are skipped, and the first 2 of the rest are downloaded.
			if (list.Count < this.task.receiver.Count && list.Count < max_icons && this.task.server_id != null) {
				int count = max_icons - list.Count;
				new global::Java.Lang.Thread (delegate {
					try {
						// This runs off the UI thread. adapter.AddImage and the redraw are posted
						// to the UI thread, where the grid reads the adapter.
						global::System.Collections.Generic.List<long> loc_receivers = this.receiver.Where (r => r.server_id.HasValue).Select (r => r.server_id.Value).ToList ();
						// A server receiver is skipped when its id matches a server_id of a
						// locally resolved user.
						global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.ReceiverInfo> receivers = global::cz.evvilia.Evvilia.ExternalData.GetReceiverInfo ((long)this.task.server_id);
						receivers = receivers.Where (r => !loc_receivers.Contains (r.id)).Take (count).ToList ();
						foreach (global::cz.evvilia.Evvilia.ReceiverInfo current in receivers) {
							image = cz.evvilia.Evvilia.Utils.DownloadFile (cz.evvilia.Evvilia.Utils.GetFBProfilePictureUrl (current.facebookid));
							if (image != null) {
								global::cz.evvilia.Evvilia.BitmapWithStatus item = new global::cz.evvilia.Evvilia.BitmapWithStatus {
									image = global::Android.Graphics.BitmapFactory.DecodeByteArray (image, 0, image.Length, cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()),
									status = current.status
								};
								this.Activity.RunOnUiThread (delegate {
									try {
										if ((int)this.gvUsers.Tag == tag) {
											adapter.AddImage (item);
										}
										adapter.NotifyDataSetChanged ();
									} catch {
									}
								});
							}
						}
					} catch {
					}
				}).Start ();
			}
			// A public task with no known receivers shows "..." and loads its receivers from the
			// server. The loader above does not start in this case, because an empty receiver list
			// never exceeds the icon count.
			if (this.task.publictask && this.task.id == -1L && this.task.receiver.Count == 0) {
				this.tvUsers.Text = this.GetText (Resource.String.text_receivers) + ": ...";
				new global::Java.Lang.Thread (delegate {
					try {
						global::System.Collections.Generic.List<global::cz.evvilia.Evvilia.ReceiverInfo> ext_receivers = global::cz.evvilia.Evvilia.ExternalData.GetReceiverInfo ((long)this.task.server_id);
						int processed = 0;
						// The task's lists change on the UI thread, where the screen reads them.
						this.Activity.RunOnUiThread (delegate {
							try {
								this.task.receiver = ext_receivers.Select (r => r.id).ToList ();
								foreach (global::cz.evvilia.Evvilia.ReceiverInfo current in ext_receivers) {
									global::cz.evvilia.Evvilia.Receiver newReceiver = new global::cz.evvilia.Evvilia.Receiver ();
									newReceiver.id = current.id;
									newReceiver.status = current.status;
									this.task.receivers.Add (newReceiver);
								}
								this.tvUsers.Text = this.GetText (Resource.String.text_receivers) + ": " + ext_receivers.Count;
								if (ext_receivers.Count > 0) {
									this.ibUsersMore.SetImageResource (Resource.Drawable.button_more_na);
								}
							} catch {
							}
						});
						// After the task lists are posted for update, pictures are downloaded for
						// receivers until max_icons have been processed. A receiver whose picture
						// fails still counts toward the limit.
						foreach (global::cz.evvilia.Evvilia.ReceiverInfo current in ext_receivers) {
							image = cz.evvilia.Evvilia.Utils.DownloadFile (cz.evvilia.Evvilia.Utils.GetFBProfilePictureUrl (current.facebookid));
							if (image != null) {
								global::cz.evvilia.Evvilia.BitmapWithStatus item = new global::cz.evvilia.Evvilia.BitmapWithStatus {
									image = global::Android.Graphics.BitmapFactory.DecodeByteArray (image, 0, image.Length, cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()),
									status = current.status
								};
								this.Activity.RunOnUiThread (delegate {
									try {
										if ((int)this.gvUsers.Tag == tag) {
											adapter.AddImage (item);
										}
										adapter.NotifyDataSetChanged ();
									} catch {
									}
								});
							}
							processed++;
							if (processed == max_icons) {
								break;
							}
						}
					} catch {
					}
				}).Start ();
			}
			// Experience -1 means the task has not been synced, so a not-synced icon and message
			// replace the reward value and the experience label is hidden.
			if (this.task.experience != -1L) {
				this.ivRewardNotSynced.Visibility = global::Android.Views.ViewStates.Gone;
				this.tvTaskExp.Visibility = global::Android.Views.ViewStates.Visible;
				this.tvTaskReward.Text = this.task.experience + " " + this.GetString (Resource.String.text_xp);
				this.tvTaskReward.SetTextSize (global::Android.Util.ComplexUnitType.Sp, 19f);
			} else {
				this.ivRewardNotSynced.Visibility = global::Android.Views.ViewStates.Visible;
				this.tvTaskExp.Visibility = global::Android.Views.ViewStates.Gone;
				this.tvTaskReward.Text = this.GetString (Resource.String.message_task_not_synced);
				this.tvTaskReward.SetTextSize (global::Android.Util.ComplexUnitType.Sp, 19f);
			}
			// A cancelled task offers no actions, whatever the rules above chose.
			if (this.task.cancelled) {
				this.btnSave.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskDone.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskReject.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Gone;
			}
			// The comment list is rebuilt from the start. Removing OnHitBottom first avoids a
			// second subscription when the binding below adds it again.
			this.llComments.RemoveAllViews ();
			try {
				this.svTaskInfo.HitBottom -= new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
			} catch {
			}
			// Stored tasks read comments from local storage. Public tasks read them from the
			// server, starting at the current cursor.
			if (this.task.id != -1L) {
				this.BindComments (0);
				return;
			}
			this.BindPublicComments (0, this.last_comment_id);
		}

		void BindComments (int page)
		{
			// On later pages, the ProgressBar left at the end by the previous page is removed
			// before the new rows are appended.
			if (page > 0) {
				try {
					this.llComments.RemoveViewAt (this.llComments.ChildCount - 1);
				} catch {
				}
			}
			// The counter follows the page bound, so a restart at page 0 restarts the paging too.
			this.comments_page = page;
			int commentsByTaskIdCount = global::cz.evvilia.Evvilia.DataObjects.GetCommentsByTaskIdCount (this.task.id, this.Activity);
			this.RenderComments (global::cz.evvilia.Evvilia.DataObjects.GetCommentsByTaskId (this.task.id, this.Activity, page, comments_paging));
			// More pages exist while the comments shown so far, (page + 1) × 5, are fewer than the
			// total. For example, with 12 comments, page 0 ends at 5 and page 1 at 10, both below
			// 12. Page 2 reaches 15, so it adds no spinner or subscription.
			if (page * comments_paging + comments_paging < commentsByTaskIdCount) {
				// The spinner starts hidden and marks the end of the list. BindNextComments
				// reveals it when the user scrolls to the bottom.
				global::Android.Widget.ProgressBar progressBar = new global::Android.Widget.ProgressBar (this.Activity, null, global::Android.Resource.Attribute.ProgressBarStyleSmall);
				progressBar.Indeterminate = true;
				progressBar.Visibility = global::Android.Views.ViewStates.Gone;
				global::Android.Widget.LinearLayout.LayoutParams layoutParams = new global::Android.Widget.LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				layoutParams.Gravity = global::Android.Views.GravityFlags.Center;
				int margin = cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (5, this.Activity.Resources);
				layoutParams.SetMargins (0, margin, 0, margin);
				this.llComments.AddView (progressBar, layoutParams);
				this.svTaskInfo.HitBottom += new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
			}
		}

		void BindNextComments (object sender, global::System.EventArgs e, int page)
		{
			// The handler is removed first, so further scrolls to the bottom do not start
			// overlapping loads during the 500 ms wait. Each binding subscribes it again if more
			// pages remain.
			this.svTaskInfo.HitBottom -= new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
			// The last child should be the spinner added by the previous page. If it is not, the
			// failed cast is ignored.
			try {
				((ProgressBar)this.llComments.GetChildAt (this.llComments.ChildCount - 1)).Visibility = global::Android.Views.ViewStates.Visible;
			} catch {
			}
			// Scrolling fully down keeps the now visible spinner on screen while the next page is
			// loading.
			this.svTaskInfo.Post (delegate {
				this.svTaskInfo.FullScroll (global::Android.Views.FocusSearchDirection.Down);
			});
			new global::Android.OS.Handler ().PostDelayed (delegate {
				if (this.task.id != -1L) {
					this.BindComments (page);
				} else {
					this.BindPublicComments (page, this.last_comment_id);
				}
			}, 500L);
		}

		/// <summary>
		/// comments_page is the page BindComments bound last, so each scroll to the bottom loads the
		/// page after it.
		/// </summary>
		void OnHitBottom (object sender, global::System.EventArgs e)
		{
			this.comments_page++;
			this.BindNextComments (sender, e, this.comments_page);
		}

		void BindPublicComments (int page, long? last_comment_id)
		{
			// The first server page gets a visible spinner, since nothing else shows progress.
			// Later pages reuse the spinner revealed by BindNextComments.
			if (page == 0) {
				try {
					global::Android.Widget.ProgressBar progressBar = new global::Android.Widget.ProgressBar (this.Activity, null, global::Android.Resource.Attribute.ProgressBarStyleSmall);
					progressBar.Indeterminate = true;
					global::Android.Widget.LinearLayout.LayoutParams layoutParams = new global::Android.Widget.LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
					layoutParams.Gravity = global::Android.Views.GravityFlags.Center;
					int margin = cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (5, this.Activity.Resources);
					layoutParams.SetMargins (0, margin, 0, margin);
					this.llComments.AddView (progressBar, layoutParams);
				} catch {
				}
			}
			new global::Java.Lang.Thread (delegate {
				global::System.Collections.Generic.List<cz.evvilia.Evvilia.Comment> comments = null;
				try {
					// The cursor is the parameter value captured when this method was called, not
					// the field as RenderComments later changes it.
					comments = cz.evvilia.Evvilia.ExternalData.GetCommentsByTaskId ((long)this.task.server_id, last_comment_id, comments_paging);
				} catch (global::cz.evvilia.Evvilia.UnauthorizedException) {
					string token = null;
					try {
						token = cz.evvilia.Evvilia.ExternalData.Authenticate (DataStorage.GetString ("FBAccessToken", Activity), out global::cz.evvilia.Evvilia.User auth_user);
					} catch (cz.evvilia.Evvilia.UnauthorizedException) {
					} catch (Exception ex) {
						cz.evvilia.Evvilia.ExternalData.Log ("ERROR", ex.Message + "\n\n" + ex.StackTrace);
					}
					if (token != null) {
						cz.evvilia.Evvilia.DataStorage.PutString ("AccessToken", token, Activity);
						cz.evvilia.Evvilia.ExternalData.AuthToken = token;
						comments = cz.evvilia.Evvilia.ExternalData.GetCommentsByTaskId ((long)task.server_id, last_comment_id, comments_paging);
					}
				}
				// A fragment detached during the request has no activity to post to, so the result
				// is dropped.
				if (Activity == null) {
					return;
				}
				this.Activity.RunOnUiThread (delegate {
					try {
						// The last child, which is the spinner, is removed first. An empty or
						// failed result therefore just ends the list.
						this.llComments.RemoveViewAt (this.llComments.ChildCount - 1);
						if (comments != null && System.Linq.Enumerable.Count<cz.evvilia.Evvilia.Comment> (comments) > 0) {
							this.RenderComments (comments);
							global::Android.Widget.ProgressBar progressBar = new global::Android.Widget.ProgressBar (this.Activity, null, global::Android.Resource.Attribute.ProgressBarStyleSmall);
							progressBar.Indeterminate = true;
							progressBar.Visibility = global::Android.Views.ViewStates.Gone;
							global::Android.Widget.LinearLayout.LayoutParams layoutParams = new global::Android.Widget.LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
							layoutParams.Gravity = global::Android.Views.GravityFlags.Center;
							int margin = cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (5, this.Activity.Resources);
							layoutParams.SetMargins (0, margin, 0, margin);
							this.llComments.AddView (progressBar, layoutParams);
							// Only a full page of 5 suggests that more comments exist. For
							// example, a page of 3 renders them and leaves OnHitBottom
							// unsubscribed.
							if (System.Linq.Enumerable.Count<cz.evvilia.Evvilia.Comment> (comments) == comments_paging) {
								this.svTaskInfo.HitBottom += new global::cz.evvilia.Evvilia.MyScrollView.HitBottomHandler (this.OnHitBottom);
							}
						}
					} catch {
					}
				});
			}).Start ();
		}

		void RenderComments (System.Collections.Generic.List<global::cz.evvilia.Evvilia.Comment> comments)
		{
			// Maps each author's facebook id to the image views still waiting for its picture.
			// Three uncached comments by one author give one key with three views and a single
			// download.
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<global::Android.Widget.ImageView>> dictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<global::Android.Widget.ImageView>> ();
			foreach (global::cz.evvilia.Evvilia.Comment current in comments) {
				global::Android.Views.View view = this.inflater.Inflate (Resource.Layout.TaskDetailComment, null);
				global::Android.Widget.ImageView ivAuthor = (global::Android.Widget.ImageView)view.FindViewById (Resource.Id.ivAuthor);
				global::Android.Widget.TextView tvAuthor = (global::Android.Widget.TextView)view.FindViewById (Resource.Id.tvAuthor);
				global::Android.Widget.TextView tvComment = (global::Android.Widget.TextView)view.FindViewById (Resource.Id.tvComment);
				global::Android.Widget.TextView tvDate = (global::Android.Widget.TextView)view.FindViewById (Resource.Id.tvDate);
				global::Android.Widget.ImageView ivCommentSync = (global::Android.Widget.ImageView)view.FindViewById (Resource.Id.ivCommentSync);
				ivAuthor.Tag = new global::Java.Lang.Integer (global::System.Environment.TickCount);
				if (current.facebookid != null) {
					byte[] array = global::cz.evvilia.Evvilia.DataStorage.LoadFile (current.facebookid + ".jpg", this.Activity, false);
					if (array != null) {
						ivAuthor.SetImageBitmap (global::Android.Graphics.BitmapFactory.DecodeByteArray (array, 0, array.Length, global::cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()));
					} else {
						if (dictionary.ContainsKey (current.facebookid)) {
							dictionary [current.facebookid].Add (ivAuthor);
						} else {
							dictionary.Add (current.facebookid, new System.Collections.Generic.List<global::Android.Widget.ImageView> {
								ivAuthor
							});
						}
					}
					// Comments with an author show the name in upper case. Comments without one
					// show the "unknown" text with only its first letter raised.
					tvAuthor.Text = (current.firstname + " " + current.lastname).ToUpper ();
				} else {
					ivAuthor.SetImageDrawable (this.Resources.GetDrawable (Resource.Drawable.nophoto));
					tvAuthor.Text = this.GetString (Resource.String.text_unknown);
					tvAuthor.Text = char.ToUpper (tvAuthor.Text [0]) + tvAuthor.Text.Substring (1);
				}
				tvComment.Text = current.body;
				// The sync icon marks comments that have no server id yet, such as those just
				// added by onAddComment.
				if (current.server_id == null) {
					ivCommentSync.Visibility = global::Android.Views.ViewStates.Visible;
				} else {
					ivCommentSync.Visibility = global::Android.Views.ViewStates.Gone;
				}
				tvDate.Text = cz.evvilia.Evvilia.Utils.GetTimestampText (cz.evvilia.Evvilia.Extension.ConvertToDateTime (current.created), this.Resources).ToUpper ();
				tvComment.SetLineSpacing (cz.evvilia.Evvilia.Utils.ConvertToPixelFromDp (2, this.Resources), 1f);
				tvAuthor.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Bold);
				tvAuthor.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
				tvComment.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
				tvComment.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
				tvDate.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Bold);
				tvDate.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
				global::Android.Widget.LinearLayout.LayoutParams layoutParams = new global::Android.Widget.LinearLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
				this.llComments.AddView (view, layoutParams);
				// The cursor follows each comment with a server id in list order, so after the
				// loop it holds the last such comment.
				if (current.server_id != null) {
					this.last_comment_id = new long?(current.server_id.Value);
				}
			}
			// Uncached pictures are fetched in a single background pass, only when at least one
			// author needs one.
			if (dictionary.Keys.Count > 0) {
				this.GetFBProfilePictures (dictionary);
			}
		}

		public void ShowButtons ()
		{
			// llButtons is null until OnCreateView has run, so before that these calls do nothing.
			// Invisible keeps the row's space, while Gone would not.
			if (this.llButtons != null) {
				this.llButtons.Visibility = global::Android.Views.ViewStates.Visible;
			}
		}

		public void HideButtons ()
		{
			if (this.llButtons != null) {
				this.llButtons.Visibility = global::Android.Views.ViewStates.Invisible;
			}
		}

		/// <summary>
		/// The host sets this before the fragment is created. OnCreate reads it and skips the saved
		/// state when it is set.
		/// </summary>
		public cz.evvilia.Evvilia.Task CurrentTask {
			get {
				return this.task;
			}
			set {
				this.task = value;
			}
		}

		public bool ShowComments {
			get {
				return this.show_comments;
			}
			set {
				this.show_comments = value;
			}
		}

		void FinalizeBgThread ()
		{
			if (this.bg_thread != null) {
				// Disposes the managed wrapper of the finished Java thread. It runs on the UI
				// thread, posted at the end of the download loop.
				this.bg_thread.Dispose ();
				this.bg_thread = null;
			}
		}

		void GetFBProfilePictures (System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<global::Android.Widget.ImageView>> fb_ids)
		{
			// One thread downloads one picture per facebook id and hands it to every view waiting
			// for it. Once the activity is gone, downloads continue but nothing more is posted.
			this.bg_thread = new global::Java.Lang.Thread (delegate {
				foreach (string current in fb_ids.Keys) {
					byte[] array = cz.evvilia.Evvilia.Utils.DownloadFile (cz.evvilia.Evvilia.Utils.GetFBProfilePictureUrl (current));
					if (array != null && this.Activity != null) {
						this.SetFBProfilePicture (global::Android.Graphics.BitmapFactory.DecodeByteArray (array, 0, array.Length, cz.evvilia.Evvilia.Utils.GetBitmapFactoryOptions ()), fb_ids [current]);
					}
				}
				if (base.Activity != null) {
					this.Activity.RunOnUiThread (delegate {
						this.FinalizeBgThread ();
					});
				}
			});
			this.bg_thread.Start ();
		}

		void SetFBProfilePicture (global::Android.Graphics.Bitmap image, System.Collections.Generic.List<global::Android.Widget.ImageView> views)
		{
			// Views may only change on the UI thread, so the bitmap is applied there to each
			// waiting view that is not null.
			if (base.Activity != null) {
				this.Activity.RunOnUiThread (delegate {
					foreach (global::Android.Widget.ImageView current in views) {
						if (current != null) {
							current.SetImageBitmap (image);
						}
					}
				});
			}
		}

		void OnAfterTextChanged (object sender, global::Android.Text.AfterTextChangedEventArgs e)
		{
			// Same Save-mode switch as the AfterTextChanged handler wired in OnCreateView, but
			// without the TaskChanged check.
			if (this.initialized && this.task.id != 0L) {
				this.btnTaskDone.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskReject.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskRejectAll.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnTaskAccept.Visibility = global::Android.Views.ViewStates.Gone;
				this.btnSave.Visibility = global::Android.Views.ViewStates.Visible;
			}
		}

		void OnEditorAction (object sender, global::Android.Widget.TextView.EditorActionEventArgs e)
		{
			// On the Next action, the editor replaces the read-only text. Handled false leaves the
			// action to the default processing.
			if (e.ActionId == global::Android.Views.InputMethods.ImeAction.Next) {
				this.tvTaskDescription.Visibility = global::Android.Views.ViewStates.Gone;
				this.etTaskDescription.Visibility = global::Android.Views.ViewStates.Visible;
				e.Handled = false;
			}
		}

		void BindFonts ()
		{
			// Applies the light font to the fixed views and turns on subpixel text rendering for
			// them. Comment rows get the same treatment in RenderComments.
			this.tvPageHeader.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Bold);
			this.tvLocation.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.etTaskDescription.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvTaskDescription.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvInterval.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvAlarm.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvUsers.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvTaskReward.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.etComment.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.btnSave.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.btnTaskDone.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.btnTaskReject.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.btnTaskRejectAll.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvOriginator.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Bold);
			this.tvOriginatorLevel.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Normal);
			this.tvTaskExp.SetTypeface (this.tf_text, global::Android.Graphics.TypefaceStyle.Bold);
			this.tvPageHeader.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvLocation.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvLocation.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.etTaskDescription.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvTaskDescription.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvInterval.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvAlarm.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvUsers.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvTaskReward.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.etComment.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.btnSave.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.btnTaskDone.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.btnTaskReject.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.btnTaskRejectAll.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvOriginator.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvOriginatorLevel.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
			this.tvTaskExp.PaintFlags |= global::Android.Graphics.PaintFlags.SubpixelText;
		}

		public void FinishTask ()
		{
			var text = string.Empty;
			// Experience -1 means the reward is not synced yet, so the message without the
			// experience number is used. Otherwise [task] and [experience] are filled. For
			// example, experience 40 shows 40.
			if (task.experience != -1) {
				text = GetString (Resource.String.message_task_finished).Replace ("[task]", Utils.GetTitleFromBody (task.body, true)).Replace ("[experience]", task.experience.ToString ());
			} else {
				text = GetString (Resource.String.message_task_finished_not_synced).Replace ("[task]", Utils.GetTitleFromBody (task.body, true));
			}
			// The trophy dialog closes on a tap or after 2000 ms. The null check keeps the second
			// closer from disposing it again.
			var dialog = new MessageDialog (Activity, Resource.String.title_info, text);
			dialog.PositiveButton.Visibility = ViewStates.Gone;
			dialog.NegativeButton.Visibility = ViewStates.Gone;
			dialog.Layout.Clickable = true;
			dialog.Layout.Click += (sender, e) => {
				if (dialog != null) {
					dialog.Dismiss ();
					dialog.Dispose ();
					dialog = null;
				}
			};
			dialog.Image.SetImageResource (Resource.Drawable.trophy);
			dialog.Show ();
			new Handler ().PostDelayed (delegate {
				if (dialog != null) {
					dialog.Dismiss ();
					dialog.Dispose ();
					dialog = null;
				}
			}, 2000);
			// Only the signed-in user's receiver record is marked DONE, and the host is told
			// afterwards.
			DataObjects.UpdateReceiver (task.id, user.server_id.Value, "DONE", Extension.ConvertToString(DateTime.Now), Activity);
			listener.OnTaskDetailButtonFinishClicked ();
		}

		void AcceptTask ()
		{
			// The loading dialog covers the server call. Each branch below dismisses it on the UI
			// thread before showing the result.
			var loading = new LoadingDialog (Activity);
			loading.InfoText.SetText (Resource.String.text_connecting);
			loading.Show ();
			new global::Java.Lang.Thread (() => {
				try {
					// On success the host receives the task. On a false result a message closes on
					// tap or after 3000 ms.
					if (ExternalData.AcceptPublicTask ((long)task.server_id)) {
						Activity.RunOnUiThread (() => {
							loading.Dismiss ();
							listener.OnTaskDetailButtonAcceptClicked (task);
						});
					} else {
						Activity.RunOnUiThread (() => {
							loading.Dismiss ();
							var message = new MessageDialog (Activity, Resource.String.title_info, GetString (Resource.String.message_tasks_empty_public_no_connection));
							message.PositiveButton.Visibility = ViewStates.Gone;
							message.NegativeButton.Visibility = ViewStates.Gone;
							message.Layout.Clickable = true;
							message.Layout.Click += (sender, e) => {
								if (message != null) {
									message.Dismiss ();
									message.Dispose ();
									message = null;
								}
							};
							message.Show ();
							new Handler ().PostDelayed (delegate {
								if (message != null) {
									message.Dismiss ();
									message.Dispose ();
									message = null;
								}
							}, 3000);
						});
					}
				} catch (UnauthorizedException) {
					// On an authorization failure, the user re-authenticates with the stored
					// Facebook token and tries once more. If no token is returned, the loading
					// dialog closes and the failure is shown.
					string token = null;
					try {
						token = ExternalData.Authenticate (DataStorage.GetString ("FBAccessToken", Activity), out User auth_user);
					} catch (UnauthorizedException) {
					} catch (Exception ex) {
						ExternalData.Log ("ERROR", ex.Message + "\n\n" + ex.StackTrace);
					}
					if (token != null) {
						DataStorage.PutString ("AccessToken", token, Activity);
						ExternalData.AuthToken = token;
						if (ExternalData.AcceptPublicTask ((long)task.server_id)) {
							Activity.RunOnUiThread (() => {
								loading.Dismiss ();
								listener.OnTaskDetailButtonAcceptClicked (task);
							});
						} else {
							Activity.RunOnUiThread (() => {
								loading.Dismiss ();
								var message = new MessageDialog (Activity, Resource.String.title_info, GetString (Resource.String.message_tasks_empty_public_no_connection));
								message.PositiveButton.Visibility = ViewStates.Gone;
								message.NegativeButton.Visibility = ViewStates.Gone;
								message.Layout.Clickable = true;
								message.Layout.Click += (sender, e) => {
									if (message != null) {
										message.Dismiss ();
										message.Dispose ();
										message = null;
									}
								};
								message.Show ();
								new Handler ().PostDelayed (delegate {
									if (message != null) {
										message.Dismiss ();
										message.Dispose ();
										message = null;
									}
								}, 3000);
							});
						}
					} else {
						Activity.RunOnUiThread (() => {
							loading.Dismiss ();
							Toast.MakeText (Activity, GetString (Resource.String.message_tasks_empty_public_no_connection), ToastLength.Long).Show ();
						});
					}
				}
			}).Start ();
		}

		bool CheckData ()
		{
			// An empty body blocks saving. The editor is clicked and the keyboard shown so the
			// user can type straight away.
			if (string.IsNullOrEmpty (etTaskDescription.Text)) {
				etTaskDescription.PerformClick ();
				Utils.ShowKeyboard (etTaskDescription, Activity, false);
				return false;
			}
			// The start must be strictly before the deadline. For example, start 10:00 with
			// deadline 10:00 is rejected. The warning dialog has only its negative button for
			// closing.
			if (task.deadline != null && task.startdate != null && Extension.ConvertToDateTime(task.startdate) >= Extension.ConvertToDateTime(task.deadline)) {
				var dialog = new MessageDialog (Activity, Resource.String.title_warning, Resource.String.message_wrong_startdate);
				dialog.PositiveButton.Visibility = ViewStates.Gone;
				dialog.NegativeButton.Click += (sender, e) => {
					dialog.Dismiss ();
					dialog.Dispose ();
					dialog = null;
				};
				dialog.Show ();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Implemented by the host activity, which is picked up in OnAttach. The picker and
		/// receiver-list callbacks receive the current task with TaskChanged and TaskEditMode, and
		/// the result callbacks follow an action that has completed or been recorded.
		/// </summary>
		public interface ITaskDetailFragmentListener {
			void OnTaskDetailButtonBackClicked ();

			void OnTaskDetailSelectLocation (global::cz.evvilia.Evvilia.Task task, bool task_changed, global::cz.evvilia.Evvilia.LocationMapFragment.LocationMapType type, bool task_edit_mode);

			void OnTaskDetailSelectTime (global::cz.evvilia.Evvilia.Task task, bool task_changed, bool task_edit_mode);

			void OnTaskDetailSelectAlarm (global::cz.evvilia.Evvilia.Task task, bool task_changed, bool task_edit_mode);

			void OnTaskDetailButtonSaveClicked ();

			void OnTaskDetailButtonNewClicked ();

			void OnTaskDetailButtonFinishClicked ();

			void OnTaskDetailButtonRejectClicked ();

			void OnTaskDetailButtonRejectAllClicked ();

			void OnTaskDetailReceiverListClicked (global::cz.evvilia.Evvilia.Task task, bool task_changed, global::cz.evvilia.Evvilia.ReceiverListFragment.ReceiverListType type, bool task_edit_mode);

			void OnTaskDetailButtonAcceptClicked (global::cz.evvilia.Evvilia.Task task);

			global::Android.Widget.EditText TopEditText {
				get;
			}

			global::Android.Widget.ImageButton ActionButton {
				get;
			}
		}
	}
}

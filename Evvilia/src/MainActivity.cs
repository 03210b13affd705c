/*
 * Runs the app's whole screen: a top bar with the user's level, a left and a right button, a
 * slide-in menu behind an overlay, and one container, content_frame, where fragments are swapped.
 * Every fragment callback below is answered by a fragment transaction on SupportFragmentManager.
 * Each pushed screen uses the same string as its tag and its back-stack name, which lets
 * IsInBackStack, PopBackStack(name, 0) and FindFragmentByTag find it again. Extras from a push
 * notification, arriving in the launch intent (ProcessPushNotifications) or a later intent
 * (OnNewIntent), open a task, its comments or a friendship confirmation after a short delay. What
 * the right button does depends on which fragment is in the container at the moment of the click.
 */
using System;
using System.IO;
using System.Linq;

using Java.Nio.Channels;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Android.Support.V4.App;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// SingleTop means a new intent sent while this activity is on top arrives in OnNewIntent
	/// instead of creating a second instance, so notification extras are parsed both there and in
	/// ProcessPushNotifications. AdjustPan pans the window rather than resizing it when the soft
	/// keyboard opens.
	/// </summary>
	[Activity (Label = "Evvilia", 
	           Icon = "@drawable/icon",
	           Theme="@android:style/Theme.Black.NoTitleBar",
	           LaunchMode = Android.Content.PM.LaunchMode.SingleTop,
	           WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]
	public class MainActivity : FragmentActivity, TaskListFragment.ITaskListFragmentListener, TaskDetailFragment.ITaskDetailFragmentListener, UserProfileFragment.IUserProfileFragmentListener, NotificationsFragment.INotificationsFragmentListener, FriendListFragment.IFriendListFragmentListener, FlinqboardFragment.IFlinqboardFragmentListener, LocationMapFragment.ILocationMapFragmentListener, LocationSelectFragment.ILocationSelectFragmentListener, TimeSelectFragment.ITimeSelectFragmentListener, AlarmSelectFragment.IAlarmSelectFragmentListener, TaskHistoryFragment.ITaskHistoryFragmentListener, ReceiverListFragment.IReceiverListFragmentListener, PublicTaskListFragment.IPublicTaskListFragmentListener
	{
		/// <summary>
		/// The current level as two digits, set by BindUserPoints together with tvUserPointsNext
		/// (level + 1) and pbUserPoints (progress between the two).
		/// </summary>
		TextView tvUserPoints;
		TextView tvUserPointsNext;
		ProgressBar pbUserPoints;
		/// <summary>
		/// The right top button. Its click meaning changes with the visible fragment, ShowMenu and
		/// HideMenu disable and enable it, and ActionButton exposes it publicly.
		/// </summary>
		ImageButton ibNew;
		ImageButton ibMenu;
		/// <summary>
		/// The menu panel and the overlay behind it are shown and hidden together. The menu counts
		/// as open exactly when llMenu is Visible, and both the left button and OnBackPressed test
		/// that.
		/// </summary>
		LinearLayout llMenu;
		View vwCurtain;

		/// <summary>
		/// tvMenuLine1 to tvMenuLine6 and tvMenuLine8 each swap a top-level screen into the
		/// container, and tvMenuLine9 opens a share chooser. All of them are restyled by BindFonts.
		/// </summary>
		TextView tvMenuLine1;
		TextView tvMenuLine2;
		TextView tvMenuLine3;
		TextView tvMenuLine4;
		TextView tvMenuLine5;
		TextView tvMenuLine6;
		TextView tvMenuLine7;
		TextView tvMenuLine8;
		TextView tvMenuLine9;

		/// <summary>
		/// The unread badge in the menu, filled by ShowMenu from the stored
		/// "CurrentUserNotificationCount" and hidden when that count is zero or less.
		/// </summary>
		TextView tvNotificationCount;

		/// <summary>
		/// The animations are loaded once in OnCreate and reused on every ShowMenu and HideMenu
		/// call.
		/// </summary>
		Android.Views.Animations.Animation anim_slide_in_left;
		Android.Views.Animations.Animation anim_slide_out_left;
		Android.Views.Animations.Animation anim_fade_in;
		Android.Views.Animations.Animation anim_fade_out;

		/// <summary>
		/// tf_text styles the menu entries and the badge. tf_level styles the two level numbers.
		/// </summary>
		Typeface tf_text;
		Typeface tf_level;

		/// <summary>
		/// key_sequence counts VolumeUp releases that each follow the previous key release within
		/// one second. last_key is the time of that last release. OnKeyUp uses both.
		/// </summary>
		int key_sequence = 0;
		DateTime last_key = DateTime.Now;

		/// <summary>
		/// Public, and initialised to one hour before the moment this activity object is
		/// constructed.
		/// </summary>
		public DateTime LastResync = DateTime.Now.AddMinutes(-60);

		/// <summary>
		/// Set in OnPause and consumed in OnResume, so the task list reloads only on a resume that
		/// follows a pause, not on the first resume after creation.
		/// </summary>
		bool wasinbackground = false;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			// The locale is forced before SetContentView so the layout inflates with the forced
			// strings. Example: a device in "de" is switched to "en", while "cs" and "ja" keep the
			// device locale. The update is made on BaseContext resources, so it affects resource
			// lookups made after it.
			if (Java.Util.Locale.Default.Language != "cs" && Java.Util.Locale.Default.Language != "ja") {
				var locale = new Java.Util.Locale ("en");
				Java.Util.Locale.Default = locale;
				var config = new Android.Content.Res.Configuration();
				config.Locale = locale;
				BaseContext.Resources.UpdateConfiguration(config, this.Resources.DisplayMetrics);
			}

			// The layout must be set before any FindViewById below. Before it, those lookups
			// return null and every later handler would fail.
			SetContentView (Resource.Layout.MainActivity);

			tf_text = Typeface.CreateFromAsset (this.Assets, "Fonts/OpenSans-Light.ttf");
			tf_level = Typeface.CreateFromAsset (this.Assets, "Fonts/Montserrat-Regular.ttf");

			tvUserPoints = FindViewById<TextView> (Resource.Id.tvUserPoints);
			tvUserPointsNext = FindViewById<TextView> (Resource.Id.tvUserPointsNext);
			pbUserPoints = FindViewById<ProgressBar> (Resource.Id.pbUserPoints);
			ibMenu = FindViewById<ImageButton> (Resource.Id.ibMenu);
			ibNew = FindViewById<ImageButton> (Resource.Id.ibNew);
			llMenu = FindViewById<LinearLayout> (Resource.Id.llMenu);
			vwCurtain = FindViewById<View> (Resource.Id.vwCurtain);
			tvMenuLine1 = FindViewById<TextView> (Resource.Id.tvMenuLine1);
			tvMenuLine2 = FindViewById<TextView> (Resource.Id.tvMenuLine2);
			tvMenuLine3 = FindViewById<TextView> (Resource.Id.tvMenuLine3);
			tvMenuLine4 = FindViewById<TextView> (Resource.Id.tvMenuLine4);
			tvMenuLine5 = FindViewById<TextView> (Resource.Id.tvMenuLine5);
			tvMenuLine6 = FindViewById<TextView> (Resource.Id.tvMenuLine6);
			tvMenuLine7 = FindViewById<TextView> (Resource.Id.tvMenuLine7);
			tvMenuLine8 = FindViewById<TextView> (Resource.Id.tvMenuLine8);
			tvMenuLine9 = FindViewById<TextView> (Resource.Id.tvMenuLine9);
			tvNotificationCount = FindViewById<TextView> (Resource.Id.tvNotificationCount);

			anim_slide_in_left = Android.Views.Animations.AnimationUtils.LoadAnimation (this, Resource.Animation.slide_in_left);
			anim_fade_in = Android.Views.Animations.AnimationUtils.LoadAnimation (this, Resource.Animation.fade_in);
			anim_slide_out_left = Android.Views.Animations.AnimationUtils.LoadAnimation (this, Resource.Animation.slide_out_left);
			anim_fade_out = Android.Views.Animations.AnimationUtils.LoadAnimation (this, Resource.Animation.fade_out);

			// On a sub-screen the left button acts as back and is forwarded to that fragment's own
			// OnButtonBackClicked. For any other fragment in the container, including none, it
			// opens or closes the menu.
			ibMenu.Click += (object sender, EventArgs e) => {

				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentById (Resource.Id.content_frame);
		
				if (fragment is TaskDetailFragment) {
					((TaskDetailFragment)fragment).OnButtonBackClicked ();

				} else if (fragment is ReceiverListFragment) {
					((ReceiverListFragment)fragment).OnButtonBackClicked ();

				} else if (fragment is LocationSelectFragment) {
					((LocationSelectFragment)fragment).OnButtonBackClicked ();
		
				} else if (fragment is LocationMapFragment) {
					((LocationMapFragment)fragment).OnButtonBackClicked ();

				} else if (fragment is TimeSelectFragment) {
					((TimeSelectFragment)fragment).OnButtonBackClicked ();
				
				} else if (fragment is AlarmSelectFragment) {
					((AlarmSelectFragment)fragment).OnButtonBackClicked ();
				
				} else if (fragment is TaskHistoryFragment) {
					((TaskHistoryFragment)fragment).OnButtonBackClicked ();
				
				} else if (fragment is FlinqboardFragment) {
					((FlinqboardFragment)fragment).OnButtonBackClicked ();
				
				} else {
					// ShowMenu makes llMenu Visible and HideMenu makes it Gone, so this check is a
					// toggle.
					if (llMenu.Visibility == Android.Views.ViewStates.Gone) {
						ShowMenu ();
					} else {
						HideMenu ();
					}
				}
			};

			// The current user id is read again on each click, because ownership decides between
			// editing the shown task and starting a new one. Every branch that does not return
			// early falls through to the TaskDetail check below, which ends in OnTaskCreate.
			ibNew.Click += (object sender, EventArgs e) => {

				long user_id = DataStorage.GetLong ("CurrentUserId", this);

				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentById (Resource.Id.content_frame);
				// On the map, edit mode confirms the location. Otherwise the owner of a task that
				// is still open to someone, or public, leaves the map and gets the detail screen
				// beneath it switched into edit mode. Anyone else falls through and starts a new
				// task.
				if(fragment is LocationMapFragment) {
					LocationMapFragment locfragment = (LocationMapFragment)fragment;
					if (locfragment.TaskEditMode) {
						locfragment.OnButtonSetClicked();
						return;
					} else if (locfragment.CurrentTask.receivers.Where (r => r.status == "OPEN").Count () > 0 || locfragment.CurrentTask.publictask) {
						if (locfragment.CurrentTask.originator == user_id) {
							// PopBackStack only queues the pop, so the detail fragment is found by
							// its tag and put into edit mode before it comes back on screen.
							SupportFragmentManager.PopBackStack ();
							fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
							if (fragment is TaskDetailFragment) {
								((TaskDetailFragment)fragment).TaskEditMode = true;
								((TaskDetailFragment)fragment).Init ();
							}
							return;
						}
					}
				} else if (fragment is ReceiverListFragment) {
					ReceiverListFragment rlfragment = (ReceiverListFragment)fragment;
					// && binds tighter than ||, so an unsaved task (id 0) always qualifies whoever
					// created it. Example: id 5, public, created by another user gives false, and
					// the click falls through to OnTaskCreate. The first qualifying press enters
					// edit mode, and the second confirms the receivers.
					if (rlfragment.CurrentTask.id == 0 || (rlfragment.CurrentTask.receivers.Where (r => r.status == "OPEN").Count () > 0 || rlfragment.CurrentTask.publictask) && rlfragment.CurrentTask.originator == user_id) {
						if (rlfragment.TaskEditMode) {
							rlfragment.OnButtonConfirmClicked ();
						} else { 
							rlfragment.TaskEditMode = true;
							rlfragment.BindReceivers ();
							ibNew.SetImageResource (Resource.Drawable.circle_button_option_on_50);
						}
						return;
					}
				} else if (fragment is TimeSelectFragment && (((TimeSelectFragment)fragment).TaskEditMode)) {
					((TimeSelectFragment)fragment).OnButtonConfirmClicked ();
					return;
				} else if (fragment is AlarmSelectFragment && ((AlarmSelectFragment)fragment).TaskEditMode) {
					return;
				} 

				// Example traces: id 0 saves the new task right away. An owned task with one
				// "OPEN" receiver first switches to edit mode, and the next press saves it. A task
				// of another user, or one with no open receiver that is not public, starts a fresh
				// task instead.
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment dfragment = (TaskDetailFragment)fragment;
					if (dfragment.CurrentTask.id == 0) {
						dfragment.ButtonSave (null, null);
					} else if (dfragment.CurrentTask.receivers.Where (r => r.status == "OPEN").Count () > 0 || dfragment.CurrentTask.publictask) {
						if (dfragment.CurrentTask.originator == user_id) {
							if (dfragment.TaskEditMode) {
								dfragment.ButtonSave (null, null);
							} else { 
								dfragment.TaskEditMode = true;
								dfragment.Init ();
								ibNew.SetImageResource (Resource.Drawable.circle_button_option_on_50);
							}
						} else {
							OnTaskCreate (null, null);
						}
					} else {
						OnTaskCreate (null, null);
					}
				} else {
					OnTaskCreate (null, null);
				}
			};

			// FindFragmentByTag also searches fragments held under back-stack entries, so a
			// received list found there only closes the menu. Replace is committed without
			// AddToBackStack, so returning from these top-level screens is handled by
			// OnBackPressed, not by a pop.
			tvMenuLine1.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						HideMenu ();
						return;
					}
				}
				TaskListFragment fr = new TaskListFragment ();
				fr.Type = TaskListFragment.TaskListType.Received;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "TaskListReceived");
				transaction.Commit ();
				HideMenu ();
			};

			// The sent list has its own tag, which lets OnBackPressed tell it apart by Type and
			// lets the refresh callbacks prefer it over the received list.
			tvMenuLine2.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						HideMenu ();
						return;
					}
				}
				TaskListFragment fr = new TaskListFragment ();
				fr.Type = TaskListFragment.TaskListType.Sent;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "TaskListSent");
				transaction.Commit ();
				HideMenu ();
			};
            
			// Opens the profile as a top-level screen. The history and board screens it leads to
			// are pushed onto the back stack by the OnUserProfile callbacks.
			tvMenuLine3.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("UserProfile");
				if (fragment != null) {
					if (fragment is UserProfileFragment) {
						HideMenu ();
						return;
					}
				}
				UserProfileFragment fr = new UserProfileFragment ();
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "UserProfile");
				transaction.Commit ();
				HideMenu ();
			};
            
			// Same pattern for the friend list: a fragment found under the "FriendList" tag only
			// closes the menu.
			tvMenuLine4.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("FriendList");
				if (fragment != null) {
					if (fragment is FriendListFragment) {
						HideMenu ();
						return;
					}
				}
				FriendListFragment fr = new FriendListFragment ();
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "FriendList");
				transaction.Commit ();
				HideMenu ();
			};

			// Same pattern for notifications. The badge count shown in the menu is cleared through
			// OnClearNewNotifications, not here.
			tvMenuLine5.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("Notifications");
				if (fragment != null) {
					if (fragment is NotificationsFragment) {
						HideMenu ();
						return;
					}
				}
				NotificationsFragment fr = new NotificationsFragment ();
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "Notifications");
				transaction.Commit ();
				HideMenu ();
			};
            
			// Same pattern for settings. SettingsFragment is not among the implemented listener
			// interfaces, so this screen has no callback group in this class.
			tvMenuLine6.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("Settings");
				if (fragment != null) {
					if (fragment is SettingsFragment) {
						HideMenu ();
						return;
					}
				}
				SettingsFragment fr = new SettingsFragment ();
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "Settings");
				transaction.Commit ();
				HideMenu ();
			};
            
			// Same pattern for the public task list. The received-list refresh after a back-stack
			// change does not look for this tag.
			tvMenuLine8.Click += (object sender, EventArgs e) => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListPublic");
				if (fragment != null) {
					if (fragment is PublicTaskListFragment) {
						HideMenu ();
						return;
					}
				}
				PublicTaskListFragment fr = new PublicTaskListFragment ();
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fr, "TaskListPublic");
				transaction.Commit ();
				HideMenu ();
			};
            
			// Sends a plain-text share through the system chooser, so the user picks the target
			// app every time. ClearWhenTaskReset asks Android to clear the chosen activity from
			// this task when the task is reset.
			tvMenuLine9.Click += (object sender, EventArgs e) => {
				Intent sharingIntent = new Intent (Intent.ActionSend);
				sharingIntent.SetType ("text/plain");
				sharingIntent.AddFlags (ActivityFlags.ClearWhenTaskReset);

				sharingIntent.PutExtra (Android.Content.Intent.ExtraSubject, GetString (Resource.String.share_subject));
				sharingIntent.PutExtra (Android.Content.Intent.ExtraText, GetString (Resource.String.share_message));

				StartActivity (Intent.CreateChooser (sharingIntent, GetString (Resource.String.share_title)));
			};

			vwCurtain.Click += (object sender, EventArgs e) => {
				HideMenu ();
			};

			// The container is empty only on a fresh start. After recreation the fragment manager
			// restores the previous fragment, and adding another one would stack a second list.
			// Add is used without animation and without a back-stack entry.
			if (SupportFragmentManager.FindFragmentById (Resource.Id.content_frame) == null) {
				TaskListFragment fragment = new TaskListFragment ();
				fragment.Type = TaskListFragment.TaskListType.Received;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.Add (Resource.Id.content_frame, fragment, "TaskListReceived");
				transaction.Commit ();
			}		

			// Runs on both pushes and pops, but acts only when the stack becomes empty, meaning a
			// root screen is showing again. It then rebinds the sent list if one exists, otherwise
			// the received list.
			SupportFragmentManager.BackStackChanged += (object sender, EventArgs e) => {
				if (SupportFragmentManager.BackStackEntryCount == 0) {
					Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
					if (fragment == null) {
						fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
					}
					if (fragment != null) {
						if (fragment is TaskListFragment) {
							((TaskListFragment)fragment).RebindTasks ();
					    }
					}
				}
			};

			// BindFonts needs the menu views found above, and ProcessPushNotifications needs the
			// initial fragment transaction to be committed first.
			BindFonts ();

			ProcessPushNotifications ();
		}

		/// <summary>
		/// Handles notification extras on this.Intent in a fixed order: TaskId, TaskServerId,
		/// CommentServerId, FriendshipRequest. An extra is removed once it is handled, so a later
		/// call, such as the retry below, does not repeat it. Extras that still need a sync stay in
		/// place until the task or comment has been found.
		/// </summary>
		void ProcessPushNotifications ()
		{
			if (this.Intent.HasExtra ("TaskId")) {
				long task_id;
				// The sender may store the id as a Java long or as a string. long.Parse throws on
				// a null or non-numeric string.
				if (this.Intent.Extras.Get ("TaskId") is Java.Lang.Long) {
					task_id = this.Intent.Extras.GetLong ("TaskId");
				} else {
					task_id = long.Parse (this.Intent.GetStringExtra ("TaskId"));
				}
				// task_id is a local copy, so removing the extra right after does not affect the
				// delayed call. ShowComments is tested only when the delayed call runs, one second
				// later, and only its presence matters.
				new Handler ().PostDelayed (() => {
					OnNotificationsTaskClicked (task_id, this.Intent.HasExtra ("ShowComments"));
				}, 1000);
				this.Intent.RemoveExtra ("TaskId");
			}
			// A server id is first mapped to a local task. If the local database already has it,
			// the task opens after one second. Otherwise a sync runs behind a loading dialog, and
			// the extra is kept until the task is found.
			if (this.Intent.HasExtra ("TaskServerId")) {
				long task_server_id;
				if (this.Intent.Extras.Get ("TaskServerId") is Java.Lang.Long) {
					task_server_id = this.Intent.Extras.GetLong ("TaskServerId");
				} else {
					task_server_id = long.Parse (this.Intent.GetStringExtra ("TaskServerId"));
				}
				var task = DataObjects.GetTaskByServerId (task_server_id, this);
				if (task != null) {
					this.Intent.RemoveExtra ("TaskServerId");
					new Handler ().PostDelayed (() => {
						OnNotificationsTaskClicked (task.id, false);
					}, 1000);
				} else {
					// cancelled is shared between the dialog handlers and the sync callback.
					// Tapping the loading dialog asks for confirmation. Yes sets cancelled and
					// disposes loading, and No shows loading again. A sync that finishes after a
					// cancel then opens nothing.
					bool cancelled = false;
					LoadingDialog loading = new LoadingDialog (this);
					loading.DialogClicked += (object sender, EventArgs data) => {
						loading.Hide ();
						MessageDialog dialog = new MessageDialog (this, Resource.String.title_info, GetString (Resource.String.synchronize_cancelled));

						dialog.PositiveButton.Click += (object b, EventArgs c) => {
							cancelled = true;
							dialog.Dismiss ();	
							dialog.Dispose ();
							dialog = null;
							loading.Dismiss ();	
							loading.Dispose ();
							loading = null;
						};
		
						dialog.NegativeButton.Click += (object b, EventArgs c) => {
							dialog.Dismiss ();	
							dialog.Dispose ();
							dialog = null;
							loading.Show ();
						};
		
						dialog.Show ();		
					};

					loading.Show ();

					Utils.Synchronize (this, () => {
						if (cancelled) {
							return;
						}
						// RunOnUiThread puts the dialog and fragment work on the UI thread,
						// whichever thread the sync callback comes from.
						this.RunOnUiThread (() => {
							// loading is null here if the cancel path disposed it before the sync
							// callback began.
							if (loading != null) {
								loading.Dismiss ();	
								loading.Dispose ();
								loading = null;
							}
							// The lookup runs again after the sync. If the task is still missing,
							// Yes re-runs this whole method after 300 ms, and because TaskServerId
							// is still present it syncs again. No gives up and leaves the extra on
							// the intent.
							task = DataObjects.GetTaskByServerId (task_server_id, this);
							if (task != null) {
								this.Intent.RemoveExtra ("TaskServerId");
								new Handler ().PostDelayed (() => {
									OnNotificationsTaskClicked (task.id, false);
								}, 300);
							} else {
								MessageDialog dialog = new MessageDialog (this, Resource.String.title_warning, GetString (Resource.String.synchronize_failed));

								dialog.PositiveButton.Click += (object b, EventArgs c) => {
									cancelled = true;
									dialog.Dismiss ();	
									dialog.Dispose ();
									dialog = null;
									new Handler ().PostDelayed (() => {
										ProcessPushNotifications ();
									}, 300);
								};
		
								dialog.NegativeButton.Click += (object b, EventArgs c) => {
									dialog.Dismiss ();	
									dialog.Dispose ();
									dialog = null;
								};
		
								dialog.Show ();	
							}
						});
					});
				}
			}
			// Same flow as TaskServerId, except that it opens the comment's task with comments
			// shown. comment.task is the local task id that OnNotificationsTaskClicked looks up.
			if (this.Intent.HasExtra ("CommentServerId")) {
				long comment_server_id;
				if (this.Intent.Extras.Get ("CommentServerId") is Java.Lang.Long) {
					comment_server_id = this.Intent.Extras.GetLong ("CommentServerId");
				} else {
					comment_server_id = long.Parse (this.Intent.GetStringExtra ("CommentServerId"));
				}
				var comment = DataObjects.GetCommentByServerId (comment_server_id, this);
				if (comment != null) {
					this.Intent.RemoveExtra ("CommentServerId");
					new Handler ().PostDelayed (() => {
						OnNotificationsTaskClicked (comment.task, true);
					}, 1000);
				} else {
					bool cancelled = false;
					LoadingDialog loading = new LoadingDialog (this);
					loading.DialogClicked += (object sender, EventArgs data) => {
						loading.Hide ();
						MessageDialog dialog = new MessageDialog (this, Resource.String.title_info, GetString (Resource.String.synchronize_cancelled));

						dialog.PositiveButton.Click += (object b, EventArgs c) => {
							cancelled = true;
							dialog.Dismiss ();	
							dialog.Dispose ();
							dialog = null;
							loading.Dismiss ();	
							loading.Dispose ();
							loading = null;
						};
		
						dialog.NegativeButton.Click += (object b, EventArgs c) => {
							dialog.Dismiss ();	
							dialog.Dispose ();
							dialog = null;
							loading.Show ();
						};
		
						dialog.Show ();	
					};

					loading.Show ();

					Utils.Synchronize (this, () => {
						if (cancelled) {
							return;
						}
						this.RunOnUiThread (() => {
							if (loading != null) {
								loading.Dismiss ();	
								loading.Dispose ();
								loading = null;
							}
							comment = DataObjects.GetCommentByServerId (comment_server_id, this);
							if (comment != null) {
								this.Intent.RemoveExtra ("CommentServerId");
								new Handler ().PostDelayed (() => {
									OnNotificationsTaskClicked (comment.task, true);
								}, 300);
							} else {
								MessageDialog dialog = new MessageDialog (this, Resource.String.title_warning, GetString (Resource.String.synchronize_failed));

								dialog.PositiveButton.Click += (object b, EventArgs c) => {
									cancelled = true;
									dialog.Dismiss ();	
									dialog.Dispose ();
									dialog = null;
									new Handler ().PostDelayed (() => {
										ProcessPushNotifications ();
									}, 300);
								};
		
								dialog.NegativeButton.Click += (object b, EventArgs c) => {
									dialog.Dismiss ();	
									dialog.Dispose ();
									dialog = null;
								};
		
								dialog.Show ();	
							}
						});
					});
				}
			}
			// The friend is looked up now, but the dialog waits three seconds. It appears only for
			// a pending request with requester set and status "REQUESTED". Accepting changes the
			// friendship locally to "ACCEPTED" with the current time and then starts a sync. The
			// extra is removed right away whether or not a dialog appears.
			if (this.Intent.HasExtra ("FriendshipRequest")) {
				var lfriend = DataObjects.GetUserByServerId (long.Parse (this.Intent.GetStringExtra ("FriendshipRequest")), this);
				new Handler ().PostDelayed (() => {
					if (lfriend != null && lfriend.requester && lfriend.status == "REQUESTED") {
						MessageDialog dialog = new MessageDialog (this, Resource.String.title_confirm, GetString (Resource.String.confirm_friendship).Replace ("[user]", lfriend.firstname + " " + lfriend.lastname));

						dialog.PositiveButton.Click += (object b, EventArgs c) => {
							DataObjects.UpdateFriendship (lfriend.id, "ACCEPTED", lfriend.requester, DateTime.Now.ConvertToString (), this);
							Utils.Synchronize (this);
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
					}
				}, 3000);
				this.Intent.RemoveExtra ("FriendshipRequest");
			}
		}

		// used for debugging purposes
		public override bool OnKeyUp (Keycode keyCode, KeyEvent e)
		{
			// Trace: VolumeUp at 0 s sets the count to 1 (the previous release was long ago),
			// VolumeUp at 0.5 s sets it to 2, VolumeUp at 1.2 s sets it to 3, and then VolumeDown
			// triggers the copy. A VolumeDown with any other count leaves the count unchanged,
			// while any other key resets it to 0.
			switch (keyCode) {
			case Keycode.VolumeUp:
				if ((DateTime.Now - last_key).TotalSeconds <= 1) {
					key_sequence++;
				} else {
					key_sequence = 1;
				}
				break;
			case Keycode.VolumeDown:
				// On a match the count resets and the event is consumed, so last_key is not
				// updated and the base handler does not see this release. All other releases reach
				// the base handler.
				if (key_sequence == 3) {
					// Only the negative button stays visible. It dismisses and disposes the
					// dialog, which reports whether CopyDB returned true.
					MessageDialog dialog = new MessageDialog (this, Resource.String.title_warning, CopyDB () ? "Internal database has been copied to sd card." : "Internal database could not be copied to sd card.");
					dialog.PositiveButton.Visibility = ViewStates.Gone;			
					dialog.NegativeButton.Click += (object b, EventArgs c) => {
						dialog.Dismiss ();	
						dialog.Dispose ();
						dialog = null;
					};
					dialog.Show ();
					key_sequence = 0;
					return true; 
				}
				break;
			default:   
				key_sequence = 0;
				break;
			}
			last_key = DateTime.Now;
			return base.OnKeyUp (keyCode, e);
		}

		/// <summary>
		/// This copies the app's private database file byte for byte to the app's own folder on
		/// external storage, which other apps cannot read. Failures are logged, and false tells
		/// the caller that nothing was copied.
		/// </summary>
		private bool CopyDB ()
		{
			FileChannel src = null, dst = null;
			bool copied = false;
			try {
				// GetExternalFilesDir returns null when shared storage is unavailable. The
				// NullReferenceException from CanWrite is then caught below, and the method
				// returns false.
				Java.IO.File sd = GetExternalFilesDir (null);
				Java.IO.File data = Android.OS.Environment.DataDirectory;

				if (sd.CanWrite ()) {
					// java.io.File collapses the doubled separators, so this relative path
					// resolves under the data directory to the database file named here. If that
					// file does not exist, nothing is copied and copied stays false without an
					// exception.
					string currentDBPath = "//data//cz.evvilia.Evvilia//databases//Evvilia";
					string backupDBPath = "Evvilia";

					Java.IO.File currentDB = new Java.IO.File (data, currentDBPath);
					Java.IO.File backupDB = new Java.IO.File (sd, backupDBPath);

					if (currentDB.Exists ()) {
						src = new Java.IO.FileInputStream (currentDB).Channel;
						dst = new Java.IO.FileOutputStream (backupDB).Channel;
						// The copy starts at position 0 of the destination and covers src.Size()
						// bytes. copied is set only after the transfer returns without throwing.
						dst.TransferFrom (src, 0, src.Size ());
						copied = true;
					}
					currentDB.Dispose ();
					backupDB.Dispose ();
				}
			} catch (System.Exception ex) {
				ExternalData.Log ("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			} finally {
				// The finally block closes both channels whether the copy succeeded, threw, or
				// never opened them. The null checks cover the cases where a stream was never
				// created.
				if (src != null) {
					src.Close ();
					src.Dispose ();
				}
				if (dst != null) {
					dst.Close ();
					dst.Dispose ();
				}
			}
			return copied;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// Reloads only if the container shows a task list at that moment. The flag is cleared
			// in every case, so a later resume without a pause does nothing.
			if (wasinbackground) {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentById (Resource.Id.content_frame);
				if (fragment is TaskListFragment) {
					((TaskListFragment)fragment).ReloadTasks (-1, true);
				}
				wasinbackground = false;
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			wasinbackground = true;
		}

		public override void OnAttachedToWindow ()
		{		
			base.OnAttachedToWindow ();

			// Binds the level once the window is attached. If no user is stored, or the lookup
			// returns null, the exception from BindUserPoints is logged and swallowed, and the
			// header keeps its layout defaults.
			try {
				var user = DataObjects.GetUser (DataStorage.GetLong ("CurrentUserId", this), this);
				BindUserPoints (user);
			} catch (System.Exception ex) {
				ExternalData.Log ("ERROR", ex.Message + "\n\n" + ex.StackTrace);
			}
		}

		public override void OnBackPressed ()
		{
			// An open menu takes priority: back only closes it, and the screen underneath stays.
			if (llMenu.Visibility == Android.Views.ViewStates.Visible) {
				HideMenu ();
				return;
			}

			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentById (Resource.Id.content_frame);
			// && binds tighter than ||, so only the sent list needs its Type checked. The other
			// four screens match by type alone. Each is replaced by a fresh received list, using
			// the leftward animation for both the enter and pop pairs.
			if (fragment is FriendListFragment || fragment is NotificationsFragment || fragment is SettingsFragment || fragment is UserProfileFragment || fragment is TaskListFragment && ((TaskListFragment)fragment).Type == TaskListFragment.TaskListType.Sent) {
				fragment = new TaskListFragment ();
				((TaskListFragment)fragment).Type = TaskListFragment.TaskListType.Received;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_left, Resource.Animation.slide_out_right, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "TaskListReceived");
				transaction.Commit ();	
			} else if (fragment is TaskDetailFragment) {
				((TaskDetailFragment)fragment).OnButtonBackClicked ();
			} else {
				// Anything else, including the received list and the public list, goes to the
				// default handling. That pops the top back-stack entry or, with an empty stack,
				// finishes the activity.
				base.OnBackPressed ();
			}
		}

		public void SetMenuButton ()
		{
			// Restores the menu icon on the left and the "new" icon on the right, and re-enables
			// the right button in case SetRightButtonState or ShowMenu disabled it.
			ibMenu.SetImageDrawable (Resources.GetDrawable (Resource.Drawable.menu4));		
			ibNew.SetImageDrawable (Resources.GetDrawable (Resource.Drawable.circle_button_new_50));
			ibNew.Enabled = true;
		}

		/// <summary>
		/// A value of 0 or less leaves that button's icon as it is, so callers can change one side
		/// only. right defaults to 0.
		/// </summary>
		public void SetTopButtons (int left, int right = 0)
		{
			if (left > 0) {
				ibMenu.SetImageResource (left);
			}
			if (right > 0) {
				ibNew.SetImageResource (right);
			}
		}

		public void SetRightButtonState (bool state)
		{
			ibNew.Enabled = state;	
		}

		/// <summary>
		/// Levels of 0 or below are shown as 0. The "00" format pads single digits: level 7 shows
		/// "07" and "08", and level 123 shows "123" and "124".
		/// </summary>
		public void BindUserPoints (User user)
		{
			int level = 0;
			if (user.level > 0) {
				level = user.level;
			}
			tvUserPoints.Text = level.ToString ("00");
			tvUserPoints.SetTypeface (tf_level, TypefaceStyle.Bold);
			tvUserPoints.PaintFlags = tvUserPoints.PaintFlags | PaintFlags.SubpixelText;
			tvUserPointsNext.Text = (level + 1).ToString ("00");
			tvUserPointsNext.SetTypeface (tf_level, TypefaceStyle.Bold);
			tvUserPointsNext.PaintFlags = tvUserPoints.PaintFlags | PaintFlags.SubpixelText;
			// Progress is the share of the way from the previous level threshold to the next one,
			// scaled to 0..100. Example: prev 200, next 500, experience 350 gives (150 * 100) /
			// 300 = 50. The result is only in range while experience lies between prev and next.
			// Thresholds not yet filled from the server (both -1 after an upgrade) give 0.
			pbUserPoints.Progress = user.next == user.prev ? 0 : (int)((user.experience - user.prev) * 100 / (user.next - user.prev));
			pbUserPoints.Max = 100;
		}

		// -- Task fragment listeners -- //

		public void OnTaskCreate (DateTime? time, string text)
		{
			// A new task is recognised throughout by id 0. deadline stays null when no time is
			// given, and the callers in this class always pass null for both arguments.
			Task task = new Task {
				id = 0,
				deadline = time == null ? null : ((DateTime)time).ConvertToString (),
				body = text
			};
            
			// If a detail screen is already on the back stack, flag 0 pops only the entries above
			// it, and that fragment is reset for the new task. This avoids pushing a second
			// "TaskDetail" entry.
			if (IsInBackStack ("TaskDetail")) {
				SupportFragmentManager.PopBackStack ("TaskDetail", 0);

				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
				if (fragment != null) {
					if (fragment is TaskDetailFragment) {
						TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
						tdfragment.CurrentTask = task;
						tdfragment.ShowComments = false;
						ibNew.SetImageResource (Resource.Drawable.circle_button_option_on_50);
						tdfragment.TaskChanged = false;
						tdfragment.BindReceivers ();
						tdfragment.Init();
                    }
				}
			} else {
				// Otherwise a fresh detail fragment is pushed with its flags cleared. Its
				// "TaskDetail" back-stack name is what IsInBackStack and the later pops look for.
				TaskDetailFragment fragment = new TaskDetailFragment ();
				fragment.CurrentTask = task;
				fragment.ShowComments = false;
				fragment.TaskChanged = false;
				fragment.TaskEditMode = false;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "TaskDetail");
				transaction.AddToBackStack ("TaskDetail");
				transaction.Commit ();
			}
		}

		public void OnTaskClicked (long id)
		{
			long current_user = DataStorage.GetLong ("CurrentUserId", this);
			// The task is loaded by its local id. A reused detail fragment gets only the task and
			// ShowComments: its changed and edit flags keep their values, and Init is not called
			// here.
			Task task = DataObjects.GetTask (id, this);

			if (IsInBackStack ("TaskDetail")) {
				SupportFragmentManager.PopBackStack ("TaskDetail", 0);

				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
				if (fragment != null) {
					if (fragment is TaskDetailFragment) {
						TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
						tdfragment.CurrentTask = task;
						tdfragment.ShowComments = false;
					}
				}
			} else {
				TaskDetailFragment fragment = new TaskDetailFragment ();
				fragment.CurrentTask = task;
				fragment.ShowComments = false;
				fragment.TaskChanged = false;
				fragment.TaskEditMode = false;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "TaskDetail");
				transaction.AddToBackStack ("TaskDetail");
				transaction.Commit ();
			}
		}

		public void OnPublicTaskClicked (Task task)
		{
			// in this case, task was sent with JSON, so is out of sync with DB
			var ltask = DataObjects.GetTaskByServerId (task.server_id.Value, this);
			if (ltask == null) {
				ltask = task;
			}
			long current_user = DataStorage.GetLong ("CurrentUserId", this);
			if (IsInBackStack ("TaskDetail")) {
				SupportFragmentManager.PopBackStack ("TaskDetail", 0);

				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
				if (fragment != null) {
					if (fragment is TaskDetailFragment) {
						TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
						tdfragment.CurrentTask = ltask;
						tdfragment.ShowComments = false;
					}
				}
			} else {
				TaskDetailFragment fragment = new TaskDetailFragment ();
				fragment.CurrentTask = ltask;
				fragment.ShowComments = false;
				fragment.TaskChanged = false;
				fragment.TaskEditMode = false;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "TaskDetail");
				transaction.AddToBackStack ("TaskDetail");
				transaction.Commit ();
			}
		}

		public void OnTaskListReload ()
		{
			// Refreshes the level header from the stored current user. It throws if no user is
			// found, since BindUserPoints reads user.level.
			User user = DataObjects.GetUser (DataStorage.GetLong ("CurrentUserId", this), this);
			BindUserPoints (user);
		}

		public void OnTaskDetailButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		/// <summary>
		/// The Select type first opens a list of locations (LocationSelect), and
		/// OnLocationItemClicked then pushes the map above it. Any other type opens the map
		/// directly. The task and its flags travel along so the chosen screen can hand them back.
		/// </summary>
		public void OnTaskDetailSelectLocation (Task task, bool task_changed, LocationMapFragment.LocationMapType type, bool task_edit_mode)
		{
			if (type == LocationMapFragment.LocationMapType.Select) {
				LocationSelectFragment fragment = new LocationSelectFragment ();
				fragment.CurrentTask = task;
				fragment.TaskChanged = task_changed;
				fragment.TaskEditMode = task_edit_mode;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "LocationSelect");
				transaction.AddToBackStack ("LocationSelect");
				transaction.Commit ();
			} else {
				LocationMapFragment fragment = new LocationMapFragment ();
				fragment.CurrentTask = task;
				fragment.TaskChanged = task_changed;
				fragment.Type = type;
				fragment.TaskEditMode = task_edit_mode;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "LocationMap");
				transaction.AddToBackStack ("LocationMap");
				transaction.Commit ();
			}
		}

		/// <summary>
		/// The time screen receives the task and its flags, and hands them back through
		/// OnTimeSelectButtonSetClicked.
		/// </summary>
		public void OnTaskDetailSelectTime (Task task, bool task_changed, bool task_edit_mode)
		{
			TimeSelectFragment fragment = new TimeSelectFragment ();
			fragment.CurrentTask = task;
			fragment.TaskChanged = task_changed;
			fragment.TaskEditMode = task_edit_mode;
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			transaction.Replace (Resource.Id.content_frame, fragment, "TimeSelect");
			transaction.AddToBackStack ("TimeSelect");
			transaction.Commit ();
		}

		/// <summary>
		/// The alarm screen receives the task and its flags, and hands them back through
		/// OnAlarmItemClicked.
		/// </summary>
		public void OnTaskDetailSelectAlarm (Task task, bool task_changed, bool task_edit_mode)
		{
			AlarmSelectFragment fragment = new AlarmSelectFragment ();
			fragment.CurrentTask = task;
			fragment.TaskChanged = task_changed;
			fragment.TaskEditMode = task_edit_mode;
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			transaction.Replace (Resource.Id.content_frame, fragment, "AlarmSelect");
			transaction.AddToBackStack ("AlarmSelect");
			transaction.Commit ();
		}

		public void OnTaskDetailButtonSaveClicked ()
		{
			// The pop is queued, and the sync starts right away. When the sync completes, the sent
			// list is rebound if one exists, otherwise the received list, so the saved task shows
			// up there.
			SupportFragmentManager.PopBackStack ();
			Utils.Synchronize (this, () => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment == null) {
					fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				}
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						((TaskListFragment)fragment).RebindTasks ();
				    }
				}
            });	
		}

		public void OnTaskDetailButtonNewClicked ()
		{
			// Same pop, sync and rebind sequence as after a save.
			SupportFragmentManager.PopBackStack ();
			Utils.Synchronize (this, () => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment == null) {
					fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				}
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						((TaskListFragment)fragment).RebindTasks ();
				    }
				}
            });
		}

		public void OnTaskDetailButtonFinishClicked ()
		{
			// Same pop, sync and rebind sequence as after a save.
			SupportFragmentManager.PopBackStack ();
			Utils.Synchronize (this, () => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment == null) {
					fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				}
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						((TaskListFragment)fragment).RebindTasks ();
				    }
				}
            });	
		}

		public void OnTaskDetailButtonAcceptClicked (Task task)
		{
			// After the detail pop, the accepted task is removed from the public list if that list
			// is still held by the fragment manager.
			SupportFragmentManager.PopBackStack ();
			
			Android.Support.V4.App.Fragment pfragment = SupportFragmentManager.FindFragmentByTag ("TaskListPublic");
			if (pfragment != null) {
				if (pfragment is PublicTaskListFragment) {
					((PublicTaskListFragment)pfragment).RemoveAcceptedTask (task);
				}
			}

			// A buttonless notice that closes on a tap or after two seconds, whichever comes
			// first. Whichever path runs first sets the captured dialog to null, so the other path
			// sees null and does not dismiss or dispose it a second time.
			MessageDialog dialog = new MessageDialog (this, Resource.String.title_confirm, GetString (Resource.String.accepting_task).Replace ("[task]", Utils.GetTitleFromBody (task.body, true)));
			dialog.PositiveButton.Visibility = ViewStates.Gone;
			dialog.NegativeButton.Visibility = ViewStates.Gone;
			dialog.Layout.Clickable = true;
			dialog.Layout.Click += (object b, EventArgs c) => {
				if (dialog != null) {
					dialog.Dismiss ();	
					dialog.Dispose ();
					dialog = null;
				}
			};
			dialog.Show ();		
			new Handler ().PostDelayed (() => {
				if (dialog != null) {
					dialog.Dismiss ();	
					dialog.Dispose ();
					dialog = null;
				}
			}, 2000);

			Utils.Synchronize (this, () => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment == null) {
					fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				}
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						((TaskListFragment)fragment).RebindTasks ();
				    }
				}
            });	
		}

		public void OnTaskDetailButtonRejectClicked ()
		{
			// Same pop, sync and rebind sequence as after a save.
			SupportFragmentManager.PopBackStack ();
			Utils.Synchronize (this, () => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment == null) {
					fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				}
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						((TaskListFragment)fragment).RebindTasks ();
				    }
				}
            });		
		}

		public void OnTaskDetailButtonRejectAllClicked ()
		{
			// Same pop, sync and rebind sequence as after a save.
			SupportFragmentManager.PopBackStack ();
			Utils.Synchronize (this, () => {
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskListSent");
				if (fragment == null) {
					fragment = SupportFragmentManager.FindFragmentByTag ("TaskListReceived");
				}
				if (fragment != null) {
					if (fragment is TaskListFragment) {
						((TaskListFragment)fragment).RebindTasks ();
				    }
				}
            });	
		}

		public void OnTaskDetailReceiverListClicked (Task task, bool task_changed, ReceiverListFragment.ReceiverListType type, bool task_edit_mode)
		{
			// An existing receiver list is popped back to and updated in place, without changing
			// its TaskEditMode. A new one is pushed with edit mode taken from the caller.
			if (IsInBackStack ("ReceiverList")) {
				SupportFragmentManager.PopBackStack ("ReceiverList", 0);
				Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("ReceiverList");
				if (fragment != null) {
					if (fragment is ReceiverListFragment) {
						ReceiverListFragment rlfragment = (ReceiverListFragment)fragment;
						rlfragment.CurrentTask = task;
						rlfragment.TaskChanged = task_changed;
						rlfragment.Type = type;
					}
				}
			} else {
				ReceiverListFragment fragment = new ReceiverListFragment ();
				fragment.CurrentTask = task;
				fragment.TaskChanged = task_changed;
				fragment.Type = type;
				fragment.TaskEditMode = task_edit_mode;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragment, "ReceiverList");
				transaction.AddToBackStack ("ReceiverList");
				transaction.Commit ();
			}
		}

		public EditText TopEditText {
			get {				
				return null;
			}
		}

		/// <summary>
		/// Public access to the right top button, the same view that this class reconfigures.
		/// </summary>
		public Android.Widget.ImageButton ActionButton {
			get {				
				return ibNew;
			}
		}

		// -- User profile listeners -- //

		public void OnUserProfileButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnUserProfileCompletedClicked ()
		{
			// The three history callbacks differ only in Type, and all of them share the tag and
			// back-stack name "TaskHistory". Back therefore returns to the profile screen.
			TaskHistoryFragment fragment = new TaskHistoryFragment ();		
			fragment.Type = TaskHistoryFragment.TaskHistoryType.Completed;
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			transaction.Replace (Resource.Id.content_frame, fragment, "TaskHistory");
			transaction.AddToBackStack ("TaskHistory");
			transaction.Commit ();
		}

		public void OnUserProfileRejectedClicked ()
		{
			TaskHistoryFragment fragment = new TaskHistoryFragment ();		
			fragment.Type = TaskHistoryFragment.TaskHistoryType.Rejected;
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			transaction.Replace (Resource.Id.content_frame, fragment, "TaskHistory");
			transaction.AddToBackStack ("TaskHistory");
			transaction.Commit ();
		}

		public void OnUserProfileSentClicked ()
		{
			TaskHistoryFragment fragment = new TaskHistoryFragment ();		
			fragment.Type = TaskHistoryFragment.TaskHistoryType.Sent;
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			transaction.Replace (Resource.Id.content_frame, fragment, "TaskHistory");
			transaction.AddToBackStack ("TaskHistory");
			transaction.Commit ();
		}

		public void OnUserProfileButtonFlinqboardClicked ()
		{
			// Pushed with a back-stack entry, so OnFlinqboardButtonBackClicked can pop back to the
			// profile screen.
			FlinqboardFragment fragment = new FlinqboardFragment ();

			var transaction = SupportFragmentManager.BeginTransaction ();

			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);

			transaction.Replace (Resource.Id.content_frame, fragment, "Flinqboard");
			transaction.AddToBackStack ("Flinqboard");
			transaction.Commit ();
		}

		// -- Notification listeners -- //

		public void OnNotificationsButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnNotificationsTaskClicked (long id, bool show_comments)
		{
			Task task = DataObjects.GetTask (id, this);

			long current_user = DataStorage.GetLong ("CurrentUserId", this);

			// There are three cases. If a detail screen is visible, it is reloaded in place.
			// Otherwise the code pops back to a stacked detail screen, and failing that it pushes
			// a new one. Only the in-place case rebinds receivers, calls Init and updates the
			// right icon.
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentById (Resource.Id.content_frame);

			if (fragment != null && fragment is TaskDetailFragment) {
				TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
				tdfragment.CurrentTask = task;
				tdfragment.ShowComments = show_comments;
				tdfragment.TaskChanged = false;
				tdfragment.BindReceivers ();
				tdfragment.Init ();
				
				// The icon is changed only for the owner of a task that has at least one "OPEN"
				// receiver. Public tasks are not considered here, unlike in the right button's
				// click handler.
				if (task.receivers.Where (r => r.status == "OPEN").Count () > 0 && task.originator == current_user) {
					if (tdfragment.TaskEditMode) {
						ibNew.SetImageResource (Resource.Drawable.circle_button_option_on_50);
					} else {
						ibNew.SetImageResource (Resource.Drawable.circle_button_option_50);
					}
				}
			} else if (IsInBackStack ("TaskDetail")) {
				SupportFragmentManager.PopBackStack ("TaskDetail", 0);

				fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
				if (fragment != null) {
					if (fragment is TaskDetailFragment) {
						TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
						tdfragment.CurrentTask = task;
						tdfragment.ShowComments = show_comments;
					}
				}
			} else {
				TaskDetailFragment fragmentdetail = new TaskDetailFragment ();
				fragmentdetail.CurrentTask = task;
				fragmentdetail.ShowComments = show_comments;
				fragmentdetail.TaskChanged = false;
				fragmentdetail.TaskEditMode = false;
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
				transaction.Replace (Resource.Id.content_frame, fragmentdetail, "TaskDetail");
				transaction.AddToBackStack ("TaskDetail");
				transaction.Commit ();
			}
		}

		public void OnClearNewNotifications ()
		{
			// Resets the stored count that ShowMenu reads, so the badge is hidden the next time
			// the menu opens.
			DataStorage.PutLong ("CurrentUserNotificationCount", 0, this);
		}

		// -- Friend fragment listeners -- //

		public void OnFriendListButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		// -- Flinqboard fragment listeners -- //	
		public void OnFlinqboardButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		// -- Location listeners -- //

		public void OnLocationSelectButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnLocationItemClicked (Location location, Task task, bool task_changed, bool task_edit_mode)
		{
			// The map is pushed above LocationSelect in Select mode with the chosen location, so
			// back returns to the list.
			LocationMapFragment fragment = new LocationMapFragment ();
			fragment.CurrentTask = task;
			fragment.TaskChanged = task_changed;
			fragment.Type = LocationMapFragment.LocationMapType.Select;
			fragment.TaskEditMode = task_edit_mode;
			fragment.CurrentLocation = location;
			var transaction = SupportFragmentManager.BeginTransaction ();
			transaction.SetCustomAnimations (Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
			transaction.Replace (Resource.Id.content_frame, fragment, "LocationMap");
			transaction.AddToBackStack ("LocationMap");
			transaction.Commit ();
		}

		public void OnLocationMapButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnLocationMapButtonSetClicked (Task task, bool task_changed, bool task_edit_mode)
		{
			// Flag 0 pops every entry above "TaskDetail" in one step, covering both the map and
			// any location list under it, and then hands the task back. task_edit_mode is not
			// applied here.
			SupportFragmentManager.PopBackStack ("TaskDetail", 0);
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
			if (fragment != null) {
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
					tdfragment.CurrentTask = task;
					tdfragment.TaskChanged = task_changed;
				}
			}
		}

		public void OnLocationMapButtonRemoveClicked (Task task, bool task_changed, bool task_edit_mode)
		{
			// Pops only the top entry. If the map was reached through the location list, that list
			// shows again, but the detail fragment is still updated because it is found by tag.
			SupportFragmentManager.PopBackStack ();
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
			if (fragment != null) {
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
					tdfragment.CurrentTask = task;
					tdfragment.TaskChanged = task_changed;
					tdfragment.TaskEditMode = task_edit_mode;
				}
			}
		}

		public void OnLocationMapLocationConfirmed ()
		{
			// After the map is popped, the detail fragment completes the task through FinishTask.
			SupportFragmentManager.PopBackStack ();
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
			if (fragment != null) {
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
					tdfragment.FinishTask ();
				}
			}
		}

		// -- Time select listeners -- //

		public void OnTimeSelectButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnTimeSelectButtonSetClicked (Task task, bool task_changed, bool task_edit_mode)
		{
			// Pops the time screen and hands the task, its changed flag and edit mode back to the
			// detail fragment.
			SupportFragmentManager.PopBackStack ();
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
			if (fragment != null) {
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
					tdfragment.CurrentTask = task;
					tdfragment.TaskChanged = task_changed;
					tdfragment.TaskEditMode = task_edit_mode;
				}
			}
		}

		// -- Alarm listeners -- //

		public void OnAlarmSelectButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnAlarmItemClicked (Task task, bool task_changed, bool task_edit_mode)
		{
			// Pops the alarm screen and hands the task, its changed flag and edit mode back to the
			// detail fragment.
			SupportFragmentManager.PopBackStack ();
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
			if (fragment != null) {
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
					tdfragment.CurrentTask = task;
					tdfragment.TaskChanged = task_changed;
					tdfragment.TaskEditMode = task_edit_mode;
				}
			}
		}

		// -- Receiver list listeners -- //

		public void OnTaskHistoryButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnReceiverListButtonBackClicked ()
		{
			SupportFragmentManager.PopBackStack ();
		}

		public void OnReceiverListButtonSetClicked (Task task, bool task_changed, bool task_edit_mode)
		{
			// After the pop, the detail fragment receives the task and flags. Receivers are
			// rebound only for a saved task (id above 0), so a new task with id 0 skips
			// BindReceivers.
			SupportFragmentManager.PopBackStack ();
			Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag ("TaskDetail");
			if (fragment != null) {
				if (fragment is TaskDetailFragment) {
					TaskDetailFragment tdfragment = (TaskDetailFragment)fragment;
					tdfragment.CurrentTask = task;
					tdfragment.TaskChanged = task_changed;
					tdfragment.TaskEditMode = task_edit_mode;
					if (task.id > 0) {
						tdfragment.BindReceivers ();
					}
				}
			}
		}

		#region helper functions

		/// <summary>
		/// If a profile fragment is found by tag, the top entry is popped first. Then the code pops
		/// back to a "UserProfile" entry if one is stacked, or otherwise pushes the profile with
		/// vertical slide animations.
		/// </summary>
		private void UserProfileClicked ()
		{
			if (SupportFragmentManager.FindFragmentByTag ("UserProfile") != null) {
				SupportFragmentManager.PopBackStack ();
			}
			if (IsInBackStack ("UserProfile")) {
				SupportFragmentManager.PopBackStack ("UserProfile", 0);
			} else {
				UserProfileFragment fragment = new UserProfileFragment ();
				var transaction = SupportFragmentManager.BeginTransaction ();
				transaction.SetCustomAnimations (Resource.Animation.slide_in_down, Resource.Animation.slide_out_up, Resource.Animation.slide_in_up, Resource.Animation.slide_out_down);
				transaction.Replace (Resource.Id.content_frame, fragment, "UserProfile");
				transaction.AddToBackStack ("UserProfile");
				transaction.Commit ();
			}
		}

		private bool IsInBackStack (string name)
		{
			// A linear scan from the bottom of the stack to the top. It matches the names passed
			// to AddToBackStack, which in this class equal the tags, and returns on the first
			// match.
			for (int i = 0; i < SupportFragmentManager.BackStackEntryCount; i++) {
				if (SupportFragmentManager.GetBackStackEntryAt (i).Name == name) {
					return true;
				}
			}
			return false;
		}

		#endregion

		protected override void OnNewIntent (Intent intent)
		{
			// The new intent does not replace this.Intent, because SetIntent is not called.
			// ProcessPushNotifications therefore keeps reading the original launch intent.
			base.OnNewIntent (intent);

			var user = DataObjects.GetUser (DataStorage.GetLong ("CurrentUserId", this), this);
			BindUserPoints (user);
			
			// Same parsing as in ProcessPushNotifications. ShowComments is read from the new
			// intent when the delayed call runs.
			if (intent.HasExtra ("TaskId")) {
				long task_id;
				if (intent.Extras.Get ("TaskId") is Java.Lang.Long) {
					task_id = intent.Extras.GetLong ("TaskId");
				} else {
					task_id = long.Parse (intent.GetStringExtra ("TaskId"));
				}
				new Handler ().PostDelayed (() => {
					OnNotificationsTaskClicked (task_id, intent.HasExtra ("ShowComments"));
				}, 1000);
				intent.RemoveExtra ("TaskId");
			} 
			if (intent.HasExtra ("TaskServerId")) {
				long task_server_id;
				// The id comes as a long or as a string, as in ProcessPushNotifications.
				if (intent.Extras.Get ("TaskServerId") is Java.Lang.Long) {
					task_server_id = intent.Extras.GetLong ("TaskServerId");
				} else {
					task_server_id = long.Parse (intent.GetStringExtra ("TaskServerId"));
				}
				// Unlike ProcessPushNotifications, a task or comment that is missing locally
				// triggers no sync: nothing opens, and the extra is still removed.
				var task = DataObjects.GetTaskByServerId (task_server_id, this);
				if (task != null) {
					new Handler ().PostDelayed (() => {
						OnNotificationsTaskClicked (task.id, false);
					}, 1000);
				}
				intent.RemoveExtra ("TaskServerId");
			}
			if (intent.HasExtra ("CommentServerId")) {
				long comment_server_id;
				if (intent.Extras.Get ("CommentServerId") is Java.Lang.Long) {
					comment_server_id = intent.Extras.GetLong ("CommentServerId");
				} else {
					comment_server_id = long.Parse (intent.GetStringExtra ("CommentServerId"));
				}
				var comment = DataObjects.GetCommentByServerId (comment_server_id, this);
				if (comment != null) {
					new Handler ().PostDelayed (() => {
						OnNotificationsTaskClicked (comment.task, true);
					}, 1000);
				}
				intent.RemoveExtra ("CommentServerId");
			}
			// Same delayed confirmation as in ProcessPushNotifications: the friend is looked up
			// now, and the dialog appears three seconds later only for a pending "REQUESTED"
			// request.
			if (intent.HasExtra ("FriendshipRequest")) {
				var friend = DataObjects.GetUserByServerId (long.Parse (intent.GetStringExtra ("FriendshipRequest")), this);
				new Handler ().PostDelayed (() => {
					if (friend != null && friend.requester && friend.status == "REQUESTED") {
						MessageDialog dialog = new MessageDialog (this, Resource.String.title_confirm, GetString (Resource.String.confirm_friendship).Replace ("[user]", friend.firstname + " " + friend.lastname));
						
						dialog.PositiveButton.Click += (object b, EventArgs c) => {
							DataObjects.UpdateFriendship (friend.id, "ACCEPTED", friend.requester, DateTime.Now.ConvertToString (), this);
							Utils.Synchronize (this);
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
					}
				}, 3000);
				intent.RemoveExtra ("FriendshipRequest");
			}
		}

		public void ShowMenu ()
		{
			// The badge shows the stored count as plain digits and is hidden for a count of zero
			// or less. It is refreshed only when the menu opens.
			long notifications = DataStorage.GetLong ("CurrentUserNotificationCount", this);
			
			if (notifications > 0) {
				tvNotificationCount.Text = notifications.ToString ();
				tvNotificationCount.Visibility = ViewStates.Visible;
			} else {
				tvNotificationCount.Visibility = ViewStates.Gone;
			}
			vwCurtain.Visibility = Android.Views.ViewStates.Visible;
			llMenu.Visibility = ViewStates.Visible;
			// The overlay fade runs only on API level 14 and above. Below that, the overlay
			// appears without animation, while the menu always slides in.
			if ((int)Android.OS.Build.VERSION.SdkInt >= 14) {
				vwCurtain.StartAnimation (anim_fade_in);
			}
			llMenu.StartAnimation (anim_slide_in_left);
			// The right button is disabled while the menu is open and re-enabled by HideMenu.
			ibNew.Enabled = false;
		}

		public void HideMenu ()
		{
			// Visibility is set to Gone right after the exit animations start. Every call
			// re-enables the right button, overriding any SetRightButtonState(false) made by the
			// current fragment.
			if ((int)Android.OS.Build.VERSION.SdkInt >= 14) {
				vwCurtain.StartAnimation (anim_fade_out);
			}
			llMenu.StartAnimation (anim_slide_out_left);	

			vwCurtain.Visibility = ViewStates.Gone;
			llMenu.Visibility = ViewStates.Gone;
			ibNew.Enabled = true;
		}

		private void BindFonts ()
		{
			// Applies the light typeface and subpixel text to every menu entry and the badge.
			tvMenuLine1.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine2.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine3.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine4.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine5.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine6.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine7.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine8.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMenuLine9.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvNotificationCount.SetTypeface (tf_text, TypefaceStyle.Normal);

			tvMenuLine1.PaintFlags = tvMenuLine1.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine2.PaintFlags = tvMenuLine2.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine3.PaintFlags = tvMenuLine3.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine4.PaintFlags = tvMenuLine4.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine5.PaintFlags = tvMenuLine5.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine6.PaintFlags = tvMenuLine6.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine7.PaintFlags = tvMenuLine7.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine8.PaintFlags = tvMenuLine8.PaintFlags | PaintFlags.SubpixelText;
			tvMenuLine9.PaintFlags = tvMenuLine9.PaintFlags | PaintFlags.SubpixelText;
			tvNotificationCount.PaintFlags = tvNotificationCount.PaintFlags | PaintFlags.SubpixelText;

			// Uppercases whatever text the layout inflated with the forced locale. It runs once
			// from OnCreate, and a second call would leave the text unchanged.
			tvMenuLine1.Text = tvMenuLine1.Text.ToUpper ();
			tvMenuLine2.Text = tvMenuLine2.Text.ToUpper ();
			tvMenuLine3.Text = tvMenuLine3.Text.ToUpper ();
			tvMenuLine4.Text = tvMenuLine4.Text.ToUpper ();
			tvMenuLine5.Text = tvMenuLine5.Text.ToUpper ();
			tvMenuLine6.Text = tvMenuLine6.Text.ToUpper ();
			tvMenuLine7.Text = tvMenuLine7.Text.ToUpper ();
			tvMenuLine8.Text = tvMenuLine8.Text.ToUpper ();
			tvMenuLine9.Text = tvMenuLine9.Text.ToUpper ();
		}
	}
}

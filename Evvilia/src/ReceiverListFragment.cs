/*
 * Shows a task's receivers in one of two modes, picked by Type when BindReceivers runs from
 * OnCreateView. In View mode it fetches receiver info from the server on a background thread and
 * re-authenticates once with the stored Facebook token if refused. If the current user originated
 * the task and edit mode is on, it also appends friends who could be added, then shows everything
 * through a ReceiverListBaseAdapter on the UI thread. In Specify mode it gives the stored users
 * and the task's receiver ids to a UsersListBaseAdapter. OnButtonConfirmClicked writes the
 * selection back into the task, sets TaskChanged when the receiver set differs, and hands the task
 * to the activity's listener.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Text;
using Android.Graphics;

using Newtonsoft.Json;

using System;
using System.Json;
using System.Linq;
using System.Collections.Generic;

namespace cz.evvilia.Evvilia {
	public class ReceiverListFragment : Android.Support.V4.App.Fragment {
		public enum ReceiverListType {
			View,
			Specify
		}

		Task task;
		/// <summary>
		/// Defaults to View, the first enum value, when Type is never set.
		/// </summary>
		ReceiverListType type;

		Button btnConfirm;
		GridView gvReceivers;
		LinearLayout llReceivers;
		TextView tvPageHeader;
		EditText etSearch;
		ImageButton ibSearchClear;
		Typeface tf_text;

		View view;
		IReceiverListFragmentListener listener;

		/// <summary>
		/// Kept so FinalizeBgThread can dispose the loading thread once the list is shown.
		/// </summary>
		Java.Lang.Thread bg_thread;
		bool task_edit_mode;

		public interface IReceiverListFragmentListener
		{
			void OnReceiverListButtonBackClicked ();
			void OnReceiverListButtonSetClicked (Task task, bool task_changed, bool task_edit_mode);

			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		/// <summary>
		/// Used by the Specify path, keyed by user id. The View path builds its own local
		/// dictionary keyed by Facebook id instead.
		/// </summary>
		Dictionary<long, Bitmap> profile_pics;
		List<User> users;

		public ReceiverListFragment ()
		{
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// A task set through CurrentTask before OnCreate wins over the saved one.
			if (task == null && savedInstanceState != null) {
				task = JsonConvert.DeserializeObject<Task> (savedInstanceState.GetString ("task"));
				task_edit_mode = savedInstanceState.GetBoolean ("task_edit_mode");
				TaskChanged = savedInstanceState.GetBoolean ("task_changed");
			}

			// Users with status ACCEPTED or ME. The ME entry is the current user, and each path
			// later renames or removes it.
			users = DataObjects.GetUsers (new string []{"ACCEPTED", "ME"}, Activity);
			tf_text = Typeface.CreateFromAsset (Activity.Assets, "Fonts/OpenSans-Light.ttf");
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate (Resource.Layout.fragment_receiver_list, container, false);

			tvPageHeader = view.FindViewById<TextView> (Resource.Id.tvPageHeader);
			llReceivers = view.FindViewById<LinearLayout> (Resource.Id.llReceivers);
			gvReceivers = view.FindViewById<GridView> (Resource.Id.gvReceivers);
			btnConfirm = view.FindViewById<Button> (Resource.Id.btnConfirm);
			etSearch = view.FindViewById<EditText> (Resource.Id.etSearch);
			ibSearchClear = view.FindViewById<ImageButton> (Resource.Id.ibSearchClear);

			tvPageHeader.SetTypeface (tf_text, TypefaceStyle.Bold);
			tvPageHeader.PaintFlags = tvPageHeader.PaintFlags | PaintFlags.SubpixelText;
			tvPageHeader.Text = tvPageHeader.Text.ToUpper ();

			etSearch.SetTypeface (tf_text, TypefaceStyle.Bold);
			etSearch.PaintFlags = etSearch.PaintFlags | PaintFlags.SubpixelText;

			btnConfirm.Click += delegate {
				OnButtonConfirmClicked ();
			};

			etSearch.TextChanged += OnTextChanged;

			ibSearchClear.Click += delegate(object sender, EventArgs e) {
				etSearch.Text = string.Empty;
			};

			// Handles taps in Specify mode only. In View mode, taps are handled by the handler
			// BindReceivers adds after loading.
			gvReceivers.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {
				if (type != ReceiverListType.View) {
					if (gvReceivers.Adapter is UsersListBaseAdapter)
						((UsersListBaseAdapter)gvReceivers.Adapter).ItemClicked (e.View, e.Position);
				}
			};

			// Needs a task to be set and the views above to be found.
			BindReceivers ();

			return view;
		}

		public override void OnDestroyView ()
		{
			etSearch.TextChanged -= OnTextChanged;

			base.OnDestroyView ();
		}

		void OnTextChanged (object sender, TextChangedEventArgs e)
		{
			// Filters whichever adapter is present. While the View-mode load is still running the
			// adapter is null, so typing does nothing.
			if (gvReceivers != null && gvReceivers.Adapter != null) {
				if (gvReceivers.Adapter is ReceiverListBaseAdapter) {
					((ReceiverListBaseAdapter)gvReceivers.Adapter).FilterNames (e.Text.ToString ());
				} else
				if (gvReceivers.Adapter is UsersListBaseAdapter) {
					((UsersListBaseAdapter)gvReceivers.Adapter).FilterNames (e.Text.ToString ());
				}
			}
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			IReceiverListFragmentListener listener = activity as IReceiverListFragmentListener;
			if (listener != null) {
				this.listener = listener;
			}
		}

		public override void OnDetach ()
		{
			this.listener = null;

			base.OnDetach ();
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			outState.PutString ("task", JsonConvert.SerializeObject (task));
			outState.PutBoolean ("task_edit_mode", task_edit_mode);
			outState.PutBoolean ("task_changed", TaskChanged);

			base.OnSaveInstanceState (outState);
		}

		public void BindReceivers ()
		{
			if (type == ReceiverListType.View) {
				bool is_originator = false;

				gvReceivers.Visibility = ViewStates.Gone;
				btnConfirm.Visibility = ViewStates.Gone;
				// Only the originator gets the editing extras below: added friends, the extra tap
				// handler and the confirm button.
				if (task.originator == DataStorage.GetLong ("CurrentUserId", Activity)) {
					is_originator = true;
				}

				LinearLayout.LayoutParams p = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
				View view_progress = Activity.LayoutInflater.Inflate (Resource.Layout.view_listview_progress, null);
				TextView tvProgress = view_progress.FindViewById<TextView> (Resource.Id.tvProgress);
				tvProgress.SetTypeface (tf_text, TypefaceStyle.Normal);
				tvProgress.PaintFlags = tvProgress.PaintFlags | PaintFlags.SubpixelText;
				// The progress view fills llReceivers and is hidden whichever way the load ends.
				llReceivers.AddView (view_progress, p);

				bg_thread = new Java.Lang.Thread (delegate() {
					List<ReceiverInfo> receivers = null;

					try
					{
						// The first attempt. On UnauthorizedException the code re-authenticates,
						// stores the new token in storage and in ExternalData.AuthToken, then
						// retries once. Any other failure is logged and leaves receivers null. A
						// null server_id throws here and takes that route too.
						receivers = ExternalData.GetReceiverInfo (task.server_id.Value);
					}
					catch (UnauthorizedException)
					{
						string auth_token = null;
						User user;

						try
						{
							auth_token = ExternalData.Authenticate (DataStorage.GetString ("FBAccessToken", Activity), out user);
						}
						catch (UnauthorizedException)
						{

						}
						catch (Exception ex)
						{
							ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
						}

						if (auth_token != null)
						{
							DataStorage.PutString("AccessToken", auth_token, Activity);
							ExternalData.AuthToken = auth_token;

							try
							{
								receivers = ExternalData.GetReceiverInfo(task.server_id.Value);
							}
							catch (Exception ex)
							{
								ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
							}
						}
					}
					catch (Exception ex)
					{
						ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
					}

					try
					{
						// Without receivers, the grid stays hidden and the server error toast is
						// shown.
						if (receivers == null) {
							if (Activity != null) {
								Activity.RunOnUiThread (delegate {
									view_progress.Visibility = ViewStates.Gone;

									Toast.MakeText (Activity, Resource.String.error_server, ToastLength.Long).Show ();
								});
							}

							return;
						}

						Dictionary<string, Bitmap> profile_pics = new Dictionary<string, Bitmap> ();
						List<long> deleted_receivers = new List<long> ();

						// load users
						foreach (ReceiverInfo ri in receivers) {
							// Open receivers of a cancelled task are shown as REJECTED. This
							// changes only the downloaded copy.
							if (ri.status == "OPEN" && task.cancelled) {
								ri.status = "REJECTED";
							}

							byte[] data = DataStorage.LoadFile (ri.facebookid + ".jpg", Activity, false);
							if (data != null) {
								// Pictures are keyed by Facebook id, so a repeated id makes Add
								// throw. That lands in the outer catch and shows the server error.
								profile_pics.Add (ri.facebookid, BitmapFactory.DecodeByteArray (data, 0, data.Length, Utils.GetBitmapFactoryOptions ()));
							}
						}

						// load deleted receivers
						if (task_edit_mode) {
							if (is_originator) {
								Task orig_task = DataObjects.GetTask (task.id, Activity);
								// Ids the edited task holds that its stored copy lacks. For
								// example, edited {1,2,5} against stored {1,2} gives {5}.
								deleted_receivers = task.receiver.Except (orig_task.receiver).ToList ();
							}
						}

						// load "new" receivers
						if (task_edit_mode) {
							if (is_originator) {
								// Lists the current user first under the self label with an empty
								// last name. This renames the shared users entry in place.
								User me = users.Where (u => u.status == "ME").FirstOrDefault ();
								me.firstname = Activity.GetString (Resource.String.friends_list_self);
								me.lastname = string.Empty;

								var friends = users.Where (u => u.status != "ME").ToList ();
								friends.Insert (0, me);

								foreach (User u in friends) {
									// Skips anyone already on the task unless they appear in
									// deleted_receivers. Those entries are re-added below with
									// status "NEW", and everyone else is added as "AVAILABLE". A
									// receiver the server already lists is skipped as well, even
									// when the stored copy of the task does not hold them yet.
									if (task.receiver.Contains ((long)u.server_id) && !deleted_receivers.Contains ((long)u.server_id) || receivers.Any (r => r.id == u.server_id))
										continue;

									// load profile pic
									byte[] data = DataStorage.LoadFile (u.facebookid + ".jpg", Activity, false);
									if (data != null) {
										profile_pics.Add (u.facebookid, BitmapFactory.DecodeByteArray (data, 0, data.Length, Utils.GetBitmapFactoryOptions ()));
									}

									// add to [receivers]
									receivers.Add (new ReceiverInfo {
										id = (long)u.server_id,
										firstname = u.firstname,
										lastname = u.lastname,
										facebookid = u.facebookid,
										status = deleted_receivers.Contains ((long)u.server_id) ? "NEW" : "AVAILABLE",
										experience = u.experience,
										level = u.level,
										prev = u.prev,
										next = u.next
									});
								}
							}
						}

						// Built on the background thread and assigned to the grid on the UI
						// thread.
						ReceiverListBaseAdapter adapter_receivers = new ReceiverListBaseAdapter (Activity, receivers, profile_pics, is_originator, deleted_receivers);

						if (Activity != null) {
							Activity.RunOnUiThread (delegate {
								try
								{
									gvReceivers.Adapter = adapter_receivers;

									view_progress.Visibility = ViewStates.Gone;
									gvReceivers.Visibility = ViewStates.Visible;

									if (task_edit_mode) {
										if (is_originator) {
											// The handler added in OnCreateView ignores View mode,
											// so this is the one that toggles selection here. Each
											// View-mode run of BindReceivers adds another such
											// handler.
											gvReceivers.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {
												adapter_receivers.ItemClicked (gvReceivers, e.Position);
											};

											btnConfirm.Visibility = ViewStates.Visible;
										}
									}

									FinalizeBgThread ();
								}
								catch {}
							});
						}
					}
					catch {
						// A failure shows the server error in place of the list, as a failed download does.
						if (Activity != null) {
							Activity.RunOnUiThread (delegate {
								view_progress.Visibility = ViewStates.Gone;
								Toast.MakeText (Activity, Resource.String.error_server, ToastLength.Long).Show ();
							});
						}
					}
				});

				bg_thread.Start ();
			} else {
				// Keyed by user id. ContainsKey skips a repeated id so Add does not throw.
				profile_pics = new Dictionary<long, Bitmap> ();
				foreach (User u in users) {
					byte[] data = DataStorage.LoadFile (u.facebookid + ".jpg", Activity, false);
					if (data != null && !profile_pics.ContainsKey(u.id))
					{
						profile_pics.Add (u.id, BitmapFactory.DecodeByteArray (data, 0, data.Length, Utils.GetBitmapFactoryOptions ()));
					}
				}

				// The current user is removed from the choices after the pictures are loaded, so
				// the picture for the ME entry stays in the dictionary.
				users = users.Where (u => u.status != "ME").ToList ();
				List<long> receivers = task.receiver;
				// Id 0 stands for the public entry. It goes into a copy so task.receiver is
				// unchanged: a public task with {4,7} passes {4,7,0}.
				if (task.publictask) {
					receivers = new List<long> (task.receiver);
					receivers.Add (0);
				}

				gvReceivers.Adapter = new UsersListBaseAdapter (Activity, users, receivers, profile_pics);
			}
		}

		public void OnButtonBackClicked ()
		{
			listener.OnReceiverListButtonBackClicked ();
		}

		public void OnButtonConfirmClicked ()
		{
			// Id 0 expects the Specify adapter and any other id the View adapter, so the cast
			// fails if the other kind is showing.
			if (task.id == 0)
			{
				UsersListBaseAdapter adapter_receivers = (UsersListBaseAdapter)gvReceivers.Adapter;
				
				// With nothing selected, the dialog closes on its negative button or after 2000
				// ms, whichever comes first. Setting dialog to null keeps the delayed close from
				// touching a disposed dialog.
				if (adapter_receivers.GetSelectedItems().Count == 0)
				{
					MessageDialog dialog = new MessageDialog(Activity, Resource.String.ui_invitation, GetString(Resource.String.error_no_receiver));
					dialog.PositiveButton.Visibility = ViewStates.Gone;

					dialog.NegativeButton.Click += delegate
					{
						dialog.Dismiss();
						dialog.Dispose();
						dialog = null;
					};

					dialog.Show();

					new Handler().PostDelayed(() =>
					{
						if (dialog != null)
						{
							dialog.Dismiss();
							dialog.Dispose();
							dialog = null;
						}
					}, 2000);
					return;
				}
				else
				{
					// A change counts only when the two id sets differ in either direction, or when
					// the task was public (its id 0 is not in task.receiver). Reordering the same ids
					// is not a change.
					if (task.receiver.Except(adapter_receivers.GetSelectedItems()).Count() > 0 || adapter_receivers.GetSelectedItems().Except(task.receiver).Count() > 0 || task.publictask)
					{
						task.receiver = adapter_receivers.GetSelectedItems();
						task.publictask = false;
						// A selected id 0 becomes the publictask flag and leaves the list. For
						// example, selected {0,3} gives receiver {3} and publictask true.
						if (task.receiver.Contains(0))
						{
							task.publictask = true;
							task.receiver.Remove(0);
						}
						TaskChanged = true;
						
						// A deadline of 14:00 with an alarm at 13:50 rounds to 10 minutes. If the
						// current user is no longer a receiver, that alarm is cleared.
						if (task.deadline != null && task.alarm != null) {
							double _deadline_diff = Math.Round((task.deadline.ConvertToDateTime () - task.alarm.ConvertToDateTime ()).TotalMinutes);
							if ((int)_deadline_diff == 10) {	// "10 minutes before"
								Int64 currentUserId = DataStorage.GetLong("CurrentUserId", Activity);
								if (!task.receiver.Contains (currentUserId))
									task.alarm = null;
							}
						}
					}
				}
			} else
			{
				ReceiverListBaseAdapter adapter_receivers = (ReceiverListBaseAdapter)gvReceivers.Adapter;
				List<long> selected = adapter_receivers.GetSelectedItems();

				// A change counts when the two id sets differ in either direction, so swapping one
				// receiver for another counts too.
				if (selected.Except (task.receiver).Any () || task.receiver.Except (selected).Any ())
					TaskChanged = true;

				task.receiver = selected;
				// Entries of ids deselected now are dropped, so they are not saved.
				task.receivers.RemoveAll (r => !selected.Contains (r.id));

				foreach (long id in selected)
				{
					// Newly selected ids get an OPEN receiver entry stamped with the current time.
					if (!task.receivers.Where(r => r.id == id).Any())
					{
						task.receivers.Add(new Receiver { id = id, status = "OPEN", updated = DateTime.Now.ConvertToString () });
					}
				}
			}

			// Reached on both paths, except the early return for an empty selection, and needs an
			// attached listener.
			listener.OnReceiverListButtonSetClicked (task, TaskChanged, task_edit_mode);
		}

		/// <summary>
		/// Disposes the loading thread's wrapper once the View-mode list is on screen.
		/// </summary>
		private void FinalizeBgThread ()
		{
			if (bg_thread != null) {
				bg_thread.Dispose ();
				bg_thread = null;
			}
		}

		#region Fragment transition animation

		public void ShowButtons ()
		{
			;
		}

		public void HideButtons ()
		{
			;
		}

		#endregion		// Fragment transition animation

		public Task CurrentTask
		{
			get {
				return task;
			}
			set {
				task = value;
			}
		}

		/// <summary>
		/// Type is not in the saved state, so after re-creation it is View unless set again before
		/// OnCreateView.
		/// </summary>
		public ReceiverListType Type
		{
			get {
				return type;
			}
			set {
				type = value;
			}
		}

		public bool TaskChanged {
			get;
			set;
		}


		/// <summary>
		/// The getter needs a task. Setting false on a task with id 0 still reads back true.
		/// </summary>
		public bool TaskEditMode {
			get {
				if (task_edit_mode || task.id == 0)
					return true;

				return false;
			}
			set {
				task_edit_mode = value;
			}
		}
	}
}

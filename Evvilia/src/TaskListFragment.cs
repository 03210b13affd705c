/*
 * Shows the current user's received or sent tasks in a pull-to-refresh list and keeps them in step
 * with the server. OnCreate reads tasks from local storage and picks either a task adapter or an
 * empty-state adapter. OnCreateView adds a header and routes row clicks to the host activity's
 * listener, and OnViewCreated starts a throttled background sync. Both that sync and a pull
 * gesture run the server sync on a worker thread kept in bg_thread, then go back to the UI thread
 * to reload through RebindTasks. The host must be a MainActivity, whose LastResync time both sync
 * paths share.
 */
using System;
using Android.Graphics;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Java.Util;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Runtime;
using Org.Json;
using Android.Graphics.Drawables.Shapes;
using Object = Java.Lang.Object;
using Java.Lang;

using Android.Support.V4.App;
using Android.App;
using Android.Content;
using Com.Dranerel.Pulltorefresh.Library;
using Android.Support.V4.View;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// Registers itself as its own list's refresh listener, so OnRefresh is where a pull gesture
	/// enters.
	/// </summary>
	internal class TaskListFragment: Android.Support.V4.App.Fragment, PullToRefreshBase.IOnRefreshListener
	{
		/// <summary>
		/// Callbacks the hosting activity provides; they are stored in OnAttach only when the
		/// activity implements this interface, and cleared in OnDetach.
		/// </summary>
		public interface ITaskListFragmentListener
		{
			void OnTaskClicked(long id);
			void OnNotificationsTaskClicked(long id, bool show_comments);
			void OnTaskCreate(DateTime? time, string text);
			void OnTaskListReload();
			void OnUserProfileCompletedClicked();
			void OnUserProfileRejectedClicked();
			void OnUserProfileSentClicked();
			void OnUserProfileButtonFlinqboardClicked();

			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		/// <summary>
		/// Decides which tasks LoadData reads, the header text and the empty message; Received is
		/// 0, so an unset type field means Received.
		/// </summary>
		public enum TaskListType
		{
			Received = 0,
			Sent = 1
		}

		private long user_id;
		/// <summary>
		/// Minimum gap in seconds between automatic syncs from ReSyncTasks; pull-to-refresh does
		/// not check it.
		/// </summary>
		private const int SecondsToResync = 300;

		/// <summary>
		/// Worker thread of the latest sync, shared by ReSyncTasks and RefreshOnPull and released
		/// by FinalizeBgThread on the UI thread.
		/// </summary>
		private Thread bg_thread;

		private View view;
		private ITaskListFragmentListener listener;

		private PullToRefreshListView lvTaskList;
		private Typeface tf_header;

		private TaskListType type;
		private List<Task> data;
		private BaseAdapter adapter;

		/// <summary>
		/// Parameterless constructor lets Android recreate the fragment; the list type is set
		/// afterwards through Type.
		/// </summary>
		public TaskListFragment()
		{

		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			tf_header = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
			user_id = DataStorage.GetLong("CurrentUserId", Activity);

            // LoadData depends on type and user_id, so Type must be set and user_id read before
            // this call.
            LoadData();

			// A non-empty list gets the task adapter filled with the data; an empty one gets an
			// adapter that shows only the message from GetEmptyMessage.
			if (data.Count > 0)
			{
				TasksBaseAdapter ad = new TasksBaseAdapter(Activity, type == TaskListType.Sent);
				ad.InitData(data);
				adapter = ad;
			}
			else if (data.Count == 0)
			{
				adapter = new TasksEmptyBaseAdapter(Activity, GetEmptyMessage());
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.TaskListLayout, container, false);
			
			lvTaskList = view.FindViewById<PullToRefreshListView>(Resource.Id.listview_tasklist);
			// Styling and the header go on the inner ListView that the pull-to-refresh wrapper
			// hosts.
			ListView reallv = (ListView)lvTaskList.RefreshableView;
			reallv.Divider = null;
			reallv.DividerHeight = 0;
			lvTaskList.SetBackgroundColor(Color.Transparent);
			reallv.SetSelector(Resource.Drawable.empty_transparent_selector);
			reallv.CacheColorHint = Color.Transparent;
			reallv.PersistentDrawingCache = PersistentDrawingCaches.ScrollingCache;
			reallv.ScrollingCacheEnabled = false;

			//VYTVORIT HEADER LISTU
			TextView tvheader = (TextView)inflater.Inflate(Resource.Layout.TaskListHeader, null);
			tvheader.SetTypeface(tf_header, TypefaceStyle.Bold);
			tvheader.PaintFlags = tvheader.PaintFlags | PaintFlags.SubpixelText;

			if (type == TaskListType.Received)
				tvheader.Text = GetString(Resource.String.My_tasks).ToUpper();
			else
				tvheader.Text = GetString(Resource.String.I_sent).ToUpper();

			// Once a header exists, the list wraps the adapter in a HeaderViewListAdapter, which
			// is why the click handler and ReloadTasks cast to that type. The false argument makes
			// the header unselectable.
			reallv.AddHeaderView(tvheader, null, false);
			reallv.Adapter = adapter;

			reallv.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => 
			{ 
				ListView listView = (ListView)sender;

				HeaderViewListAdapter hadapter = (HeaderViewListAdapter)listView.Adapter;

				if (hadapter.WrappedAdapter is TasksBaseAdapter)
				{
					TasksBaseAdapter badapter = (TasksBaseAdapter)hadapter.WrappedAdapter;

					// Subtracting 2 maps list position 2 to adapter item 0; items that are not
					// TaskItem are ignored.
					if (badapter.GetItem(e.Position - 2) is TaskItem)
					{
						// Disabling the list before telling the host makes further taps do nothing
						// while the host handles this task.
						listView.Enabled = false;
						TaskItem taskItem = (TaskItem)badapter.GetItem(e.Position - 2);

						listener.OnTaskClicked(taskItem.id);
					}
				}
			};

			lvTaskList.SetOnRefreshListener(this);

			((MainActivity)Activity).SetMenuButton();
			// Relies on OnAttach having stored the listener.
			listener.OnTaskListReload();

			return view;
		}

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Started only after the view exists, because the sync's completion reloads into
            // lvTaskList.
            ReSyncTasks();
        }

		public override void OnAttach(Activity activity)
		{
			base.OnAttach(activity);

			if(activity is ITaskListFragmentListener)
				listener = (ITaskListFragmentListener)activity;
		}

        public void LoadData()
        {
			if (type == TaskListType.Received)
            	data = DataObjects.GetTasks(user_id, DataObjects.TaskType.Received, Activity);

			if (type == TaskListType.Sent)
				data = DataObjects.GetTasks(user_id, DataObjects.TaskType.Originated, Activity);
        }

        private string GetEmptyMessage()
        {
            string text = null;
            // count is the number of users in the ACCEPTED state, and the UserInfo totals show
            // whether the user has any task history.
            int count = DataObjects.GetUsers(new string[] { "ACCEPTED" }, Activity).Count;
            UserInfo info = DataObjects.GetUserInfo(user_id, Activity);

            // Example: with no accepted users and zero completed and sent totals, the first
            // message is chosen. With 3 accepted users and zero totals, the second is chosen. With
            // any non-zero total, the third is chosen whatever the count.
            if (type == TaskListType.Received)
            {
                if (count == 0 && info.completed_total == 0 && info.send_total == 0)
                {
                    text = GetString(Resource.String.You_have_not_been_assigned_yet);
                }
                else if(count > 0 && info.completed_total == 0 && info.send_total == 0)
                {
                    text = GetString(Resource.String.You_have_not_been_assigned_yet_assign);
                }
                else
                {
                    text = GetString(Resource.String.no_new_tasks);
                }
            }
            else if(type == TaskListType.Sent)
            {
                if (count == 0 && info.completed_total == 0 && info.send_total == 0)
                {
                    text = GetString(Resource.String.You_have_not_sent_any_task_yet);
                }
                else if (count > 0 && info.completed_total == 0 && info.send_total == 0)
                {
                    text = GetString(Resource.String.all_tasks_not_sent);
                }
                else 
                {
                    text = GetString(Resource.String.all_tasks_sent);
                }
            }

            return text;
        }

		public override void OnDetach()
		{
			// Cleared so that RebindTasks stops notifying an activity that has gone.
			listener = null;

			base.OnDetach();
		}

        public void RebindTasks()
        {
			// The host is told only after the list holds the new data.
			ReloadTasks(-1,true);
            if(listener != null)
                listener.OnTaskListReload();
        }

        private void ReSyncTasks()
        {
            // Example: a last resync 120 seconds ago gives 120 < 300, so this returns without
            // syncing.
            if ((DateTime.Now - ((MainActivity)Activity).LastResync).TotalSeconds < SecondsToResync)
                return;

            ((MainActivity)Activity).LastResync = DateTime.Now;
            // The timestamp is stored before the thread starts, so another call inside the window
            // returns early even while this sync is still running.
            bg_thread = new Thread(() =>
            {
                try
                {
                    ExternalData.SynchronizeWithServer(Activity, Activity);

                    // The fragment may have been detached while the sync ran, leaving Activity
                    // null; then nothing is rebound.
                    if (Activity != null)
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            try
                            {
                                RebindTasks();
                            }
                            catch (System.Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                                Console.WriteLine(ex.StackTrace);
                            }

                            FinalizeBgThread();
                        });

                    }
                }
                catch (System.Exception ex)
                {
                    // An exception from the sync lands here, so no rebind follows it.
                    ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                }
            });
            bg_thread.Start();
        }

        public void ReloadTasks(int index = -1, bool refresh_all = true)
        {
            // A detached fragment has no Activity to read data or build adapters with.
            if (Activity == null)
                return;

            LoadData();

            ListView reallv = (ListView)lvTaskList.RefreshableView;

			// The adapter is replaced only when the kind it needs changes; otherwise the existing
			// task adapter is refilled below. A null adapter also counts as needing replacement.
			if (data.Count > 0)
			{
				if (reallv.Adapter == null || ((HeaderViewListAdapter)reallv.Adapter).WrappedAdapter is TasksEmptyBaseAdapter)
				{
					reallv.Adapter = new TasksBaseAdapter(Activity, type == TaskListType.Sent);
				}
			}
			else if (data.Count == 0)
			{
				if (reallv.Adapter == null || ((HeaderViewListAdapter)reallv.Adapter).WrappedAdapter is TasksBaseAdapter)
				{
					reallv.Adapter = new TasksEmptyBaseAdapter(Activity, GetEmptyMessage());
				}
			}

            // as yields null for the empty-state adapter, so only a task adapter is refilled; a
            // freshly created one receives its data here too.
            TasksBaseAdapter ad = ((HeaderViewListAdapter)reallv.Adapter).WrappedAdapter as TasksBaseAdapter;

            if (ad != null)
            {
                // The order is: drop cached collages, load the new list, then notify so the
                // visible rows redraw from it.
                ad.ClearTaskCollageCache();
                ad.InitData(data);
                ad.NotifyDataSetChanged();
            }
        }

		//REFRESH V LISTE
		public void OnRefresh(PullToRefreshBase refreshView)
        {
            RefreshOnPull(lvTaskList);
        }

        private void RefreshOnPull(PullToRefreshListView listView)
        {
            ((MainActivity)Activity).LastResync = DateTime.Now;
            // Resets the shared timestamp, so an automatic resync within the next 300 seconds is
            // skipped.
            bg_thread = new Thread(() =>
            {
                try
                {
                    // If another sync is already running, this thread polls every 100 ms until it
                    // ends instead of starting a second sync.
                    if (!ExternalData.SyncInProgress)
                    {
                        ExternalData.SynchronizeWithServer(Activity, Activity);
                    }
                    else
                    {
                        while (ExternalData.SyncInProgress)
                        {
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                }

                // Unlike ReSyncTasks, the rebind runs even after a failed sync, so the list
                // reloads local data and the refresh state is closed.
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        try
                        {
                            RebindTasks();
                        }
                        catch (System.Exception ex)
                        {
                            ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                        }

                        // Tells the pull-to-refresh view that the refresh has finished.
                        listView.OnRefreshComplete();
                        FinalizeBgThread();
                    });

                }
            });
            bg_thread.Start();
        }
        //END REFRESH V LISTE
        #region ActionBar tabs

		public void SelectTab(int tab)
		{

		}

		#endregion ActionBar tabs

		/// <summary>
		/// Must be set before OnCreate, since LoadData, the header and the empty message all read
		/// it.
		/// </summary>
		public TaskListType Type
		{
			get { return type; }
            set { type = value; }
		}

		#region Action bar arrows

		public void ShowButtons()
		{

		}

		public void HideButtons()
		{

		}

		#endregion Action bar arrows

		private void FinalizeBgThread()
		{
			// The null check lets both sync paths call this. It releases the Java thread wrapper
			// and clears the field for the next sync.
			if (bg_thread != null)
			{
				bg_thread.Dispose();
				bg_thread = null;
			}
		}
	}
}

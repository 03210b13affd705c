/*
 * Shows a pull-to-refresh, paged list of public tasks, restoring them from saved state or fetching
 * them on a background thread. The fragment owns the list, the loading panel and a progress
 * footer, while the adapter holds the tasks and the originators' profile pictures. When the list
 * is scrolled to the end of a full page, the scroll listener calls LoadNextData; the adapter
 * fetches the next page after its last task and calls OnNextDataLoaded on the UI thread. Pulling
 * to refresh fetches the first page again and replaces the adapter. Tapping a task hands it to the
 * hosting activity's listener.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text.Format;
using Newtonsoft.Json;
using Java.Net;
using Android.Preferences;
using System.Linq;
using Android.Util;
using System.Threading;
using Android.App;
using Android.Graphics.Drawables;
using Android.Provider;
using Java.Lang;
using Android.Support.V4.App;
using Com.Dranerel.Pulltorefresh.Library;

namespace cz.evvilia.Evvilia
{
    public class PublicTaskListFragment : Android.Support.V4.App.Fragment, PullToRefreshBase.IOnRefreshListener
    {
        /// <summary>
        /// Server id of the stored current user, read once in OnCreate and sent with every
        /// first-page fetch.
        /// </summary>
        long user_id;
        Java.Lang.Thread bg_thread;
        View view;
        IPublicTaskListFragmentListener listener;
        PullToRefreshListView lvTaskList;
        Typeface tf_header;
        LinearLayout llLoading;
        ImageView ivLoadingAnim;
        /// <summary>
        /// Tasks of the first page. Null means nothing is loaded yet, so OnViewCreated starts a
        /// fetch. LoadData overwrites this field from a background thread.
        /// </summary>
        List<Task> data;
        /// <summary>
        /// Set while a next page is being fetched, so repeated scroll events start only one
        /// request. OnNextDataLoaded clears it.
        /// </summary>
        bool isLoading;
        /// <summary>
        /// List footer holding a small spinner; it is visible only while a next page loads.
        /// </summary>
        LinearLayout footer;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            tf_header = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
            // The stored current-user id is looked up locally to get the user's server id, which
            // the fetches send.
            user_id = DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", Activity), Activity).server_id.Value;

            // Tasks saved by OnSaveInstanceState come back as one JSON string each, and restoring
            // them skips the network fetch.
            if (savedInstanceState != null && savedInstanceState.ContainsKey("tasks"))
            {
                data = new List<Task>();
                string[] savedTasks = savedInstanceState.GetStringArray("tasks");
                for (var i = 0; i < savedTasks.Length; i++)
                {
                    data.Add(JsonConvert.DeserializeObject<Task>(savedTasks[i]));
                }
            }
            else
            {
                data = null;
            }

            // The footer is built once per fragment, starts hidden, and is added to the list in
            // OnCreateView.
            footer = new LinearLayout(Activity);
            var progressbar = new ProgressBar(Activity, null, Android.Resource.Attribute.ProgressBarStyleSmall);
            progressbar.Indeterminate = true;
            var lp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            lp.Gravity = GravityFlags.Center;
            var margin = Utils.ConvertToPixelFromDp(5, Activity.Resources);
            lp.SetMargins(0, margin, 0, margin);
            footer.AddView(progressbar, lp);
            footer.Visibility = ViewStates.Gone;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.FragmentPublicTaskList, container, false);

            lvTaskList = view.FindViewById<PullToRefreshListView>(Resource.Id.lvTaskList);
            llLoading = view.FindViewById<LinearLayout>(Resource.Id.llLoading);
            // The inner ListView is styled here; the pull-to-refresh wrapper itself only gets a
            // transparent background.
            ListView list = (ListView)lvTaskList.RefreshableView;
            list.Divider = null;
            list.DividerHeight = 0;

            lvTaskList.SetBackgroundColor(Color.Transparent);
            list.SetSelector(Resource.Drawable.transparent_bg_list);
            list.CacheColorHint = Color.Transparent;
            list.PersistentDrawingCache = PersistentDrawingCaches.ScrollingCache;
            list.ScrollingCacheEnabled = false;

            var header = (TextView)inflater.Inflate(Resource.Layout.PublicTaskListHeader, null);
            header.SetTypeface(tf_header, TypefaceStyle.Bold);
            header.PaintFlags = header.PaintFlags | PaintFlags.SubpixelText;
            header.Text = GetString(Resource.String.publicTasks).ToUpper();
            // Adding a header and a footer as non-selectable views wraps the adapter in a
            // HeaderViewListAdapter. The click and paging code unwraps it to reach the task
            // adapter.
            list.AddHeaderView(header, null, false);
            list.AddFooterView(footer, null, false);

            list.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
            {
                // When there are no tasks or no connection, the wrapped adapter is a
                // TasksEmptyBaseAdapter, and a tap on its row is ignored.
                if (((HeaderViewListAdapter)((ListView)sender).Adapter).WrappedAdapter is PublicTasksBaseAdapter)
                {
                    PublicTasksBaseAdapter adapter = (PublicTasksBaseAdapter)((HeaderViewListAdapter)((ListView)sender).Adapter).WrappedAdapter;
                    ((ListView)sender).Enabled = false;
                    // The position counts the rows ahead of the tasks; the offset of two turns the
                    // first task row into index 0.
                    Task selectedTask = adapter.GetTask(e.Position-2);
                    listener.OnPublicTaskClicked(selectedTask);
                }
            };

            // The scroll listener triggers paging through LoadNextData.
            list.SetOnScrollListener(new PublicTaskListOnScrollListener(this));

            // Restored tasks are shown at once. Otherwise the loading panel takes the list's place
            // until LoadData finishes.
            if (data != null)
            {
                PublicTasksBaseAdapter adapter = new PublicTasksBaseAdapter(this, Activity);
                adapter.InitData(data);
                list.Adapter = adapter;
            }
            else
            {
                lvTaskList.Visibility = ViewStates.Gone;
                llLoading.Visibility = ViewStates.Visible;
                ivLoadingAnim = (ImageView)view.FindViewById(Resource.Id.ivLoadingAnim);
                // The loading animation is attached and started 300 ms later, from a posted
                // handler callback rather than during view creation.
                new Handler().PostDelayed(delegate()
                    {
                        ivLoadingAnim.SetBackgroundResource(Resource.Drawable.loading_anim);
                        AnimationDrawable loadingAnimation = (AnimationDrawable)ivLoadingAnim.Background;
                        loadingAnimation.Start();
                    }
                    , 300);
            }
            // Pull gestures call OnRefresh on this fragment.
            lvTaskList.SetOnRefreshListener(this);
            ((MainActivity)Activity).SetMenuButton();

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // A fetch starts only when nothing was restored, which matches the loading panel shown
            // in OnCreateView.
            if (data == null)
            {
                LoadData();
            }
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // The listener is taken only when the activity implements the interface.
            IPublicTaskListFragmentListener listener = activity as IPublicTaskListFragmentListener;
            if (listener != null)
                this.listener = listener;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            if (data != null)
            {
                // Each task is stored as a JSON string, the form OnCreate deserializes under the
                // same key. Pages added by scrolling are included, because the adapter appends
                // them to this same list object.
                string[] saveData = new string[data.Count];
                for (int i = 0; i < data.Count; i++)
                {
                    saveData[i] = JsonConvert.SerializeObject(data[i]);
                }
                outState.PutStringArray("tasks", saveData);
            }
            base.OnSaveInstanceState(outState);
        }

        public void LoadData()
        {
            // The fetch runs on a Java thread. The data field is written there and read again on
            // the UI thread below. The current time is passed where LoadNewData passes the last
            // task's updated value.
            bg_thread = new Java.Lang.Thread(new Runnable(() =>
                {
                    try
                    {
                        data = ExternalData.GetPublicTasks(user_id, Activity, DateTime.Now.ConvertToString());
                    }
                    catch (UnauthorizedException)
                    {
                        // refresh token
                        User user = null;
                        string token = null;
                        try
                        {
                            // Authenticate returns the new token and also outputs the user; both
                            // must be set for the retry below. Another unauthorized reply, or any
                            // other error, leaves them null, and other errors are also logged.
                            token = ExternalData.Authenticate(DataStorage.GetString("FBAccessToken", Activity), out user);
                        }
                        catch (UnauthorizedException)
                        {
                            // login again
                        }
                        catch (System.Exception ex)
                        {
                            ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
                        }
                        // On success the new token is kept in memory and in storage under
                        // AccessToken, and the first page is fetched once more.
                        if (token != null && user != null)
                        {
                            // refreshed token, try again
                            ExternalData.AuthToken = token;
                            DataStorage.PutString("AccessToken", token, Activity);
                            data = ExternalData.GetPublicTasks(user_id, Activity, DateTime.Now.ConvertToString());
                        }
                        else
                        {
                            // goto login
                            if (Activity != null)
                            {
                                // The Unauthorized extra tells the login screen why it was opened.
                                // Finishing MainActivity takes it off the back stack.
                                var intent = new Intent(Activity, typeof(LoginActivity));
                                intent.PutExtra("Unauthorized", true);
                                Activity.StartActivity(intent);
                                if (Activity is MainActivity)
                                {
                                    Activity.Finish();
                                }
                            }
                        }
                    }
                    // After the login redirect, or when the screen was left meanwhile, Activity is
                    // null here and there is nothing to show.
                    var activity = Activity;
                    if (activity == null)
                    {
                        return;
                    }
                    // All view changes happen on the UI thread, where the list also reads its
                    // adapter.
                    activity.RunOnUiThread(delegate()
                        {
                            ListView list = (ListView)lvTaskList.RefreshableView;
                            // A null result shows the no-connection message and an empty one shows
                            // the no-public-tasks message. In every case the list gets a new
                            // adapter, which drops any pages loaded before.
                            if (data == null)
                            {
                                list.Adapter = new TasksEmptyBaseAdapter(Activity, GetNoConnectionMessage());
                            }
                            else if (data.Count > 0)
                            {
                                PublicTasksBaseAdapter adapter = new PublicTasksBaseAdapter(this, Activity);
                                adapter.InitData(data);
                                list.Adapter = adapter;
                            }
                            else if (data.Count == 0)
                            {
                                list.Adapter = new TasksEmptyBaseAdapter(Activity, GetEmptyMessage());
                            }
                            // The loading panel is hidden and the pull indicator is reset, both
                            // after the first load and after a pull refresh.
                            llLoading.Visibility = ViewStates.Gone;
                            lvTaskList.Visibility = ViewStates.Visible;
                            lvTaskList.OnRefreshComplete();
                        });
                }));
            bg_thread.Start();
        }

        public void RemoveAcceptedTask(Task task)
        {
            ListView list = (ListView)lvTaskList.RefreshableView;
            // This acts only while the task adapter is shown; with the empty-message adapter there
            // is nothing to remove.
            if (list.Adapter is HeaderViewListAdapter &&
                ((HeaderViewListAdapter)list.Adapter).WrappedAdapter is PublicTasksBaseAdapter)
            {
                ((PublicTasksBaseAdapter)((HeaderViewListAdapter)list.Adapter).WrappedAdapter).RemoveTask(task);
            }
        }

        string GetEmptyMessage()
        {
            return GetString(Resource.String.NoPublicTasks);
        }

        string GetNoConnectionMessage()
        {
            return GetString(Resource.String.NoConnection);
        }

        public override void OnDetach()
        {
            listener = null;
            base.OnDetach();
        }

        public void OnRefresh(PullToRefreshBase refreshView)
        {
            RefreshOnPull(lvTaskList);
        }

        /// <summary>
        /// A refresh hides the footer and fetches the first page again. The new adapter that
        /// LoadData creates starts its own paging state.
        /// </summary>
        private void RefreshOnPull(PullToRefreshListView listView)
        {
            footer.Visibility = ViewStates.Gone;
            LoadData();
        }

        public void LoadNextData()
        {
            // Only one next page is fetched at a time, and the footer stays visible until
            // OnNextDataLoaded runs.
            if (isLoading)
            {
                return;
            }
            footer.Visibility = ViewStates.Visible;
            isLoading = true;
            ListView list = (ListView)lvTaskList.RefreshableView;
            if (list.Adapter is HeaderViewListAdapter && 
                ((HeaderViewListAdapter)list.Adapter).WrappedAdapter is PublicTasksBaseAdapter)
            {
                ((PublicTasksBaseAdapter)((HeaderViewListAdapter)list.Adapter).WrappedAdapter).LoadNewData();
            }
        }

        /// <summary>
        /// The adapter calls this on the UI thread when a page arrives, when the fetch fails, or
        /// when there is no page left. It lets paging start again.
        /// </summary>
        public void OnNextDataLoaded()
        {
            isLoading = false;
            footer.Visibility = ViewStates.Gone;
        }

        public interface IPublicTaskListFragmentListener
        {
            void OnPublicTaskClicked(Task task);
        }
    }

    /// <summary>
    /// Asks the fragment for the next page when the last row is on screen and the row count sits on
    /// a page boundary.
    /// </summary>
    public class PublicTaskListOnScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
    {
        PublicTaskListFragment fragment;

        public PublicTaskListOnScrollListener(PublicTaskListFragment fragment)
        {
            this.fragment = fragment;
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            // Four is subtracted from the row count before testing for a multiple of MAX_ROWS. If
            // MAX_ROWS were 20, totals of 24 and 44 would pass but 31 would not, so a short last
            // page stops further requests. A total of exactly 4 also passes.
            if (totalItemCount > 0 && (totalItemCount - 4) % ExternalData.MAX_ROWS == 0)
            {
                // Example: with 18 as the first visible row and 6 rows visible, the sum is 24,
                // which reaches a total of 24, so the last row is showing. This repeats on every
                // scroll event, and isLoading keeps it to one request.
                var lastInScreen = visibleItemCount + firstVisibleItem;
                if (lastInScreen >= totalItemCount)
                {
                    // load new data
                    fragment.LoadNextData();
                }
            }
        }

        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
            
        }
    }

    /// <summary>
    /// Holds the task list shown by the fragment and the originators' profile pictures. Pictures
    /// are found in memory, then in stored files, or are downloaded on background threads, and each
    /// download redraws the list.
    /// </summary>
    public class PublicTasksBaseAdapter : BaseAdapter
    {
        List<Task> tasks;
        /// <summary>
        /// Decoded pictures of originators who are among the stored users, keyed by the
        /// originator's server id.
        /// </summary>
        private Dictionary <long, Bitmap> profile_pics = new Dictionary<long, Bitmap>();
        /// <summary>
        /// Raw picture bytes of other originators, keyed by Facebook id and decoded again each time
        /// a row is bound. Background threads write to it.
        /// </summary>
        private Dictionary <string, byte[]> profile_pics_nofriends = new Dictionary<string, byte[]>();
        private Dictionary <long, byte[]> cache = new Dictionary<long, byte[]>();
        LayoutInflater mInflater;
        Android.Graphics.Color COLOR_NORM;
        Android.Graphics.Color COLOR_COMPLETED;
        Typeface tf_text;
        Android.App.Activity activity;
        Android.Content.Res.Resources resources;
        PublicTaskListFragment fragment;
        List<User> users;
        /// <summary>
        /// Server ids of the stored users. An originator found here is looked up in profile_pics;
        /// otherwise it is looked up by Facebook id.
        /// </summary>
        List<long> user_server_ids;
        /// <summary>
        /// The stored current user, whose server id is sent with next-page requests; FirstOrDefault
        /// leaves it null if no user matches the stored id.
        /// </summary>
        User current;
        /// <summary>
        /// Set once a page comes back shorter than MAX_ROWS. From then on, LoadNewData only reports
        /// completion.
        /// </summary>
        bool endOfListReached = false;
        /// <summary>
        /// True while DownloadFacebookPics drains the queue. Later pages then add ids to the queue
        /// for the running loop instead of starting another loop.
        /// </summary>
        bool isDownloading = false;
        /// <summary>
        /// Queue of Facebook ids whose pictures are neither in memory nor in storage; the loader
        /// threads share it.
        /// </summary>
        List<string> fb_ids_to_download = new List<string>();
        Drawable nophoto;

        public PublicTasksBaseAdapter(PublicTaskListFragment fragment, Android.App.Activity activity)
        {
            COLOR_NORM = activity.Resources.GetColor(Resource.Color.text_black);
            COLOR_COMPLETED = activity.Resources.GetColor(Resource.Color.pink);
            resources = activity.Resources;
            this.activity = activity;
            this.fragment = fragment;
            mInflater = LayoutInflater.From(activity);
            nophoto = activity.Resources.GetDrawable(Resource.Drawable.ic_img_nophoto);
            tf_text = Typeface.CreateFromAsset(activity.Assets, "Fonts/OpenSans-Light.ttf");

            tasks = new List<Task>();
            users = DataObjects.GetUsers(activity);
            user_server_ids = users.Select(u => u.server_id.Value).ToList();
            current = users.Where(u => u.id == DataStorage.GetLong("CurrentUserId", activity)).FirstOrDefault();
        }

        public override int Count
        {
            get
            {
                return tasks.Count;
            }
        }

        public void InitData(List<Task> data)
        {
            // The adapter keeps the caller's list object itself, so pages it appends later also
            // show up in the fragment's data.
            tasks = data;
            // The thread reads a copy, since pages loaded later join the list itself.
            var first_page = new List<Task>(data);
            new Java.Lang.Thread(new Runnable(() =>
                {
                    foreach (Task task in first_page)
                    {
                        // An originator is skipped when its picture is already decoded, when it is
                        // a stored user (GetView handles those), when its bytes are already
                        // cached, or when its id is already queued.
                        if (!profile_pics.ContainsKey(task.originator) &&
                            !user_server_ids.Contains(task.originator) &&
                            !profile_pics_nofriends.ContainsKey(task.originator_facebookid) &&
                            !fb_ids_to_download.Contains(task.originator_facebookid))
                        {
                            // load from file
                            byte[] pic = DataStorage.LoadFile(task.originator_facebookid + ".jpg", activity, true);
                            // A picture found in storage is cached in memory; otherwise the id is
                            // queued for download.
                            if (pic != null && !profile_pics_nofriends.ContainsKey(task.originator_facebookid))
                            {
                                profile_pics_nofriends.Add(task.originator_facebookid, pic);
                            }
                            else if (!fb_ids_to_download.Contains(task.originator_facebookid))
                            {
                                fb_ids_to_download.Add(task.originator_facebookid);
                            }
                        }
                    }
                    // The download loop runs on this same background thread, after the whole first
                    // page has been checked.
                    if (!isDownloading)
                    {
                        DownloadFacebookPics();
                    }
                })).Start();
        }

        public void LoadNewData()
        {
            // With no page to load, the fragment is told at once, so the footer goes away and
            // paging is not blocked.
            if (endOfListReached)
            {
                fragment.OnNextDataLoaded();
                return;
            }
            // The last task's updated value is the cursor for the next page. With no tasks there
            // is nothing to page from, so the fragment is told at once.
            var lastTask = tasks.LastOrDefault();
            if (lastTask != null)
            {
                // The cursor is read on the UI thread before the worker starts, so the worker
                // itself never reads the task list.
                string updatedBefore = lastTask.updated;
                new Java.Lang.Thread(new Runnable(() =>
                    {
                        List<Task> moreTasks = ExternalData.GetPublicTasks(current.server_id.Value, activity, updatedBefore);
                        if (moreTasks != null)
                        {
                            // A short page marks the end: for example, 7 tasks with a MAX_ROWS of
                            // 20 sets the flag, and those 7 tasks are still added.
                            if (moreTasks.Count < ExternalData.MAX_ROWS)
                            {
                                endOfListReached = true;
                            }
                            foreach (Task task in moreTasks)
                            {
                                // Originators with no decoded picture and no cached bytes are
                                // looked up in storage first and queued for download if not found.
                                if (!profile_pics.ContainsKey(task.originator) &&
                                    !profile_pics_nofriends.ContainsKey(task.originator_facebookid))
                                {
                                    // load from file
                                    byte[] pic = DataStorage.LoadFile(task.originator_facebookid + ".jpg", activity, true);
                                    if (pic != null)
                                    {
                                        profile_pics_nofriends.Add(task.originator_facebookid, pic);
                                    }
                                    else
                                    {
                                        fb_ids_to_download.Add(task.originator_facebookid);
                                    }
                                }
                            }
                            if (!isDownloading)
                            {
                                DownloadFacebookPics();
                            }
                            // The page joins the list on the UI thread, where the list reads it.
                            activity.RunOnUiThread(delegate()
                                {
                                    tasks.AddRange(moreTasks);
                                    NotifyDataSetChanged();
                                    fragment.OnNextDataLoaded();
                                });
                        }
                        else
                        {
                            // A failed fetch still lets paging start again. endOfListReached stays
                            // unset, so a later scroll tries again.
                            activity.RunOnUiThread(delegate()
                                {
                                    fragment.OnNextDataLoaded();
                                });
                        }
                    })).Start();
            }
            else
            {
                fragment.OnNextDataLoaded();
            }
        }

        /// <summary>
        /// Runs on the calling background thread and takes ids from the head of the queue until it
        /// is empty, including ids added while it runs.
        /// </summary>
        void DownloadFacebookPics()
        {
            isDownloading = true;
            while (fb_ids_to_download.Count > 0)
            {
                string fb_id = fb_ids_to_download[0];
                // Each id is removed after one attempt, whether or not the download worked, so a
                // failure is not retried within this loop.
                byte[] pic = Utils.DownloadFile(Utils.GetFBProfilePictureUrl(fb_id));
                if (pic != null && !profile_pics_nofriends.ContainsKey(fb_id))
                {
                    profile_pics_nofriends.Add(fb_id, pic);
                }
                if (pic != null && activity != null)
                {
                    // Downloaded bytes are written to storage, where InitData and LoadNewData look
                    // first the next time.
                    DataStorage.StoreFile(fb_id + ".jpg", pic, activity);
                }
                fb_ids_to_download.Remove(fb_id);
                // Every finished attempt triggers a redraw, so rows with that originator can pick
                // up the picture.
                activity.RunOnUiThread(delegate()
                    {
                        NotifyDataSetChanged();
                    });
                
            }
            isDownloading = false;
        }

        public void RemoveTask(Task task)
        {
            // Matches by server id and removes only the first match. Nothing happens when the task
            // is not in the list.
            Task toRemove = tasks.Where(t => t.server_id.Value == task.server_id.Value).FirstOrDefault();
            if (toRemove != null)
            {
                tasks.Remove(toRemove);
                NotifyDataSetChanged();
            }
        }

        public int GetCount()
        {
            return tasks.Count;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Callers reach tasks through GetTask instead.
            return null;
        }

        public Task GetTask(int position)
        {
            // A position of -1 gives null; any other position must be a valid index into tasks.
            if (position != -1)
                return tasks[position];
            return null;
        }

        public void RemoveItem(int position)
        {
            tasks.RemoveAt(position);
        }

        public override long GetItemId(int position)
        {
            // The row position serves as the item id.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder holder;
            // A new row is inflated once and its child views are kept in a ViewHolder stored in
            // the row's Tag, so recycled rows skip the lookups.
            if (convertView == null)
            {
                holder = new ViewHolder();
                convertView = mInflater.Inflate(Resource.Layout.TaskListViewItem, parent, false);
                
                holder.llCell = (LinearLayout)convertView.FindViewById(Resource.Id.llCell);
                holder.tvTitle = (EllipsizingTextView)convertView.FindViewById(Resource.Id.tvTitle);
                holder.tvTime = (TextView)convertView.FindViewById(Resource.Id.tvTime);
                holder.tvExp = (TextView)convertView.FindViewById(Resource.Id.tvExp);
                holder.ivSync = (ImageView)convertView.FindViewById(Resource.Id.ivSync);
                holder.ivUser = (ImageView)convertView.FindViewById(Resource.Id.ivUser);

                holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
                holder.tvTime.SetTypeface(tf_text, TypefaceStyle.Bold);
                holder.tvExp.SetTypeface(tf_text, TypefaceStyle.Bold);

                holder.tvTitle.PaintFlags = holder.tvTitle.PaintFlags | PaintFlags.SubpixelText;
                holder.tvTime.PaintFlags = holder.tvTime.PaintFlags | PaintFlags.SubpixelText;
                holder.tvExp.PaintFlags = holder.tvExp.PaintFlags | PaintFlags.SubpixelText;

                convertView.Tag = holder;
            }
            else
            {
                holder = (ViewHolder)convertView.Tag;
            }

            Task task = tasks[position];
            // A picture not yet in memory is loaded from storage: for stored users it is decoded
            // into profile_pics, for others the bytes go into profile_pics_nofriends. A missing
            // file leaves the row on the placeholder until a download finishes and redraws it.
            if (!profile_pics.ContainsKey(task.originator))
            {
                if (user_server_ids.Contains(task.originator))
                {
                    byte[] pic = DataStorage.LoadFile(task.originator_facebookid + ".jpg", activity, false);
                    if (pic != null && !profile_pics.ContainsKey(task.originator))
                    {
                        profile_pics.Add(task.originator, BitmapFactory.DecodeByteArray(pic, 0, pic.Length, Utils.GetBitmapFactoryOptions()));
                    }
                }
                else if (!profile_pics_nofriends.ContainsKey(task.originator_facebookid))
                {
                    byte[] pic = DataStorage.LoadFile(task.originator_facebookid + ".jpg", activity, false);
                    if (pic != null && !profile_pics_nofriends.ContainsKey(task.originator_facebookid))
                    {
                        profile_pics_nofriends.Add(task.originator_facebookid, pic);
                    }
                }
            }
            // Lookup order is the decoded bitmap of a stored user, then cached bytes decoded now,
            // then the no-photo drawable.
            if (profile_pics.ContainsKey(task.originator))
            {
                holder.ivUser.SetImageBitmap(profile_pics[task.originator]);
            }
            else if (profile_pics_nofriends.ContainsKey(task.originator_facebookid) &&
                profile_pics_nofriends[task.originator_facebookid] != null)
            {
                holder.ivUser.SetImageBitmap(BitmapFactory.DecodeByteArray(
                    profile_pics_nofriends[task.originator_facebookid],
                    0,
                    profile_pics_nofriends[task.originator_facebookid].Length));
            }
            else
            {
                holder.ivUser.SetImageDrawable(nophoto);
            }

            holder.tvTitle.Text = Utils.GetTitleFromBody(task.body, false);
            // This must follow setting Text. EllipsizingTextView sees text it did not show itself,
            // takes it as the full text and keeps only the first line, adding "..." when more
            // lines follow. For example, "Buy milk\nand bread" becomes "Buy milk...".
            holder.tvTitle.SetMaxLines(1);
            holder.tvTime.Text = Utils.GetRemainingTimeText(
                task.deadline != null ? task.deadline.ConvertToDateTime() : default(DateTime?),
                task.startdate != null ? task.startdate.ConvertToDateTime() : default(DateTime?),
                resources).ToUpper();

            // An experience of -1 hides the bonus label. Any other value is shown followed by the
            // bonus text.
            if (task.experience != -1)
            {
                holder.tvExp.Text = task.experience.ToString() + " " + resources.GetString(Resource.String.bonus_xpers);
                holder.tvExp.Visibility = ViewStates.Visible;
            }
            else
            {
                holder.tvExp.Visibility = ViewStates.Gone;
            }
            
            // Dirty tasks get a bold title. The typeface is set in both branches because rows are
            // recycled.
            if (task.dirty)
            {
                holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Bold);
            }
            else
            {
                holder.tvTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
            }
            holder.tvTitle.SetTextColor(COLOR_NORM);
            holder.tvExp.SetTextColor(COLOR_COMPLETED);
            holder.tvTime.SetTextColor(activity.Resources.GetColor(Resource.Color.gray));
            
            // The sync icon shows for tasks without a server id or with an experience of -1.
            if (task.server_id == null || task.experience == -1)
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

        /// <summary>
        /// Child views of one row, kept in the row's Tag. It derives from Java.Lang.Object because
        /// Tag holds Java objects.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public LinearLayout llCell;
            public EllipsizingTextView tvTitle;
            public TextView tvTime;
            public ImageView ivSync;
            public ImageView ivUser;
            public TextView tvExp;
        }
    }
}

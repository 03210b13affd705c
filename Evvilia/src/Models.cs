/*
 * Plain data models for users, tasks, comments, notifications and related records live here,
 * alongside Android list adapters, a wheel-based date picker and the background push handling.
 * UsersListBaseAdapter shows a selectable list of users under three fixed rows and reports the
 * chosen ids. DateTimePickerDialog keeps a day, hour and five-minute wheel in step with a date
 * held inside a min–max range. Push broadcasts reach GCMMessageReceiver, which copies their extras
 * into an intent for DataStoreService. That service either syncs with the server and posts a
 * notification, or registers the device id, retrying on a one-minute timer when offline or
 * failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
	public class User : IComparable
	{
		public User () { }

		public long id { get; set; }
		public long? server_id { get; set; }
		public string facebookid { get; set; }
		public string firstname { get; set; }
		public string lastname { get; set; }
		public string email { get; set; }
		public string status { get; set; }
		public bool requester { get; set; }
		public string updated_user { get; set; }
		public string updated_friendship { get; set; }
		public long experience { get; set; }
		public int level { get; set; }
		public long prev { get; set; }
		public long next { get; set; }

		public int CompareTo(object obj)
		{
			User other = (User)obj;
			// Orders by the joined "firstname lastname" with culture-sensitive string comparison.
			// A null name joins as empty. Passing a non-User throws InvalidCastException, and
			// passing null throws NullReferenceException when other is read.
			return (firstname+" "+lastname).CompareTo(other.firstname + " " + other.lastname);
		}
	}

	public class Task
	{
		/// <summary>
		/// The lists start empty instead of null, so callers can add to them without a null check.
		/// experience starts at -1, which sets a new task apart from any real count of zero or
		/// more.
		/// </summary>
		public Task()
		{
			receiver = new List<long>();
			receivers = new List<Receiver>();
			cancelled = false;
			experience = -1;
		}

		public long id { get; set; }
		public long? server_id { get; set; }
		public long originator { get; set; }
		public long originator_server_id { get; set; }
		public string originator_firstname { get; set; }
		public string originator_lastname { get; set; }
		public int? originator_level { get; set; }
		public string originator_facebookid { get; set; }
		public List<long> receiver { get; set; }
		public List<Receiver> receivers { get; set; }
		public string created { get; set; }
		public string status { get; set; }
		public string body { get; set; }
		public string startdate { get; set; }
		public string deadline { get; set; }
		public double? latitude { get; set; }
		public double? longitude { get; set; }
		public string location { get; set; }
		public string finalized { get; set; }
		public string updated { get; set; }
		public bool modified { get; set; }
		public string deviceid { get; set; }
		public string devicetype { get; set; }
		public bool dirty { get; set; }
		public bool cancelled { get; set; }
		public long experience { get; set; }
		public string alarm { get; set; }
		public bool publictask { get; set; }
	}

	public class Friend
	{
		public Friend() { }
		public long id { get; set; }
		public string name { get; set; }
	}

	public class Device
	{
		public Device() { }

		public long id { get; set; }
		public long owner { get; set; }
		public string deviceid { get; set; }
		public string devicetype { get; set; }
	}

	public class Comment
	{
		public Comment() { }

		public long id { get; set; }
		public long? server_id { get; set; }
		public long task { get; set; }
		public long author { get; set; }
		public string created { get; set; }
		public string body { get; set; }
		public string firstname { get; set; }
		public string lastname { get; set; }
		public string facebookid { get; set; }
	}

	public class Notification
	{
		public Notification() { }

		public long id { get; set; }
		public long? originator{ get; set; }
		public string originator_name { get; set; }
		public string eventtype { get; set; }
		public string entitytype { get; set; }
		public long? entityid { get; set; }
		public string created { get; set; }
		public bool isnew { get; set; }
		public string originatorfacebookid { get; set; }
	}

	public class Receiver
	{
		public Receiver() { }

		public long id { get; set; }
		public string status { get; set; }
		public string updated { get; set; }
		public bool dirty { get; set; }
		public string alarm { get; set; }
	}

	public class UserInfo 
	{
		public UserInfo() { }

		public int completed {get; set; }
		public int rejected {get; set; }
		public int completed_total {get; set; }
		public int send {get; set; }
		public int send_total {get; set; }
	}

	public class FlinqboardUser
	{
		public FlinqboardUser() { }

		public long id { get; set; }
		public string facebookid { get; set; }
		public string firstname { get; set; }
		public string lastname { get; set; }
		public int count { get; set; }
		public int level { get; set; }
	}

	public class ReceiverInfo
	{
		public ReceiverInfo() { }

		public long id { get; set; }
		public string facebookid { get; set; }
		public string firstname { get; set; }
		public string lastname { get; set; }
		public string status { get; set; }
		public long experience { get; set; }
		public int level { get; set; }
		public long prev { get; set; }
		public long next { get; set; }
	}

	public class LogMessage
	{
		public LogMessage() { }

		public string level { get; set; }
		public string message { get; set; }
	}

	public class Location 
	{
		public Location() {}

		public string location { get; set; }
		public double? latitude { get; set; }
		public double? longitude { get; set; }
		public string reference { get; set; }
	}

	/// <summary>
	/// Rows are, in order: id 0 ("all"), id -1 ("all friends"), the current user shown as "me",
	/// then the given users sorted by name. Selection is tracked by user id, not by row, so it
	/// survives filtering.
	/// </summary>
	public class UsersListBaseAdapter : BaseAdapter
	{
		private class ViewHolder : Java.Lang.Object
		{
			public TextView tvName;
			public ImageView ivPicture;
			public ImageView ivStatus;
		}

		Activity activity;
		private List<User> users;
		/// <summary>
		/// orig_users keeps the caller's order without the fixed rows; filtering, "all friends" and
		/// GetSelectedItems read it. all_users holds the full list built in the constructor, so an
		/// empty filter can bring it back.
		/// </summary>
		List<User> orig_users, all_users;
		LayoutInflater mInflater;
		/// <summary>
		/// Ids of the selected rows, which may include 0 and the current user's id. Id -1 is never
		/// added.
		/// </summary>
		List<long> selectedItems = new List<long>();
		private Drawable nophoto;
		private Drawable icon_add;
		private Drawable icon_questforall;
		private Drawable icon_allfriends;
		private Dictionary<long, Bitmap> profile_pics;
		private User current;
		private Typeface tf_text;

		public UsersListBaseAdapter(Activity activity, List<User> data, List<long> selected, Dictionary<long, Bitmap> profile_pics)
		{
			this.activity = activity;
			// The copy is sorted, so the caller's list keeps its order.
			users = new List<User>(data);
			users.Sort();
			orig_users = new List<User>(data);
			//current user
			current = DataObjects.GetUser(DataStorage.GetLong("CurrentUserId",activity), activity);

			//quest for all
			users.Insert(0, new User { id = 0, firstname = activity.GetString(Resource.String.text_all) });
			//all friends
			users.Insert(1, new User { id = -1, firstname = activity.GetString(Resource.String.text_allFriends)});
			//me
			users.Insert(2,current);
			// The names are overwritten on the object that GetUser returned, so the row reads as
			// the localized "me" text with no last name.
			current.firstname = activity.GetString(Resource.String.text_me);
			current.lastname = string.Empty;
			// all_users and users are the same list at this point, three fixed rows included.
			all_users = users;
			//selected users
			selectedItems = new List<long>(selected);

			mInflater = LayoutInflater.From(activity);

			this.profile_pics = profile_pics;
			nophoto = activity.Resources.GetDrawable(Resource.Drawable.no_photo);	
			icon_add = activity.Resources.GetDrawable(Resource.Drawable.icon_add);
			icon_questforall = activity.Resources.GetDrawable(Resource.Drawable.icon_questforall);
			icon_allfriends = activity.Resources.GetDrawable(Resource.Drawable.icon_allfriends);
			tf_text = Android.Graphics.Typeface.CreateFromAsset(activity.Assets, "Fonts/OpenSans-Light.ttf");
		}

		public override int Count
		{
			get
			{
				return users.Count;
			}
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// Rows are read from users by position, so no item object is handed out here.
			return null;
		}

		public override long GetItemId(int position)
		{
			// The position is the id, so ids shift when FilterNames replaces the list.
			return position;
		}

		/// <summary>
		/// Views are recycled through the ViewHolder kept in Tag, so the lookups and font setup run
		/// only for newly inflated rows.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;
			if (convertView == null)
			{
				convertView = mInflater.Inflate(Resource.Layout.user_list_item2, null);
				holder = new ViewHolder();
				holder.tvName = (TextView)convertView.FindViewById(Resource.Id.tvName);
				holder.ivPicture = (ImageView)convertView.FindViewById(Resource.Id.ivPicture);
				holder.tvName.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Bold);
				holder.tvName.PaintFlags = holder.tvName.PaintFlags |= PaintFlags.SubpixelText;
				convertView.Tag = holder;
			}
			else
			{
				holder = (ViewHolder)convertView.Tag;
			}

			holder.tvName.Text = users[position].firstname + " " + users[position].lastname;

			// The icon is chosen in this order: a selected row shows icon_add, even for the fixed
			// rows. Then a stored picture for a non-negative id, then the icons for ids 0 and -1,
			// then nophoto. Id 0 unselected shows icon_questforall unless profile_pics happens to
			// hold key 0.
			if (selectedItems.Contains(users[position].id))
			{
				holder.ivPicture.SetImageDrawable(icon_add);
			} 
			else if (users[position].id >= 0 && profile_pics.ContainsKey(users[position].id))
			{
				holder.ivPicture.SetImageBitmap(profile_pics[users[position].id]);
			} 
			else if (users[position].id == 0) 
			{
				holder.ivPicture.SetImageDrawable(icon_questforall);
			} 
			else if (users[position].id == -1) 
			{
				holder.ivPicture.SetImageDrawable(icon_allfriends);
			} 
			else 
			{
				holder.ivPicture.SetImageDrawable(nophoto);
			}

			return convertView;
		}		
			
		/// <summary>
		/// position indexes the list on screen, which may be filtered. "All friends" only adds
		/// every orig_users id not yet selected and never removes any. Any other row toggles. For
		/// example, with {5} selected and orig_users [5, 7], clicking "all friends" gives {5, 7},
		/// and clicking 7 then gives {5}.
		/// </summary>
		public void ItemClicked(object sender, int position)
		{
			if (users[position].id == -1) {
				foreach (User user in orig_users) {
					if (!selectedItems.Contains (user.id)) {
						selectedItems.Add (user.id);
					}
				}
			} else if (selectedItems.Contains (users [position].id)) {
				selectedItems.Remove(users[position].id);
			} else {
				selectedItems.Add(users[position].id);
			}

			NotifyDataSetChanged();
		}

		/// <summary>
		/// Matching ids are collected in orig_users order. Then the current user's id and then 0
		/// are put at the front, so 0 always comes first. For example, with 0, 3 (current), 5 and 7
		/// selected and orig_users [5, 7], the result is [0, 3, 5, 7]. Id -1 is never returned.
		/// </summary>
		public List<long> GetSelectedItems()
		{
			List<long> list = new List<long>();
			foreach (User user in orig_users) {
				if (selectedItems.Contains(user.id)) {
					list.Add(user.id);
				}
			}
			if (selectedItems.Contains (current.id)) {
				list.Insert(0, current.id);
			}
			if (selectedItems.Contains (0)) {
				list.Insert(0, 0);
			}
			return list;
		}

		public void FilterNames(string filter)
		{
			// An empty filter shows all the rows again, the fixed top rows too. A non-empty
			// filter matches anywhere in "firstname lastname", ignoring case.
			if (filter.Length == 0) {
				// This brings back the sorted list from the constructor, with the three fixed
				// rows.
				users = this.all_users;
				NotifyDataSetChanged();
			} else {
				// A non-empty filter builds from orig_users, so matches come in the caller's
				// unsorted order and the three fixed rows are left out. A null filter throws on
				// Length.
				List<User> filteredList = new List<User>();
				foreach (User user in orig_users)
				{
					string username = user.firstname + " " + user.lastname;
					if (username.ToLower().Contains(filter.ToLower())) {
						filteredList.Add(user);
					}
				}
				users = filteredList;
				NotifyDataSetChanged();
			}
		}

	}

	/// <summary>
	/// Three wheels pick a day counted from min, an hour, and a minute in steps of five. Each
	/// wheel's scroll end rebuilds the date and snaps the wheels back if it left the min–max range.
	/// </summary>
	public class DateTimePickerDialog : Dialog
	{
		Context context;
		DateTime date;
		DateTime init;
		DateTime min;
		DateTime max;
		ImageButton btnSet;
		ImageButton btnCancel;
		Fenverel.Wheel.Widget.WheelView day;
		Fenverel.Wheel.Widget.WheelView hours;
		Fenverel.Wheel.Widget.WheelView mins;

		public DateTimePickerDialog(Context context, DateTime init, DateTime min, DateTime max) : base(context)
		{
			RequestWindowFeature((int)WindowFeatures.NoTitle);
			SetContentView(Resource.Layout.wheel_dialog_layout);
			Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
			this.context = context;

			// The start value is pulled into the range. If min is later than max, both checks fire
			// and max wins.
			if (min > init) {
				init = Utils.RoundTimeUp(min);
			}

			if (max < init) {
				init = Utils.RoundTimeUp(max);
			}

			date = Utils.RoundTimeUp(init);
			this.min = Utils.RoundTimeUp(min);
			this.max = Utils.RoundTimeUp(max);

			LinearLayout layout = (LinearLayout)FindViewById(Resource.Id.LayoutWheels);
			layout.Orientation = Orientation.Horizontal;

			day = new Fenverel.Wheel.Widget.WheelView(context);
			day.VisibleItems = 5;
			// Here min and max are the constructor parameters, not the rounded fields, because the
			// parameters hide the fields inside the constructor.
			day.ViewAdapter = new DayArrayAdapter(context,min,max);
			LinearLayout.LayoutParams day_lp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent,LinearLayout.LayoutParams.WrapContent, 1);
			layout.AddView(day,day_lp);
			
			hours = new Fenverel.Wheel.Widget.WheelView(context);
			hours.VisibleItems = 5;
			// The hours 0 to 23 are shown with two digits, and the wheel wraps from 23 back to 0.
			hours.ViewAdapter = new HoursAdapter(context, 0, 23, "%02d") { ItemResource = Resource.Layout.wheel_dialog_item, ItemTextResource = Resource.Id.textHours};
			hours.Cyclic = true;
			LinearLayout.LayoutParams time_lp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent,LinearLayout.LayoutParams.WrapContent);
			// This turns 3 dp into pixels. time_lp is shared by the hour and minute wheels, so
			// both get this left margin.
			var dp = context.Resources.DisplayMetrics.Density; 
			time_lp.LeftMargin = (int)(3 * dp); 			
			layout.AddView(hours,time_lp);
			
			mins = new Fenverel.Wheel.Widget.WheelView(context);
			mins.VisibleItems = 5;
			// There are twelve labels, "00", "05" up to "55", and index i stands for minute i*5.
			Java.Lang.Object[] minutes = new Java.Lang.Object[12];
			for (int i=0;i<minutes.Length;i++) minutes[i] = new Java.Lang.String((i*5).ToString("d2").ToCharArray());
			mins.ViewAdapter = new MinutesAdapter(context, minutes) { ItemResource = Resource.Layout.wheel_dialog_item, ItemTextResource = Resource.Id.textHours};
			mins.Cyclic = true;
			layout.AddView(mins,time_lp);

			// The wheels are placed on the starting date without animation.
			SetDate(date, false);

			day.ScrollingFinished += (object sender, Fenverel.Wheel.Widget.ScrollingFinishedEventArgs e) => {
				GetDate();
			};
			hours.ScrollingFinished += (object sender, Fenverel.Wheel.Widget.ScrollingFinishedEventArgs e) => {
				GetDate();
			};
			mins.ScrollingFinished += (object sender, Fenverel.Wheel.Widget.ScrollingFinishedEventArgs e) => {
				GetDate();
			};
			
			btnSet = (ImageButton)FindViewById(Resource.Id.btnSet);
			btnCancel = (ImageButton)FindViewById(Resource.Id.btnCancel);
		}

		/// <summary>
		/// The date is rebuilt from the wheels: the day index is added to the rounded min, only its
		/// year, month and day are kept, and seconds are 0. For example, with min at 10:15 on day 0
		/// and the wheels on day 0, 9, index 0, the date is 09:00. That is before min, so
		/// SetDate(min) moves the wheels to 0, 10, 3 with animation.
		/// </summary>
		private void GetDate()
		{
			DateTime new_date = min.AddDays(day.CurrentItem);
			date = new DateTime(new_date.Year, new_date.Month, new_date.Day, hours.CurrentItem, mins.CurrentItem*5, 0);
			if (date < min) {
				SetDate(min,true);
			}
			if (date > max) {
				SetDate(max,true);
			}
		}

		/// <summary>
		/// The day index is the count of whole calendar days from min's date. The minute index
		/// truncates, so 37 gives index 7, which reads "35", while date keeps new_date exactly as
		/// given.
		/// </summary>
		private void SetDate(DateTime new_date, bool animate)
		{
			date = new_date;
			day.SetCurrentItem((int)(new_date.Date - min.Date).TotalDays,animate);
			hours.SetCurrentItem(new_date.Hour,animate);
			mins.SetCurrentItem(new_date.Minute/5,animate);
		}

		/// <summary>
		/// These return the layout's two buttons. The dialog attaches no click handler to them
		/// itself.
		/// </summary>
		public ImageButton PositiveButton {
			get { return btnSet; }
		}		

		public ImageButton NegativeButton {
			get { return btnCancel; }
		}

		/// <summary>
		/// Returns the value last set by SetDate or GetDate.
		/// </summary>
		public DateTime Date {
			get { return date; }
		}
	
	}

	public class SelectLocationAddressAdapter : BaseAdapter
	{
		/// <summary>
		/// The list is kept without copying, so it is the caller's list.
		/// </summary>
		private List<Location> data;
		LayoutInflater mInflater;
		private Typeface tf_text;

		public SelectLocationAddressAdapter(Context context, List<Location> data)
		{
			mInflater = LayoutInflater.From(context);
			this.data = data;
			tf_text = Android.Graphics.Typeface.CreateFromAsset(context.Assets, "Fonts/OpenSans-Light.ttf");
		}

		public override int Count
		{
			get { return data.Count;	}
		}

		public int GetCount()
		{
			return data.Count;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public Location GetLocation(int position)
		{
			// A position outside the list throws ArgumentOutOfRangeException.
			return data[position];
		}

		public override long GetItemId(int position)
		{
			return position;
		}
			
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;
			if (convertView == null)
			{
				convertView = mInflater.Inflate(Resource.Layout.select_location_list_item, null);
				holder = new ViewHolder();
				holder.tvAddress = (TextView)convertView.FindViewById(Resource.Id.tvAddress);
				holder.tvAddress.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
				holder.tvAddress.PaintFlags = holder.tvAddress.PaintFlags |= PaintFlags.SubpixelText;
				convertView.Tag = holder;
			}
			else
			{
				holder = (ViewHolder)convertView.Tag;
			}

			holder.tvAddress.Text = data[position].location;
			
			return convertView;
		}

		private class ViewHolder : Java.Lang.Object
		{
			public TextView tvAddress;
		}
	}

	public class GCMMessageReceiver : BroadcastReceiver
	{
		public GCMMessageReceiver() {}

		public override void OnReceive(Context context, Intent intent)
		{
			// For a push message, the extras are passed on with RefreshData set. entity, event and
			// id go over as they are, while the names, facebookid and title are URL-decoded as
			// UTF-8 first.
			if (intent.Action == "com.google.android.c2dm.intent.RECEIVE") {
				Intent dataService = new Intent(context, typeof(DataStoreService));	
				dataService.PutExtra("RefreshData",true);
				if (intent.HasExtra("entity")) dataService.PutExtra("entity",intent.Extras.GetString("entity"));
				if (intent.HasExtra("event")) dataService.PutExtra("event",intent.Extras.GetString("event"));
				if (intent.HasExtra("id")) dataService.PutExtra("id",intent.Extras.GetString("id"));
				if (intent.HasExtra("firstname")) dataService.PutExtra("firstname",Java.Net.URLDecoder.Decode(intent.Extras.GetString("firstname"),"UTF-8"));
				if (intent.HasExtra("lastname")) dataService.PutExtra("lastname",Java.Net.URLDecoder.Decode(intent.Extras.GetString("lastname"),"UTF-8"));
				if (intent.HasExtra("facebookid")) dataService.PutExtra("facebookid",Java.Net.URLDecoder.Decode(intent.Extras.GetString("facebookid"),"UTF-8"));
				if (intent.HasExtra("title")) dataService.PutExtra("title",Java.Net.URLDecoder.Decode(intent.Extras.GetString("title"),"UTF-8"));
				context.StartService(dataService);
			}

			// A registration result is sent without RefreshData, so the service takes its
			// device-registration branch.
			if (intent.Action == "com.google.android.c2dm.intent.REGISTRATION") {
				string registration_id = intent.GetStringExtra("registration_id");
				System.Console.WriteLine("Registration id received");
				Intent registrationService = new Intent(context, typeof(DataStoreService));	
				registrationService.PutExtra("registrationId",registration_id);
				context.StartService(registrationService);
			}
		}
		

	}

	/// <summary>
	/// As an IntentService, it handles each intent on a worker thread. The fields record the last
	/// push and the retry state, which the timer task reads on its own thread.
	/// </summary>
	[Service]
	public class DataStoreService : IntentService
	{
		/// <summary>
		/// The retry delay is in milliseconds, so 60000 is one minute. Together with max_attempts,
		/// a failing job gets one first try plus up to five retries.
		/// </summary>
		private const long UPDATE_INTERVAL = 60000;
		private int attempt_count = 0;
		private const int max_attempts = 5;
		private string registration_id;
		private bool refresh_data = false;
		/// <summary>
		/// These are set only when the incoming intent has the matching extra. An absent extra
		/// leaves the value from before.
		/// </summary>
		private string evnt;
		private string entity; 
		private string id;
		private string firstname;
		private string lastname;
		private string facebookid;
		private string title;
		private Java.Util.Timer timer = new Java.Util.Timer();
		private System.Threading.ManualResetEvent stopped = new System.Threading.ManualResetEvent(false);

		public DataStoreService() {}

		protected override void OnHandleIntent(Intent intent)
		{
			// The shared ExternalData credentials are reloaded from storage for each intent, so a
			// token saved by a re-authentication is picked up.
			ExternalData.AuthToken = DataStorage.GetString("AccessToken",this);
			ExternalData.FacebookId = DataStorage.GetString("CurrentUserFB",this);
			ExternalData.AppVersion = Utils.GetAppVersion(this);

			if (intent.GetBooleanExtra("RefreshData",false)) {
				//Refresh local DB
				if (intent.HasExtra("entity")) entity = intent.GetStringExtra("entity");
				if (intent.HasExtra("event")) evnt = intent.GetStringExtra("event");
				if (intent.HasExtra("id")) id = intent.GetStringExtra("id");
				if (intent.HasExtra("firstname")) firstname = intent.Extras.GetString("firstname");
				if (intent.HasExtra("lastname")) lastname = intent.Extras.GetString("lastname");
				if (intent.HasExtra("facebookid")) facebookid = intent.Extras.GetString("facebookid");
				if (intent.HasExtra("title")) title = intent.Extras.GetString("title");
				RefreshData();
			} else {
				// If the extra is missing, the id passed on is null.
				CreateDevice(intent.GetStringExtra("registrationId"));
			}
			// The service ends when this returns, so a scheduled retry is waited for here, until
			// StopService ends the retries.
			if (attempt_count > 0) stopped.WaitOne();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			// Errors from cancelling or disposing the timer are swallowed, so the service still
			// shuts down.
			if (timer != null) 
			{
				try 
				{
					timer.Cancel();
					timer.Dispose();
				} catch {}
			}
		}

		private void StopService()
		{
			// Setting the event releases OnHandleIntent if it is blocked waiting for retries.
			StopSelf();
			stopped.Set();
		}

		/// <summary>
		/// Runs on the Java timer thread after the delay. It repeats the job picked by
		/// refresh_data: registration with one re-authentication, or a sync followed by a
		/// notification. If the device is offline or registration fails, it schedules another try
		/// through SetTimer.
		/// </summary>
		public class timerTask : Java.Util.TimerTask
		{
			private DataStoreService service;

			public timerTask(DataStoreService service)
			{
				this.service = service;
			}

			public override void Run()
			{
				if (Utils.CheckConnectivity(service)) {
					if (!service.refresh_data) {
						try
						{
							try 
							{
								ExternalData.RegisterDevice(service.registration_id);
							} 
							catch (UnauthorizedException) 
							{
								//Authorization error, authenticate but with old token
								User user = null;
								string token = null;
								try
								{								
									// The stored token is used to get a new one. A second
									// UnauthorizedException leaves token null without logging, and
									// other errors are logged.
									token = ExternalData.Authenticate(DataStorage.GetString("FBAccessToken",service), out user); 
								}
								catch (UnauthorizedException)
								{
								} 
								catch (Exception ex) 
								{
									ExternalData.Log("ERROR",ex.Message+"\n\n"+ex.StackTrace);
								}
								if (token != null)
								{
									//update token
									ExternalData.AuthToken = token;
									DataStorage.PutString("AccessToken",token,service);
									//retry server registration
									ExternalData.RegisterDevice(service.registration_id);
								}
								else
								{
									// Without a new token the registration is tried again later.
									throw;
								}
							} 
						}
						catch 
						{
							service.SetTimer();
							return;
						}
					} else {
						try {
							// A sync error is logged but not retried, and the notification is
							// still posted.
							ExternalData.SynchronizeWithServer(service, null);
						} catch (Exception ex) {
							ExternalData.Log("ERROR",ex.Message+"\n\n"+ex.StackTrace);
						}
						service.CreateNotification();
					}

					service.StopService();
				} else {
					service.SetTimer();
					return;
				}			
			}
		}


		private void CreateDevice(string registration_id)
		{
			// The id is kept in the field so a retry from the timer can register it, and it is
			// stored before any network attempt.
			this.registration_id = registration_id;
			DataStorage.PutString("RegistrationId",registration_id, this);
			if (Utils.CheckConnectivity(this)) {
				try
				{
					try
					{
						ExternalData.RegisterDevice(registration_id);
					}
					catch (UnauthorizedException)
					{
						//Authorization error, authenticate but with old token
						User user = null;
						string token = null;
						try
						{								
							token = ExternalData.Authenticate(DataStorage.GetString("FBAccessToken",this), out user); 
						}
						catch (UnauthorizedException)
						{
						} 
						catch (Exception ex) 
						{
							ExternalData.Log("ERROR",ex.Message+"\n\n"+ex.StackTrace);
						}
						if (token != null)
						{
							//update token
							ExternalData.AuthToken = token;
							DataStorage.PutString("AccessToken",token,this);
							//retry server registration
							ExternalData.RegisterDevice(registration_id);
						}
						else
						{
							// Without a new token the registration is tried again later.
							throw;
						}
					} 
				}
				catch 
				{
					SetTimer();
					return;
				}

				//the device id registered successfully or updated
				StopService();
			} else {
				SetTimer();
				return;
			}
		}

		private void RefreshData()
		{
			// With this flag set, a retry from the timer runs the sync instead of the
			// registration.
			refresh_data = true;
			if (Utils.CheckConnectivity(this)) {
				try {
					// Only a lack of connectivity schedules a retry. A failed sync is just logged.
					ExternalData.SynchronizeWithServer(this,null);
				} catch (Exception ex) {
					ExternalData.Log("ERROR",ex.Message+"\n\n"+ex.StackTrace);
				}
				CreateNotification();
				StopService();
			} else {
				SetTimer();
				return;
			}
		}

		/// <summary>
		/// Each call schedules one run of the timer task a minute later. For example, starting
		/// offline, tries 1 to 6 each fail; the first five failures schedule a retry, raising
		/// attempt_count to 5, and the sixth calls StopService.
		/// </summary>
		private void SetTimer()
		{
			if (attempt_count < max_attempts) 
			{
				timer.Schedule(new timerTask(this), UPDATE_INTERVAL);
				attempt_count++;
			} 
			else 
			{
				StopService();
			}
		}

		/// <summary>
		/// The notification is built from the last push's entity, event, id and names. Any entity
		/// or event not listed returns without a notification, so the "Unknown type" texts are
		/// always replaced before Utils.CreateNotification runs. "[user]" becomes "firstname
		/// lastname", and a null name joins as empty.
		/// </summary>
		public void CreateNotification()
		{
			Type targetActivityType = typeof(MainActivity);
			int iconResource = Resource.Drawable.icon_small;
			string title = "Unknown type of notification"; //not to be seen by user
			string message = "Unknown type of notification"; //not to be seen by user
			Dictionary<string, string> data = new Dictionary<string, string>();
			switch (entity) {
			case "TASK":
				iconResource = Resource.Drawable.icon_small;
				switch (evnt)
				{
				case "CREATED":
					data.Add("TaskServerId",id);
					title = GetString(Resource.String.text_notTaskCreated).Replace("[user]",firstname+" "+lastname);
					// The push's title field becomes the message body. The local title variable
					// hides that field, which is why this.title is needed.
					message = this.title;
					targetActivityType = typeof(MainActivity);
					break;
				case "DONE":
					targetActivityType = typeof(MainActivity);
					title = GetString(Resource.String.text_notTaskDone).Replace("[user]",firstname+" "+lastname);
					targetActivityType = typeof(MainActivity);
					data.Add("TaskServerId",id);
					message = this.title;
					break;
				case "REJECTED":
					title = GetString(Resource.String.text_notTaskRejected).Replace("[user]",firstname+" "+lastname);
					targetActivityType = typeof(MainActivity);
					data.Add("TaskServerId",id);
					message = this.title;
					break;
				default:
					return;
				}
				break;
			case "COMMENT":
				if (evnt == "CREATED") {
					iconResource = Resource.Drawable.speach_notification_icon;
					title = GetString(Resource.String.text_notNewComment).Replace("[user]",firstname+" "+lastname);
					message = this.title;
					targetActivityType = typeof(MainActivity);
					data.Add("CommentServerId",id);
				} else {
					return;
				}
				break;
			case "FRIENDSHIP":
				iconResource = Resource.Drawable.friends_notification_icon;
				targetActivityType = typeof(MainActivity);
				switch (evnt)
				{
				case "REQUESTED":
					// Only a friendship request carries an id in the notification data; the
					// accepted and rejected cases pass an empty dictionary.
					data.Add("FriendshipRequest",id);
					title = GetString(Resource.String.text_notFriendshipRequested);
					message = GetString(Resource.String.text_notFriendshipRequestedMessage).Replace("[user]",firstname+" "+lastname);
					break;
				case "ACCEPTED":
					title = GetString(Resource.String.text_notFriendshipAccepted);
					message = GetString(Resource.String.text_notFriendshipAcceptedMessage).Replace("[user]",firstname+" "+lastname);
					break;
				case "REJECTED":
					title = GetString(Resource.String.text_notFriendshipRejected);
					message = GetString(Resource.String.text_notFriendshipRejectedMessage).Replace("[user]",firstname+" "+lastname);
					break;
				default:
					return;
				}
				break;
			case "ACCOUNT":
				if (evnt == "CREATED") {
					// A new account passes a flag in the data instead of an entity id.
					data.Add("ShowFriendList","true");
					iconResource = Resource.Drawable.friends_notification_icon;
					title = GetString(Resource.String.text_notFriendshipNew);
					message = GetString(Resource.String.text_notFriendshipNewMessage).Replace("[user]",firstname+" "+lastname);
					targetActivityType = typeof(MainActivity);
				} else {
					return;
				}
				break;
			default:
				return;
			}

			Utils.CreateNotification(this, targetActivityType, iconResource, title, title, message, data);			
		}
	}	
}

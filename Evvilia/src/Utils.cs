using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Views.InputMethods;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// Helpers shared by the screens: synchronization, notifications, downloads, pictures,
	/// keyboard and the texts shown for times and places.
	/// </summary>
	public static class Utils
	{
		private const string FB_GRAPH = "https://graph.facebook.com";
		
		/// <summary>
		/// Titles put into sentences (dialogs, notifications) are cut to this many characters.
		/// </summary>
		private const int SHORT_TITLE = 30;
		
		private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		private static readonly object sync_lock = new object();
		
		/// <summary>
		/// Runs a full synchronization in the background; a 401 that cannot be repaired opens the
		/// login when the context is an activity.
		/// </summary>
		public static void Synchronize(Context context)
		{
			Synchronize(context, context as Activity, null);
		}
		
		/// <summary>
		/// Runs a full synchronization in the background, then the callback on the UI thread,
		/// also when the sync failed.
		/// </summary>
		public static void Synchronize(Activity activity, Action callback)
		{
			Synchronize(activity, activity, callback);
		}
		
		private static void Synchronize(Context context, Activity activity, Action callback)
		{
			new Java.Lang.Thread(() => {
				try {
					// A sync that is already running may have read the data before this change,
					// so this one waits for it to end (a minute at most) and then runs its own.
					lock (sync_lock) {
						for (int i = 0; ExternalData.SyncInProgress && i < 600; i++)
							Java.Lang.Thread.Sleep(100);
						ExternalData.SynchronizeWithServer(context, activity);
					}
				} catch (Exception ex) {
					ExternalData.Log("ERROR", ex.Message + "\n\n" + ex.StackTrace);
				}
				if (callback != null && activity != null)
					activity.RunOnUiThread(callback);
			}).Start();
		}
		
		/// <summary>
		/// Shows a notification that opens the activity with the extras. Sound and vibration
		/// follow the settings, where only "false" means off.
		/// </summary>
		public static void CreateNotification(Context context, Type activity, int icon, string title, string ticker, string text, Dictionary<string, string> extras)
		{
			int id = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond % int.MaxValue);
			
			Intent intent = new Intent(context, activity);
			if (extras != null)
				foreach (var extra in extras)
					intent.PutExtra(extra.Key, extra.Value);
			PendingIntent pendingIntent = PendingIntent.GetActivity(context, id, intent, PendingIntentFlags.UpdateCurrent);
			
			NotificationDefaults defaults = 0;
			if (DataStorage.GetString("NotificationSound", context) != "false")
				defaults |= NotificationDefaults.Sound;
			if (DataStorage.GetString("NotificationVibration", context) != "false")
				defaults |= NotificationDefaults.Vibrate;
			
			Android.App.Notification.Builder builder = new Android.App.Notification.Builder(context)
				.SetSmallIcon(icon)
				.SetContentTitle(title)
				.SetTicker(ticker)
				.SetContentText(text)
				.SetContentIntent(pendingIntent)
				.SetAutoCancel(true)
				.SetDefaults(defaults);
			
			NotificationManager manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
			manager.Notify(id, builder.Build());
		}
		
		/// <summary>
		/// The response body of an HTTP GET, or null on any failure.
		/// </summary>
		public static byte[] DownloadFile(string url)
		{
			try {
				return http.GetByteArrayAsync(url).Result;
			} catch (Exception) {
				return null;
			}
		}
		
		/// <summary>
		/// FACEBOOK_GRAPH_URL, when set, replaces the scheme and host of the Graph address.
		/// </summary>
		public static string GetFBProfilePictureUrl(string facebookid)
		{
			string host = System.Environment.GetEnvironmentVariable("FACEBOOK_GRAPH_URL");
			return (string.IsNullOrEmpty(host) ? FB_GRAPH : host.TrimEnd('/')) + "/" + facebookid + "/picture?type=large";
		}
		
		public static BitmapFactory.Options GetBitmapFactoryOptions()
		{
			return new BitmapFactory.Options();
		}
		
		public static int ConvertToPixelFromDp(int dp, Resources resources)
		{
			return (int)(dp * resources.DisplayMetrics.Density + 0.5f);
		}
		
		public static int GetScreenWidth(IWindowManager windowManager)
		{
			return windowManager.DefaultDisplay.Width;
		}
		
		/// <summary>
		/// The first line of the body. With shorten, also cut to 30 characters and ended with
		/// "...", for titles put into sentences; lists pass false and let the view cut the line.
		/// </summary>
		public static string GetTitleFromBody(string body, bool shorten)
		{
			if (string.IsNullOrEmpty(body))
				return string.Empty;
			string title = body.Split('\n')[0].Trim();
			if (shorten && title.Length > SHORT_TITLE)
				title = title.Substring(0, SHORT_TITLE).TrimEnd() + "...";
			return title;
		}
		
		/// <summary>
		/// "Tomorrow at 14:00" for a task that has not started yet, "3 hours left" before the
		/// deadline, "Missed" after it, "No deadline" without one.
		/// </summary>
		public static string GetRemainingTimeText(DateTime? deadline, DateTime? start, Resources resources)
		{
			DateTime now = DateTime.Now;
			if (start != null && start.Value > now)
				return GetDayText(start.Value, resources) + " " + resources.GetString(Resource.String.text_at) + " " + start.Value.ToString("HH:mm");
			if (deadline == null)
				return resources.GetString(Resource.String.text_unlimited);
			if (deadline.Value < now)
				return resources.GetString(Resource.String.text_missed);
			TimeSpan left = deadline.Value - now;
			if (left.TotalMinutes < 1)
				return resources.GetString(Resource.String.text_now);
			return GetSpanText(left, resources) + " " + resources.GetString(Resource.String.text_left);
		}
		
		/// <summary>
		/// "2 days", "1 hour", "5 minutes": the largest whole unit of the span.
		/// </summary>
		private static string GetSpanText(TimeSpan span, Resources resources)
		{
			if (span.TotalDays >= 14)
				return Count((int)span.TotalDays / 7, Resource.String.text_week, Resource.String.text_weeks, resources);
			if (span.TotalDays >= 1)
				return Count((int)span.TotalDays, Resource.String.text_day, Resource.String.text_days, resources);
			if (span.TotalHours >= 1)
				return Count((int)span.TotalHours, Resource.String.text_hour, Resource.String.text_hours, resources);
			return Count((int)span.TotalMinutes, Resource.String.text_minute, Resource.String.text_minutes, resources);
		}
		
		private static string Count(int count, int one, int more, Resources resources)
		{
			return count + " " + resources.GetString(count == 1 ? one : more);
		}
		
		/// <summary>
		/// "Today", "Tomorrow", "Yesterday", or the date.
		/// </summary>
		private static string GetDayText(DateTime date, Resources resources)
		{
			DateTime today = DateTime.Today;
			if (date.Date == today)
				return resources.GetString(Resource.String.text_today);
			if (date.Date == today.AddDays(1))
				return resources.GetString(Resource.String.text_tomorrow);
			if (date.Date == today.AddDays(-1))
				return resources.GetString(Resource.String.text_yesterday);
			return date.ToShortDateStringWithZeros();
		}
		
		/// <summary>
		/// When a finished task changed: "Just done"/"Just rejected"/"Now" within the last hour,
		/// then today, yesterday, this or last week, month and year, else the date.
		/// </summary>
		public static string GetHistoryTimeText(DateTime date, TaskHistoryBaseAdapter.TaskHistoryType type, Resources resources)
		{
			DateTime today = DateTime.Today;
			if ((DateTime.Now - date).TotalHours < 1)
				return resources.GetString(type == TaskHistoryBaseAdapter.TaskHistoryType.Completed ? Resource.String.text_just_done
					: type == TaskHistoryBaseAdapter.TaskHistoryType.Rejected ? Resource.String.text_just_rejected : Resource.String.text_now);
			if (date.Date == today || date.Date == today.AddDays(-1))
				return GetDayText(date, resources);
			
			DateTime week = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
			DateTime month = new DateTime(today.Year, today.Month, 1);
			DateTime year = new DateTime(today.Year, 1, 1);
			int id = date >= week ? Resource.String.text_this_week
				: date >= week.AddDays(-7) ? Resource.String.text_last_week
				: date >= month ? Resource.String.text_this_month
				: date >= month.AddMonths(-1) ? Resource.String.text_last_month
				: date >= year ? Resource.String.text_this_year
				: date >= year.AddYears(-1) ? Resource.String.text_last_year : 0;
			return id != 0 ? resources.GetString(id) : date.ToShortDateStringWithZeros();
		}
		
		/// <summary>
		/// When a comment or notification was made: "Now" within a minute, else "Today 14:05",
		/// "Yesterday 14:05" or "05.03.2014 14:05".
		/// </summary>
		public static string GetTimestampText(DateTime date, Resources resources)
		{
			if (Math.Abs((DateTime.Now - date).TotalMinutes) < 1)
				return resources.GetString(Resource.String.text_now);
			return GetDayText(date, resources) + " " + date.ToString("HH:mm");
		}
		
		/// <summary>
		/// Milliseconds since 1970 UTC for a local time, as AlarmManager's RTC alarms take.
		/// </summary>
		public static long GetTimestamp(DateTime date)
		{
			return (long)(date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
		}
		
		public static bool CheckConnectivity(Context context)
		{
			ConnectivityManager manager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
			NetworkInfo info = manager.ActiveNetworkInfo;
			return info != null && info.IsConnected;
		}
		
		/// <summary>
		/// Up to four pictures in one square: two side by side, three as one left half and two
		/// right quarters, four as quarters. Each picture is cropped to its cell's shape.
		/// </summary>
		public static Bitmap GenerateCollageImage(List<byte[]> images, Resources resources)
		{
			int size = ConvertToPixelFromDp(50, resources);
			int half = size / 2;
			Bitmap collage = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(collage);
			int count = Math.Min(images.Count, 4);
			
			for (int i = 0; i < count; i++) {
				// Cell i as left, top, right, bottom.
				int l = 0, t = 0, r = size, b = size;
				if (count == 2 || (count == 3 && i == 0)) {
					l = i == 0 ? 0 : half;
					r = i == 0 ? half : size;
				} else if (count > 2) {
					int n = count == 3 ? 2 * i - 1 : i;
					l = n % 2 * half;
					t = n / 2 * half;
					r = l + half;
					b = t + half;
				}
				
				Bitmap picture = BitmapFactory.DecodeByteArray(images[i], 0, images[i].Length, GetBitmapFactoryOptions());
				if (picture == null)
					continue;
				// The middle part of the picture with the cell's proportions.
				int w = picture.Width, h = picture.Height, cw = r - l, ch = b - t;
				Rect source = w * ch > h * cw
					? new Rect((w - h * cw / ch) / 2, 0, (w + h * cw / ch) / 2, h)
					: new Rect(0, (h - w * ch / cw) / 2, w, (h + w * ch / cw) / 2);
				canvas.DrawBitmap(picture, source, new Rect(l, t, r, b), null);
			}
			return collage;
		}
		
		public static void HideKeyboard(View view, Activity activity)
		{
			InputMethodManager manager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
			manager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
		}
		
		/// <summary>
		/// Focuses the view and opens the keyboard for it: forced asks for it as an explicit
		/// request, otherwise as an implicit one.
		/// </summary>
		public static void ShowKeyboard(View view, Activity activity, bool forced)
		{
			view.RequestFocus();
			InputMethodManager manager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
			manager.ShowSoftInput(view, forced ? ShowFlags.Forced : ShowFlags.Implicit);
		}
		
		/// <summary>
		/// 50.0875 gives 50°5'15"N.
		/// </summary>
		public static string ParseLatitude(double latitude)
		{
			return ParseDegrees(latitude) + (latitude < 0 ? "S" : "N");
		}
		
		public static string ParseLongitude(double longitude)
		{
			return ParseDegrees(longitude) + (longitude < 0 ? "W" : "E");
		}
		
		private static string ParseDegrees(double value)
		{
			int seconds = (int)Math.Round(Math.Abs(value) * 3600);
			return (seconds / 3600) + "°" + (seconds / 60 % 60) + "'" + (seconds % 60) + "\"";
		}
		
		public static DateTime RoundTimeUp(DateTime date)
		{
			return date.RoundTimeUp();
		}
		
		public static string GetAppVersion(Context context)
		{
			return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
		}
	}
}

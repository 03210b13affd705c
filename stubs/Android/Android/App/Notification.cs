// Stand-in for android.app.Notification (with its Builder) and android.app.NotificationManager: posted notifications
// are kept by id for the device to list; opening one sends its content PendingIntent.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2,
		Lights = 4,
		All = -1,
	}

	[Flags]
	public enum NotificationFlags
	{
		ShowLights = 1,
		OngoingEvent = 2,
		InsistentSound = 4,
		OnlyAlertOnce = 8,
		AutoCancel = 16,
		NoClear = 32,
	}

	[Register("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object
	{
		public Notification()
		{
			When = Android.OS.Looper.WallMillis;
		}

		public Notification(int icon, string tickerText, long when)
		{
			Icon = icon;
			TickerText = tickerText;
			When = when;
		}

		public int Icon { get; set; }
		public string TickerText { get; set; }
		public long When { get; set; }
		public int Number { get; set; }
		public NotificationFlags Flags { get; set; }
		public NotificationDefaults Defaults { get; set; }
		public PendingIntent ContentIntent { get; set; }
		public Android.Net.Uri Sound { get; set; }
		public long[] Vibrate { get; set; }

		/// <summary>The title and text shown in the notification list.</summary>
		internal string ContentTitle { get; set; }
		internal string ContentText { get; set; }

		public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
		{
			ContentTitle = contentTitle;
			ContentText = contentText;
			ContentIntent = contentIntent;
		}

		public override string ToString()
		{
			return ContentTitle + ": " + ContentText;
		}

		[Register("android/app/Notification$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification();

			public Builder(Context context)
			{
			}

			public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
			public Builder SetContentText(string text) { n.ContentText = text; return this; }
			public Builder SetTicker(string tickerText) { n.TickerText = tickerText; return this; }
			public Builder SetSmallIcon(int icon) { n.Icon = icon; return this; }
			public Builder SetWhen(long when) { n.When = when; return this; }
			public Builder SetNumber(int number) { n.Number = number; return this; }
			public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
			public Builder SetDefaults(NotificationDefaults defaults) { n.Defaults = defaults; return this; }
			public Builder SetDefaults(int defaults) { n.Defaults = (NotificationDefaults)defaults; return this; }
			public Builder SetSound(Android.Net.Uri sound) { n.Sound = sound; return this; }
			public Builder SetVibrate(long[] pattern) { n.Vibrate = pattern; return this; }

			public Builder SetAutoCancel(bool autoCancel)
			{
				n.Flags = autoCancel ? n.Flags | NotificationFlags.AutoCancel : n.Flags & ~NotificationFlags.AutoCancel;
				return this;
			}

			public Notification Build()
			{
				return n;
			}

			public Notification Notification
			{
				get { return n; }
			}
		}
	}

	[Register("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object
	{
		/// <summary>The notifications in the status bar by id, oldest first.</summary>
		internal static readonly List<KeyValuePair<int, Notification>> Posted = new List<KeyValuePair<int, Notification>>();

		internal NotificationManager()
		{
		}

		/// <summary>Shows the notification under the id (replacing one with the same id); a vibrating one is felt.</summary>
		public void Notify(int id, Notification notification)
		{
			lock (Posted) {
				int at = Posted.FindIndex(p => p.Key == id);
				if (at >= 0)
					Posted[at] = new KeyValuePair<int, Notification>(id, notification);
				else
					Posted.Add(new KeyValuePair<int, Notification>(id, notification));
			}
			if (notification.Vibrate != null || (notification.Defaults & NotificationDefaults.Vibrate) != 0)
				((Android.OS.Vibrator)Application.Context.GetSystemService(Context.VibratorService)).Vibrate(notification.Vibrate ?? new long[] { 0, 250, 250, 250 }, -1);
		}

		public void Cancel(int id)
		{
			Remove(id);
		}

		public void CancelAll()
		{
			lock (Posted)
				Posted.Clear();
		}

		internal static void Remove(int id)
		{
			lock (Posted)
				Posted.RemoveAll(p => p.Key == id);
		}
	}
}

// Stand-in for android.app.AlarmManager: an alarm sends its PendingIntent from the UI looper when the device clock
// reaches its time (RTC types: Unix milliseconds; elapsed types: milliseconds since boot). Setting an alarm for an
// equal PendingIntent replaces it; Cancel removes it.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public enum AlarmType
	{
		RtcWakeup = 0,
		Rtc = 1,
		ElapsedRealtimeWakeup = 2,
		ElapsedRealtime = 3,
	}

	[Register("android/app/AlarmManager", DoNotGenerateAcw = true)]
	public class AlarmManager : Java.Lang.Object
	{
		internal sealed class Alarm
		{
			internal long WallMillis;
			internal PendingIntent Operation;

			public override string ToString()
			{
				return DateTimeOffset.FromUnixTimeMilliseconds(WallMillis).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + Operation;
			}
		}

		/// <summary>The alarms set and not yet gone off.</summary>
		internal static readonly List<Alarm> Pending = new List<Alarm>();

		internal AlarmManager()
		{
		}

		public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			Cancel(operation);
			long wall = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? triggerAtMillis : triggerAtMillis - Looper.Uptime + Looper.WallMillis;
			var alarm = new Alarm { WallMillis = wall, Operation = operation };
			lock (Pending)
				Pending.Add(alarm);
			Looper.Post(() => {
				lock (Pending)
					Pending.Remove(alarm);
				operation.Send();
			}, wall - Looper.WallMillis, this, alarm);
		}

		public void Cancel(PendingIntent operation)
		{
			lock (Pending)
				foreach (Alarm alarm in Pending.FindAll(a => a.Operation.Equals(operation))) {
					Pending.Remove(alarm);
					Looper.Remove(this, null, alarm);
				}
		}
	}
}

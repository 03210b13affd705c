/*
 * Schedules, cancels and handles per-task wake-up alarms that turn into status-bar notifications.
 * SetAlarm registers a broadcast with the Android AlarmManager for a task id, and CancelAlarm
 * removes it. When the alarm fires, OnReceive reloads the task, picks notification strings from
 * how far the alarm lies before the deadline, and posts a notification that carries the task id.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;

namespace cz.evvilia.Evvilia
{
	[BroadcastReceiver]
	public class AlarmReceiver : BroadcastReceiver
	{	
		public AlarmReceiver()
		{
		}
		
		public override void OnReceive(Context context, Intent intent)
		{
			// SetAlarm stores the id under "TaskId"; GetLongExtra falls back to -1 only when that
			// extra is absent.
			long id = intent.GetLongExtra("TaskId", -1);
			Task task = DataObjects.GetTask(id, context);
			if (task.alarm == null)
				return;
			
			string message = string.Empty;
			string title = string.Empty;
			
			TimeSpan timetolive = Extension.ConvertToDateTime(task.deadline) - Extension.ConvertToDateTime(task.alarm);
			// The lead time is rounded to whole minutes and matched against fixed values. For
			// example, a 14:00 deadline with a 13:30 alarm gives 30, which selects the text4/text5
			// pair. Any other lead time leaves message and title empty, but the notification is
			// still posted.
			switch((int)Math.Round(timetolive.TotalMinutes)) {
				case 10:
					message = context.GetString(Resource.String.alarm_notification_text);
					title = context.GetString(Resource.String.alarm_notification_text2);
					break;
				case 30:
					message = context.GetString(Resource.String.alarm_notification_text4);
					title = context.GetString(Resource.String.alarm_notification_text5);
					break;
				case 60:
					message = context.GetString(Resource.String.alarm_notification_text15);
					title = context.GetString(Resource.String.alarm_notification_text16);
					break;
				case 120:
					message = context.GetString(Resource.String.alarm_notification_text17);
					title = context.GetString(Resource.String.alarm_notification_text18);
					break;
				case 1440:
					message = context.GetString(Resource.String.alarm_notification_text29);
					title = context.GetString(Resource.String.alarm_notification_text30);
					break;
			}
			Dictionary<string, string> extra = new Dictionary<string, string>();
			// The id goes into the notification extras as a string, under the same "TaskId" key.
			extra.Add("TaskId", intent.GetLongExtra("TaskId", -1).ToString());
			Utils.CreateNotification(context, typeof(MainActivity), Resource.Drawable.ic_statusbar,
				message, context.GetString(Resource.String.notification_ticker), title + " " + Utils.GetTitleFromBody(task.body, true), extra);
		}	
		
		public static void SetAlarm(long task_id, DateTime date, Context context)
		{
			Intent intent = new Intent(context, typeof(AlarmReceiver));
			intent.PutExtra("TaskId", task_id);
			intent.PutExtra("FromService", true);
			
			// The task id is used as the request code, so each task has its own pending alarm.
			// Because of UpdateCurrent, calling this again for the same id replaces that task's
			// extras and time instead of adding a second alarm.
			PendingIntent pendingIntent = PendingIntent.GetBroadcast(context, (int)task_id, intent, PendingIntentFlags.UpdateCurrent);
			AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
			// RtcWakeup takes wall-clock milliseconds and wakes the device when the alarm fires.
			alarmManager.Set(AlarmType.RtcWakeup, Utils.GetTimestamp(date), pendingIntent);
		}
		
		public static void CancelAlarm(long task_id, Context context)
		{
			Intent intent = new Intent(context, typeof(AlarmReceiver));
			intent.PutExtra("TaskId", task_id);
			// Android matches pending intents by component and request code, not by extras. This
			// rebuilt intent therefore finds the alarm SetAlarm registered for the same id, even
			// without the "FromService" extra. CancelCurrent also invalidates it before the
			// AlarmManager cancel.
			PendingIntent sender = PendingIntent.GetBroadcast(context, (int)task_id, intent, PendingIntentFlags.CancelCurrent);
			AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
			alarmManager.Cancel(sender);
		}
	}
}

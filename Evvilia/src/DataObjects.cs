/*
 * Converts rows from the local database, reached through DBAdapter, into User, Task, Receiver,
 * Comment, Notification and Location objects, and writes such data back. Most methods build their
 * own DBAdapter, open it, read a cursor by fixed column index, then close the cursor and the
 * adapter before returning plain lists or objects. Tasks are read in two passes: first the task
 * rows, then one receiver query for those task ids, merged by task id. Task and receiver writes
 * also set or cancel deadline alarms through AlarmReceiver for the user whose id is stored under
 * "CurrentUserId" in DataStorage. The new-notification count is cached in DataStorage under
 * "CurrentUserNotificationCount".
 */
using System;
using System.Text;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;


using System.Linq;

namespace cz.evvilia.Evvilia
{
	/// <summary>
	/// Holds only static methods and no fields, so every call starts from a fresh adapter and
	/// shares nothing through this class.
	/// </summary>
	public class DataObjects
	{
		/// <summary>
		/// Unlike the other methods, the three transaction helpers call neither Open nor Close.
		/// Each one forwards to a newly created adapter.
		/// </summary>
		public static void BeginTransaction(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.BeginTransaction ();
		}

		public static void EndTransaction(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.EndTransaction ();
		}

		public static void SetTransactionSuccessful(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.SetTransactionSuccessful ();
		}

		#region Users

		/// <summary>
		/// Reads every user row. The column order (0 local id, 1 server id, 2 facebookid, 3–4
		/// names, 5 status, 6 requester, 7–8 update stamps, 9 experience, 10 level, 11 prev, 12
		/// next) must match what DBAdapter.GetUsers selects.
		/// </summary>
		public static List<User> GetUsers(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			var rows = _db.GetUsers ();

			List<User> users = new List<User> ();

			// An empty cursor skips the loop, so the caller gets an empty list, never null.
			if (rows.Count > 0 && rows.MoveToFirst()) {

				do {
					var resultUser = new User();
					resultUser.id = rows.GetLong(0);
					// A NULL server id column becomes a null long? instead of 0, which lets
					// callers tell the missing case apart.
					resultUser.server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1);
					resultUser.facebookid = rows.GetString(2);
					resultUser.firstname = rows.GetString(3);
					resultUser.lastname = rows.GetString(4);
					resultUser.status = rows.GetString(5);
					// Any nonzero stored integer counts as true; for example 1 or 2 gives true and
					// only 0 gives false.
					resultUser.requester = rows.GetInt(6) == 0 ? false : true;
					resultUser.updated_user = rows.GetString(7);
					resultUser.updated_friendship = rows.GetString(8);
					resultUser.experience = rows.GetLong(9);
					resultUser.level = rows.GetInt(10);
					resultUser.prev = rows.GetLong(11);
					resultUser.next = rows.GetLong(12);
	
					users.Add(resultUser);

				} while(rows.MoveToNext());
			}

			// The cursor is closed, then the adapter, and the cursor is disposed last. The same
			// cleanup sequence repeats in every reader below.
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return users;
		}

		/// <summary>
		/// Same mapping as the unfiltered overload, applied to the rows DBAdapter returns for the
		/// given status values.
		/// </summary>
		public static List<User> GetUsers(string[] status, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			var rows = _db.GetUsers (status);

			List<User> users = new List<User> ();

			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				do {
					var resultUser = new User();
					resultUser.id = rows.GetLong(0);
					resultUser.server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1);
					resultUser.facebookid = rows.GetString(2);
					resultUser.firstname = rows.GetString(3);
					resultUser.lastname = rows.GetString(4);
					resultUser.status = rows.GetString(5);
					resultUser.requester = rows.GetInt(6) == 0 ? false : true;
					resultUser.updated_user = rows.GetString(7);
					resultUser.updated_friendship = rows.GetString(8);
					resultUser.experience = rows.GetLong(9);
					resultUser.level = rows.GetInt(10);
					resultUser.prev = rows.GetLong(11);
					resultUser.next = rows.GetLong(12);
					
					users.Add(resultUser);
					
				} while(rows.MoveToNext());
			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return users;
		}

		/// <summary>
		/// Looks a user up by local row id. Returns null when no row matches; callers such as
		/// AddTask and NewNotificationsCount dereference the result without checking.
		/// </summary>
		public static User GetUser(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetUser (id);

			User user = null;

			if (rows.Count > 0 && rows.MoveToFirst()) {

				user = new User();
				user.id = rows.GetLong(0);
				user.server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1);
				user.facebookid = rows.GetString(2);
				user.firstname = rows.GetString(3);
				user.lastname = rows.GetString(4);
				user.status = rows.GetString(5);
				user.requester = rows.GetInt(6) == 0 ? false : true;
				user.updated_user = rows.GetString(7);
				user.updated_friendship = rows.GetString(8);
				user.experience = rows.GetLong(9);
				user.level = rows.GetInt(10);
				user.prev = rows.GetLong(11);
				user.next = rows.GetLong(12);

			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return user;
		}

		/// <summary>
		/// Same as GetUser, but matches on the server id column. It still returns the local id in
		/// user.id.
		/// </summary>
		public static User GetUserByServerId(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetUserByServerId (id);

			User user = null;

			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				user = new User();
				user.id = rows.GetLong(0);
				user.server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1);
				user.facebookid = rows.GetString(2);
				user.firstname = rows.GetString(3);
				user.lastname = rows.GetString(4);
				user.status = rows.GetString(5);
				user.requester = rows.GetInt(6) == 0 ? false : true;
				user.updated_user = rows.GetString(7);
				user.updated_friendship = rows.GetString(8);
				user.experience = rows.GetLong(9);
				user.level = rows.GetInt(10);
				user.prev = rows.GetLong(11);
				user.next = rows.GetLong(12);
				
			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return user;
		}
		/// <summary>
		/// user.id is not passed, so the stored row gets whatever id DBAdapter assigns. The
		/// returned value is DBAdapter.AddUser's result.
		/// </summary>
		public static long AddUser(User user, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			long result = _db.AddUser (user.server_id, user.facebookid, user.firstname, user.lastname, user.status, user.requester, user.updated_user, user.updated_friendship, user.experience, user.level, user.prev, user.next);
			_db.Close ();
			return result;
		}

		/// <summary>
		/// Updates by local id. server_id and facebookid are not passed, so this call cannot change
		/// them.
		/// </summary>
		public static void UpdateUser(User user, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateUser(user.id, user.firstname, user.lastname, user.status, user.requester, user.updated_user, user.updated_friendship, user.experience, user.level, user.prev, user.next);
			_db.Close();
		}

		/// <summary>
		/// Writes only the friendship-related fields (status, requester flag, update stamp) for the
		/// given local user id.
		/// </summary>
		public static void UpdateFriendship(long id, string status, bool requester, string updated, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateFriendship(id, status, requester, updated);
			_db.Close();
		}


		#endregion

		#region Tasks

		/// <summary>
		/// Selects which DBAdapter query GetTasks runs. Each member except All and UpdatedAfter
		/// maps to a per-user query on user_id.
		/// </summary>
		public enum TaskType
		{
			Received,
			Originated,
			All,
			Completed,
			Rejected,
			Send,
			UpdatedAfter
		}

		/// <summary>
		/// date is used only by the UpdatedAfter branch. The connection stays open across both the
		/// task query and the receiver query and is closed once at the end.
		/// </summary>
		public static List<Task> GetTasks(long user_id, TaskType type, Context context, string date = null)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();

			ICursor rows = null;
			// user_id is ignored when type is All, which is why GetTasks(context) can pass -1.
			switch(type)
			{
				case TaskType.All:
					rows = _db.GetTasks();
					break;
				case TaskType.UpdatedAfter:
					rows = _db.GetTasks(user_id, date);
					break;
				case TaskType.Received:
					rows = _db.GetReceivedTasks (user_id);
					break;
				case TaskType.Originated:
					rows = _db.GetOriginatedTasks (user_id);
					break;
				case TaskType.Completed:
					rows = _db.GetCompletedTasks (user_id);
					break;
				case TaskType.Send:
					rows = _db.GetSentTasks (user_id);
					break;
				case TaskType.Rejected:
					rows = _db.GetRejectedTasks (user_id);
					break;
			}
			var tasks = new List<Task>();

			// MoveToFirst returns false on an empty cursor, so no tasks yields an empty list. The
			// receiver query still runs with an empty id list.
			if(rows.MoveToFirst())
			{
				do
				{
					// Both receiver lists start empty so that a task with no receiver rows still
					// ends up with non-null lists after the merge below.
					tasks.Add (new Task()
					{
						id = rows.GetLong(0),
						server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1),
						originator = rows.GetLong(2),
						receiver = new List<long>(),
						receivers = new List<Receiver>(),
						body = rows.GetString(3),
						startdate = rows.GetString(4),
						deadline = rows.GetString(5),
						latitude = rows.IsNull(6) ? null : (double?)rows.GetDouble(6),
								longitude = rows.IsNull(7) ? null : (double?)rows.GetDouble(7),
								created = rows.GetString(8),
								finalized = rows.GetString(9),
								updated = rows.GetString(10),
								dirty = rows.GetInt(11) == 0 ? false : true,
								cancelled = rows.GetInt(12) == 0 ? false : true,
								location = rows.GetString(13),
								experience = rows.GetLong(14),
								alarm = rows.GetString(15),
								publictask = rows.GetInt(16) == 0 ? false : true,
								originator_facebookid = rows.GetString(17),
								originator_firstname = rows.GetString(18),
								originator_lastname = rows.GetString(19),
								originator_level = rows.IsNull(20) ? null : (int?)rows.GetInt(20)
							});
				}while(rows.MoveToNext());
			}
			
			// The task cursor is released before the receiver query reuses the same open adapter.
			rows.Close();
			rows.Deactivate();
            rows.Dispose();

			// Collects local task ids. The receivers are keyed by local id, not server id.
			var ids = tasks.Select(t => t.id).ToList();

			// One query for all tasks instead of one per task. Rows come back as 0 receiver user
			// id, 1 task id, 2 status, 3 updated.
			rows = _db.GetTaskReceivers (ids);

			var dict = new Dictionary<long, List<Receiver>> ();
			var dict_ids = new Dictionary<long, List<long>> ();			

			if (rows.MoveToFirst()) {
				do
				{
					Receiver receiver = new Receiver()
					{
						id = rows.GetLong(0),
						status = rows.GetString(2),
						updated = rows.GetString(3)
					};
					long task_id = rows.GetLong(1);

					// Groups rows by task id. For example, rows (5, task 10), (7, task 10), (5,
					// task 11) give task 10 receivers [5, 7] and task 11 [5]. dict and dict_ids
					// always gain keys together.
					if(dict.ContainsKey(task_id))
					{
						dict[task_id].Add(receiver);
						dict_ids[task_id].Add(receiver.id);
					}
					else {
						dict.Add(task_id, new List<Receiver>(){ receiver });
						dict_ids.Add(task_id, new List<long>(){ receiver.id });
					}

				} while(rows.MoveToNext());

			}

			// Replaces the empty lists only for tasks that had receiver rows. Tasks absent from
			// the dictionaries keep their initial empty lists.
			foreach (Task t in tasks) {
				if(dict.ContainsKey(t.id))
					t.receivers = dict[t.id];
				if(dict_ids.ContainsKey(t.id))
					t.receiver = dict_ids[t.id];
			}


			rows.Close();
			rows.Deactivate();
			_db.Close();
            rows.Dispose();

			return tasks;
		}

		/// <summary>
		/// Returns every task. The -1 user id is never read by the All branch.
		/// </summary>
		public static List<Task> GetTasks(Context context)
		{
			return GetTasks (-1, TaskType.All, context);
		}

		/// <summary>
		/// Loads one task by local id with the same 21-column layout as GetTasks, then fills its
		/// receivers from a second query on the same connection.
		/// </summary>
		public static Task GetTask(long id, Context context)
		{

			DBAdapter _db = new DBAdapter(context);
			_db.Open ();

			var rows = _db.GetTask (id);
			Task task = null;
			if(rows.MoveToFirst())
			{
				task = new Task()
				{
					id = rows.GetLong(0),
					server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1),
					receiver = new List<long>(),
					receivers = new List<Receiver>(),
					originator = rows.GetLong(2),
					body = rows.GetString(3),
					startdate = rows.GetString(4),
					deadline = rows.GetString(5),
					latitude = rows.IsNull(6) ? null : (double?)rows.GetDouble(6),
							longitude = rows.IsNull(7) ? null : (double?)rows.GetDouble(7),
							created = rows.GetString(8),
							finalized = rows.GetString(9),
							updated = rows.GetString(10),
							dirty = rows.GetInt(11) == 0 ? false : true,
							cancelled = rows.GetInt(12) == 0 ? false : true,
							location = rows.GetString(13),
							experience = rows.GetLong(14),
							alarm = rows.GetString(15),
							publictask = rows.GetInt(16) == 0 ? false : true,
							originator_facebookid = rows.GetString(17),
							originator_firstname = rows.GetString(18),
							originator_lastname = rows.GetString(19),
							originator_level = rows.IsNull(20) ? null : (int?)rows.GetInt(20)
						};
			}

			rows.Close();
			rows.Deactivate();
			rows.Dispose();

			// On a miss the cursor is closed above and the connection here, as GetTaskByServerId does.
			if (task == null) {
				_db.Close();
				return null;
			}
			
			// The receiver query is keyed on task.id, the local id read from the row.
			rows = _db.GetTaskReceivers (new List<long>(){ task.id });
			
			if (rows.MoveToFirst()) {
				
				do
				{
					Receiver receiver = new Receiver()
					{
						id = rows.GetLong(0),
						status = rows.GetString(2),
						updated = rows.GetString(3)
					};
					
					task.receiver.Add( receiver.id );
					task.receivers.Add (receiver);
					
				} while(rows.MoveToNext());
				
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();
            rows.Dispose();
			
			return task;
		}

		/// <summary>
		/// Reads column 0 of every row as a long. An empty table gives an empty list.
		/// </summary>
		public static List<long> GetAllTaskServerIds(Context context)
		{
			var _db = new DBAdapter (context);
			_db.Open ();
			var ids = new List<long> ();
			var cursor = _db.GetAllTaskServerIds ();
			if (cursor.MoveToFirst ()) {
				do
					ids.Add (cursor.GetLong (0));
				while(cursor.MoveToNext ());
			}
			cursor.Close ();
			cursor.Deactivate ();
			_db.Close ();
			cursor.Dispose ();
			return ids;
		}

		/// <summary>
		/// Matches the task on its server id, but the receiver lookup below uses the task's local
		/// id, because receivers are stored against local ids.
		/// </summary>
		public static Task GetTaskByServerId(long id, Context context)
		{
			
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			
			var rows = _db.GetTaskByServerId (id);
			Task task = null;
			if(rows.MoveToFirst())
			{
				task = new Task()
				{
					id = rows.GetLong(0),
								server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1),
								originator = rows.GetLong(2),
								receiver = new List<long>(),
								receivers = new List<Receiver>(),
								body = rows.GetString(3),
								startdate = rows.GetString(4),
								deadline = rows.GetString(5),
								latitude = rows.IsNull(6) ? null : (double?)rows.GetDouble(6),
								longitude = rows.IsNull(7) ? null : (double?)rows.GetDouble(7),
								created = rows.GetString(8),
								finalized = rows.GetString(9),
								updated = rows.GetString(10),
								dirty = rows.GetInt(11) == 0 ? false : true,
								cancelled = rows.GetInt(12) == 0 ? false : true,
								location = rows.GetString(13),
								experience = rows.GetLong(14),
								alarm = rows.GetString(15),
								publictask = rows.GetInt(16) == 0 ? false : true,
								originator_facebookid = rows.GetString(17),
								originator_firstname = rows.GetString(18),
								originator_lastname = rows.GetString(19),
								originator_level = rows.IsNull(20) ? null : (int?)rows.GetInt(20)
				};
			}
			
			rows.Close();
			rows.Deactivate();
            rows.Dispose();
			
			if (task == null)
				return null;
			
			// Same receiver pass as GetTask: every receiver row for this task is appended to both
			// receiver and receivers.
			rows = _db.GetTaskReceivers (new List<long>(){ task.id });
			
			if (rows.MoveToFirst()) {
				
				do
				{
					Receiver receiver = new Receiver()
					{
						id = rows.GetLong(0),
						status = rows.GetString(2),
						updated = rows.GetString(3)
					};
					
					task.receiver.Add( receiver.id );
					task.receivers.Add (receiver);
					
				} while(rows.MoveToNext());
				
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();
            rows.Dispose();
			
			return task;
		}

		#endregion

		/// <summary>
		/// Returns column 0 of the first row as the point total, or 0 when the query yields no row.
		/// </summary>
		public static int GetUserPoints(long user_id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();

			int points = 0;

			var rows = _db.GetUserPoints (user_id);
			
			if (rows.MoveToFirst()) {
				
				points = rows.GetInt(0);
				
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return points;
		}

		/// <summary>
		/// Runs five single-value count queries on one open connection. Any query that returns no
		/// row leaves its counter at 0, so a user with no tasks gets all zeros.
		/// </summary>
		public static UserInfo GetUserInfo(long id, Context context)
		{
			DBAdapter _db = new DBAdapter (context);
			_db.Open ();

			int completed = 0, rejected = 0, completed_total = 0, send = 0, send_total = 0;

			var rows = _db.GetCompleted(id);
			if(rows.MoveToFirst()) completed = rows.GetInt(0);
			rows.Close();
			rows.Deactivate();
            rows.Dispose();

			rows = _db.GetRejected(id);
			if(rows.MoveToFirst()) rejected = rows.GetInt(0);
			rows.Close();
			rows.Deactivate();
			rows.Dispose();

			rows = _db.GetCompletedTotal(id);
			if(rows.MoveToFirst()) completed_total = rows.GetInt(0);
			rows.Close();
			rows.Deactivate();
			rows.Dispose();

			rows = _db.GetSend(id);
			if(rows.MoveToFirst()) send = rows.GetInt(0);
			rows.Close();
			rows.Deactivate();
			rows.Dispose();

			rows = _db.GetSendTotal(id);
			if(rows.MoveToFirst()) send_total = rows.GetInt(0);
			rows.Close();
			rows.Deactivate();
			rows.Dispose();

			_db.Close ();

			var info = new UserInfo();
			info.completed = completed;
			info.rejected = rejected;
			info.completed_total = completed_total;
			info.send = send;
			info.send_total = send_total;
			return info;
		}

		#region Flinqboard

		/// <summary>
		/// Column layout differs from GetUsers: 0 id, 1 facebookid, 2 firstname, 3 lastname, 4
		/// count, 5 level.
		/// </summary>
		public static List<FlinqboardUser> GetFlinqboardUsers(long user_id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();

			var rows = _db.GetFlinqboardUsers (user_id);
			
			var users = new List<FlinqboardUser> ();
			
			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				do {
					var resultUser = new FlinqboardUser();
					resultUser.id = rows.GetLong(0);
					resultUser.facebookid = rows.GetString(1);
					resultUser.firstname = rows.GetString(2);
					resultUser.lastname = rows.GetString(3);
					resultUser.count = rows.GetInt(4);
					resultUser.level = rows.GetInt(5);

					users.Add(resultUser);
					
				} while(rows.MoveToNext());
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return users;
		}

		#endregion

		#region Load/Save

		/// <summary>
		/// Stores the task through DBAdapter, which also receives the receiver list. The adapter is
		/// closed before alarm handling because GetUser opens its own adapter.
		/// </summary>
		public static long AddTask(long? server_id, long originator, List<Receiver> receivers, string body, string startdate, string deadline, double? latitude, double? longitude, string location, string created, string finalized, string updated, bool dirty, bool cancelled, long experience, string alarm, bool publictask, string originator_facebookid, string originator_firstname, string originator_lastname, int? originator_level, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			long result = _db.AddTask (server_id, originator, receivers, body, startdate, deadline, latitude, longitude, location, created, finalized, updated, dirty, cancelled, experience, alarm , publictask , originator_facebookid , originator_firstname , originator_lastname , originator_level);
			_db.Close ();

			//set alarm if there is deadline in future and you are receiver
			if (alarm != null) {
				// ConvertToDateTime parses the stored alarm string. The alarm is keyed by the new
				// local task id (result).
				var deadlineAlarm = alarm.ConvertToDateTime ();
				// Requires the current user to exist locally with a server id; a null user or a
				// null server_id throws here.
				var user = GetUser (DataStorage.GetLong ("CurrentUserId", context), context);
				// Receiver ids are compared with the user's server id. For example, server id 42
				// with receivers [(42, "OPEN"), (7, "DONE")] and a future deadline sets an alarm,
				// but [(42, "DONE")] does not.
				var receiversFiltered = receivers.Where (r => r.id == user.server_id.Value);
				if (receiversFiltered.Any () && receiversFiltered.First ().status == "OPEN" && deadlineAlarm > DateTime.Now) {
					AlarmReceiver.SetAlarm (result, deadlineAlarm, context);
				}
			}
			return result;

		}

		/// <summary>
		/// Updates the task fields, adds any new receivers, then rebuilds the alarm. Existing
		/// receivers are neither removed nor changed here.
		/// </summary>
		public static void UpdateTask(long id, List<Receiver> receivers, string body, string startdate, string deadline, double? latitude, double? longitude, string location, string updated, bool dirty, bool cancelled, long experience, string alarm, string originator_firstname, string originator_lastname, int? originator_level, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			// The receiver list is not part of this call. Receivers are handled separately below
			// against what is already stored.
			_db.UpdateTask (id, body, startdate, deadline, latitude, longitude, location, updated, dirty, cancelled, experience, alarm, originator_firstname, originator_lastname, originator_level);

			// Reads the receivers already stored for this task so the loop below inserts only
			// missing ones.
			var saved_receivers = new List<Receiver> ();
			var rows = _db.GetTaskReceivers (new List<long>(){ id });
			if (rows.MoveToFirst()) {

				do
				{
					var receiver = new Receiver()
					{
						id = rows.GetLong(0),
						status = rows.GetString(2),
						updated = rows.GetString(3)
					};

					saved_receivers.Add (receiver);
					
				} while(rows.MoveToNext());
				
			}

			// Only receivers not yet stored are inserted. For example, stored {5, 7} and incoming
			// {5, 8} add 8 only; 7 stays, and 5 keeps its stored status.
			foreach (Receiver receiver in receivers) {
				if(!saved_receivers.Where(r => r.id == receiver.id).Any())
					_db.AddReceiver(id, receiver.id, receiver.status, receiver.updated);
			}

			_db.Close();

			// Any previous alarm for this task is cancelled first, so a changed deadline or
			// receiver status never leaves a stale alarm behind.
			AlarmReceiver.CancelAlarm (id, context);

			//set alarm if there is deadline in future and you are receiver
			if (alarm != null) {
				var deadlineAlarm = alarm.ConvertToDateTime ();
				var user = GetUser (DataStorage.GetLong ("CurrentUserId", context), context);
				// Re-reads the task after the writes, so the check below uses stored receiver
				// statuses, including receivers just added, instead of the caller's list.
				var task = DataObjects.GetTask (id, context);
				var receiversFiltered = task.receivers.Where (r => r.id == user.server_id.Value);
				if (receiversFiltered.Any () && receiversFiltered.First ().status == "OPEN" && deadlineAlarm > DateTime.Now) {
					AlarmReceiver.SetAlarm (id, deadlineAlarm, context);
				}
			}
		}

		/// <summary>
		/// Changes only the dirty flag of the task with this local id.
		/// </summary>
		public static void UpdateTask(long id, bool dirty, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateTask (id, dirty);
			_db.Close();
		}

		/// <summary>
		/// Stores the server-assigned id, experience and update stamp for a locally created task.
		/// </summary>
		public static void UpdateTask(long id, long server_id, long experience, string updated, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateTask (id, server_id, experience, updated);
			_db.Close();
		}

		public static void AddReceiver(long task_id, long user_id, string status, string updated, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.AddReceiver (task_id, user_id, status, updated);
			_db.Close();
		}

		/// <summary>
		/// Writes the receiver's new status, then cancels the task's alarm when the current user's
		/// own entry becomes DONE or REJECTED.
		/// </summary>
		public static void UpdateReceiver(long task_id, long user_id, string status, string updated, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateReceiver (task_id, user_id, status, updated);

			//stop alarm if task is done or rejected and you are one of the receivers
			var user = GetUser (DataStorage.GetLong ("CurrentUserId", context), context);
			// user_id is a server user id here, matched against the current user's server_id. Any
			// other status, or another receiver's change, leaves the alarm alone.
			if ((status == "DONE" || status == "REJECTED") && user_id == user.server_id.Value) {
				AlarmReceiver.CancelAlarm (task_id, context);
			}
			_db.Close();
		}

		/// <summary>
		/// Updates only the receiver's update stamp, with no status change and no alarm handling.
		/// </summary>
		public static void UpdateReceiver(long task_id, long user_id, string updated, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateReceiver (task_id, user_id, updated);
			_db.Close();
		}

		/// <summary>
		/// page and count are passed straight to DBAdapter for paging, and both are written to the
		/// console together with the row count.
		/// </summary>
		public static List<Comment> GetCommentsByTaskId(long id, Context context , int page , int count)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			System.Console.WriteLine ("Page: " + page + ", Count: " + count);
			var rows = _db.GetCommentsByTaskId (id, page , count);

			System.Console.WriteLine ("Cursor count: " + rows.Count);

			var comments = new List<Comment> ();
			
			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				do
				{
					// Comment columns: 0 local id, 1 server id (NULL becomes null), 2 task, 3
					// author, 4 created, 5 body, 6–8 author name and facebookid.
					var comment = new Comment()
					{
						id = rows.GetLong(0),
						server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1),
						task = rows.GetLong(2),
						author = rows.GetLong(3),
						created = rows.GetString(4),
						body = rows.GetString(5),
						firstname = rows.GetString(6),
						lastname = rows.GetString(7),
						facebookid = rows.GetString(8)
					};
				
					comments.Add( comment );
					
				} while(rows.MoveToNext());
			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return comments;
		}

		/// <summary>
		/// Returns column 0 of the first row as the comment total for the task, or 0 when there is
		/// no row.
		/// </summary>
		public static int GetCommentsByTaskIdCount(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();

			int count = 0;

			var rows = _db.GetCommentsByTaskIdCount (id);

			if (rows.MoveToFirst()) {

				count = rows.GetInt(0);

			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return count;
		}

		/// <summary>
		/// just_new is forwarded to DBAdapter to narrow the query. The column mapping is the same
		/// as GetCommentsByTaskId.
		/// </summary>
		public static List<Comment> GetComments(Context context, bool just_new = false)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			var rows = _db.GetComments (just_new);
			
			var comments = new List<Comment> ();
			
			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				do
				{
					var comment = new Comment()
					{
						id = rows.GetLong(0),
						server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1),
						task = rows.GetLong(2),
						author = rows.GetLong(3),
						created = rows.GetString(4),
						body = rows.GetString(5),
						firstname = rows.GetString(6),
						lastname = rows.GetString(7),
						facebookid = rows.GetString(8)
					};
					
					comments.Add( comment );
					
				} while(rows.MoveToNext());
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return comments;
		}

		/// <summary>
		/// Returns null both when there is no row and when the value is NULL, so callers cannot
		/// tell those two cases apart.
		/// </summary>
		public static long? GetLastCommentServerId(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();

			long? result = null;

			var rows = _db.GetLastCommentServerId ();
		
			if (rows.MoveToFirst()) {

				result = rows.IsNull (0) ? null : (long?)rows.GetLong (0);
			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return result;
		}

		/// <summary>
		/// Returns null when no comment has this server id.
		/// </summary>
		public static Comment GetCommentByServerId(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetCommentByServerId (id);

			Comment comment = null;

			if (rows.MoveToFirst()) {

				comment = new Comment()
				{
						id = rows.GetLong(0),
						server_id = rows.IsNull(1) ? null : (long?)rows.GetLong(1),
						task = rows.GetLong(2),
						author = rows.GetLong(3),
						created = rows.GetString(4),
						body = rows.GetString(5),
						firstname = rows.GetString(6),
						lastname = rows.GetString(7),
						facebookid = rows.GetString(8)
				};

			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return comment;
		}

		/// <summary>
		/// Returns column 0 of the first matching row, or null when there is none.
		/// </summary>
		public static string GetTaskNameByTaskServerId(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetTaskNameByTaskServerId (id);

			string result = null;

			if (rows.MoveToFirst()) {

				result = rows.GetString(0);

			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return result;
		}

		/// <summary>
		/// Same shape as GetTaskNameByTaskServerId, but the lookup starts from a comment's server
		/// id.
		/// </summary>
		public static string GetTaskNameByCommentServerId(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetTaskNameByCommentServerId (id);
			
			string result = null;
			
			if (rows.MoveToFirst()) {
				
				result = rows.GetString(0);
				
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return result;
		}

		/// <summary>
		/// Passes the values through unchanged and returns DBAdapter.AddComment's result.
		/// </summary>
		public static long AddComment(long? server_id, long task, long author, string created, string body, string firstname, string lastname, string facebook_id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			long result = _db.AddComment(server_id, task, author, created, body, firstname, lastname, facebook_id);
			_db.Close ();

			return result;
		}

		/// <summary>
		/// Records the server id for the comment with this local id.
		/// </summary>
		public static void UpdateComment(long id, long server_id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateComment(id, server_id);
			_db.Close();
		}

		/// <summary>
		/// limit is passed to DBAdapter as a string; the overload below passes null. The fully
		/// qualified type avoids a clash with Android.App.Notification, which the usings import.
		/// </summary>
		public static List<cz.evvilia.Evvilia.Notification> GetNotifications(Context context, string limit)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			var rows = _db.GetNotifications (limit);
			
			var notifications = new List<cz.evvilia.Evvilia.Notification> ();
			
			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				do
				{
					var notification = new cz.evvilia.Evvilia.Notification()
					{
						id = rows.GetLong(0),
						originator = rows.IsNull(1) ? null : (long?) rows.GetLong(1),
						eventtype = rows.GetString(2),
						entitytype = rows.GetString(3),
						entityid = rows.IsNull(4) ? null : (long?) rows.GetLong(4),
						created = rows.GetString(5),
						isnew = rows.GetInt(6) == 0 ? false : true,
						originator_name = rows.GetString(7),
						originatorfacebookid = rows.GetString(8)
					};
					
					notifications.Add( notification );
					
				} while(rows.MoveToNext());
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return notifications;
		}

		/// <summary>
		/// Same as the overload above with a null limit.
		/// </summary>
		public static List<Notification> GetNotifications(Context context)
		{
			return GetNotifications (context, null);
		}

		/// <summary>
		/// Returns null when there is no row with this id.
		/// </summary>
		public static cz.evvilia.Evvilia.Notification GetNotificationById(long id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetNotificationById (id);

			cz.evvilia.Evvilia.Notification notification = null;

			if (rows.MoveToFirst()) {

				notification = new cz.evvilia.Evvilia.Notification()
				{
					id = rows.GetLong(0),
					originator = rows.IsNull(1) ? null : (long?) rows.GetLong(1),
					eventtype = rows.GetString(2),
					entitytype = rows.GetString(3),
					entityid = rows.IsNull(4) ? null : (long?) rows.GetLong(4),
					created = rows.GetString(5),
					isnew = rows.GetInt(6) == 0 ? false : true,
					originator_name = rows.GetString(7),
					originatorfacebookid = rows.GetString(8)
				};

			}

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			return notification;
		}

		/// <summary>
		/// Returns the id argument itself, not a value from the database; the insert's own result
		/// is discarded.
		/// </summary>
		public static long AddNotification(long id, long? originator, string eventtype, string entitytype, long? entityid, string created, bool isnew, string originatorfacebookid, string originatorname, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			_db.AddNotification(id, originator, eventtype, entitytype, entityid, created, isnew, originatorfacebookid, originatorname);
			_db.Close ();

			return id;
		}

		/// <summary>
		/// Loads the current user first, on a separate adapter, to get the local id the count query
		/// needs.
		/// </summary>
		public static int NewNotificationsCount(Context context)
		{
			var user_id = DataStorage.GetLong ("CurrentUserId", context);
			var user = GetUser (user_id, context);

			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			int count = 0;

			// Counts are taken for the current user's local id (notifications store local ids). A
			// null user throws here.
			var rows = _db.GetNewNotificationCount (user.id);

			if (rows.MoveToFirst())
				count = rows.GetInt(0);

			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();

			// Clamps a negative count to 0; for example -1 becomes 0 before it is cached and
			// returned.
			if (count < 0)
				count = 0;

			// Caches the count so other code can read it from DataStorage without querying the
			// database.
			DataStorage.PutLong ("CurrentUserNotificationCount", count, context);

			return count;
		}

		public static void UpdateNotification(long id, bool isnew, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.UpdateNotification(id, isnew);
			_db.Close();
		}

		/// <summary>
		/// Sets the cached count straight to 0 rather than recounting, since all new flags were
		/// just cleared.
		/// </summary>
		public static void ClearNewNotifications(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.ClearNewNotifications();
			_db.Close();

			DataStorage.PutLong ("CurrentUserNotificationCount", 0, context);
		}

		public static void ClearNewNotificationsForTask(long id, long server_id, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			// Called on DBAdapter itself rather than on _db, so it does not go through the
			// instance opened above.
			DBAdapter.ClearNewNotificationsForTask(id, server_id);
			_db.Close();

			// Recounts afterward so the cached notification count reflects the cleared flags.
			NewNotificationsCount (context);
		}

		#endregion

		#region locations

		/// <summary>
		/// Column layout: 0 location name, 1 latitude, 2 longitude. An empty table gives an empty
		/// list.
		/// </summary>
		public static List<Location> GetLocations(Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			var rows = _db.GetLocations ();
			
			var locations = new List<Location> ();
			
			if (rows.Count > 0 && rows.MoveToFirst()) {
				
				do {
					var resultLocation = new Location();
					resultLocation.location = rows.GetString(0);
					resultLocation.latitude = rows.GetDouble(1);
					resultLocation.longitude = rows.GetDouble(2);
					
					locations.Add(resultLocation);
					
				} while(rows.MoveToNext());
			}
			
			rows.Close();
			rows.Deactivate();
			_db.Close();

			rows.Dispose();
			
			return locations;
		}

		public static void AddLocation(string location, double latitude, double longitude, Context context)
		{
			DBAdapter _db = new DBAdapter(context);
			_db.Open();
			_db.AddLocation(location, latitude, longitude);
			_db.Close ();
		}

		#endregion

		/// <summary>
		/// Wipes the local tables, then writes null to "LastSynchronizationDate" so the stored date
		/// no longer refers to the deleted data.
		/// </summary>
		public static void ClearDatabase (Context context) {
			DBAdapter _db = new DBAdapter(context);
			_db.Open ();
			_db.Clear ();
			_db.Close ();
			DataStorage.PutString ("LastSynchronizationDate", null, context);
		}
	}
}

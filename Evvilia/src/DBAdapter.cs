/*
 * Stores the app's data in one SQLite database. The connection and helper are held in static
 * fields that every DBAdapter instance shares. The first constructor opens a writable connection,
 * later instances reuse it, and Dispose closes it and clears it for all of them. Methods insert,
 * update and query rows in the users, tasks, user_task, comments, notifications and locations
 * tables, and return ICursor results to the caller. The user_task table links each task to its
 * receivers and holds a status per receiver, and most count and list queries join it to users
 * through users.server_id. Callers can group writes with BeginTransaction,
 * SetTransactionSuccessful and EndTransaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Locations;
using System.Globalization;

namespace cz.evvilia.Evvilia
{
    /// <summary>
    /// Each instance holds only its context. Because the connection is static, disposing any one
    /// instance closes the database for every other live instance until a new DBAdapter is
    /// constructed.
    /// </summary>
    public class DBAdapter : IDisposable
    {
        /// <summary>
        /// Kept from the constructor. It reaches DatabaseHelper only when this instance is the one
        /// that creates the shared helper.
        /// </summary>
        public Android.Content.Context context;
        /// <summary>
        /// Shared helper, created by the first constructor and set back to null by Dispose.
        /// </summary>
        private static DatabaseHelper DBHelper;
        /// <summary>
        /// The single writable connection that every method, including the static
        /// ClearNewNotificationsForTask, runs on. It is null before the first constructor and after
        /// Dispose.
        /// </summary>
        private static SQLiteDatabase db;

        /// <summary>
        /// Cached column positions for the tasks InsertHelper, where -1 means not looked up yet.
        /// AddTask fills all of them together the first time taskServerIdIndex is -1 and reuses
        /// them on later calls. This relies on the tasks table keeping the same column layout while
        /// the process runs.
        /// </summary>
        private static int taskServerIdIndex = -1;
        private static int taskOriginatorIndex = -1;
        private static int taskBodyIndex = -1;
        private static int taskStartdateIndex = -1;
        private static int taskDeadlineIndex = -1;
        private static int taskLatitudeIndex = -1;
        private static int taskLongitudeIndex = -1;
        private static int taskCreatedIndex = -1;
        private static int taskFinalizedIndex = -1;
        private static int taskUpdatedIndex = -1;
        private static int taskModifiedIndex = -1;
        private static int taskDirtyIndex = -1;
        private static int taskCancelledIndex = -1;
        private static int taskLocationIndex = -1;
        private static int taskExperienceIndex = -1;
        private static int taskAlarmIndex = -1;
        private static int taskPublicTaskIndex = -1;
        private static int taskOriginatorFacebookidIndex = -1;
        private static int taskOriginatorFirstnameIndex = -1;
        private static int taskOriginatorLastnameIndex = -1;
        private static int taskOriginatorLevelIndex = -1;

        /// <summary>
        /// Cached column positions for the comments InsertHelper. AddComment fills them all on the
        /// first call, when commentServerIdIndex is still -1.
        /// </summary>
        private static int commentServerIdIndex = -1;
        private static int commentTaskIndex = -1;
        private static int commentAuthorIndex = -1;
        private static int commentCreatedIndex = -1;
        private static int commentBodyIndex = -1;
        private static int commentFirstnameIndex = -1;
        private static int commentLastnameIndex = -1;
        private static int commentFacebookidIndex = -1;

        /// <summary>
        /// Cached column positions for the notifications InsertHelper. AddNotification fills them
        /// all on the first call, when notificationIdIndex is still -1.
        /// </summary>
        private static int notificationIdIndex = -1;
        private static int notificationOriginatorIndex = -1;
        private static int notificationEventIndex = -1;
        private static int notificationEntitytypeIndex = -1;
        private static int notificationEntityidIndex = -1;
        private static int notificationCreatedIndex = -1;
        private static int notificationIsnewIndex = -1;
        private static int notificationOriginatorFacebookidIndex = -1;
        private static int notificationOriginatorNameIndex = - 1;

        /// <summary>
        /// Only the first instance, or the first after Dispose, creates the helper and opens the
        /// connection. Later instances just record their own context, so the helper keeps the
        /// context of whichever instance created it.
        /// </summary>
        public DBAdapter(Android.Content.Context ctx)
        {
            this.context = ctx;
            if (DBHelper == null)
                DBHelper = new DatabaseHelper(context);
            if (db == null)
                db = DBHelper.WritableDatabase;
        }

        /// <summary>
        /// Starts a transaction on the shared connection in non-exclusive mode. Every call must be
        /// paired with EndTransaction, and the changes are kept only if SetTransactionSuccessful
        /// was called before that EndTransaction.
        /// </summary>
        public void BeginTransaction()
        {
            db.BeginTransactionNonExclusive();
        }

        /// <summary>
        /// Ends the innermost open transaction. It commits when the transaction was marked
        /// successful and rolls back otherwise.
        /// </summary>
        public void EndTransaction()
        {
            db.EndTransaction();
        }

        /// <summary>
        /// Marks the current transaction as successful so that the next EndTransaction commits it
        /// instead of rolling it back.
        /// </summary>
        public void SetTransactionSuccessful()
        {
            db.SetTransactionSuccessful();
        }

        //---opens the database---
        public DBAdapter Open()
        {
            // The constructor has already opened the connection, so this only returns the same
            // instance for chaining.
            return this;
        }

        //---closes the database---
        public void Close()
        {
        }

        /// <summary>
        /// A null where clause deletes every row of a table. The five listed tables are emptied,
        /// but the locations table is not touched, so saved places remain.
        /// </summary>
        public void Clear()
        {
            db.Delete("users", null, null);
            db.Delete("tasks", null, null);
            db.Delete("comments", null, null);
            db.Delete("notifications", null, null);
            db.Delete("user_task", null, null);
        }

        /// <summary>
        /// Returns the new local row id from SQLiteDatabase.Insert, which is -1 when the insert
        /// fails.
        /// </summary>
        public long AddUser(long? server_id, string facebook_id, string firstname, string lastname, string status, bool requester, string updated_user, string updated_friendship, long experience, int level, long prev, long next)
        {         
            ContentValues initialValues = new ContentValues();
            // When server_id is null the column is not written at all, so the row is inserted
            // without a server_id value.
            if (server_id != null) initialValues.Put("server_id", server_id.Value);
            initialValues.Put("facebook_id", facebook_id);
            initialValues.Put("firstname", firstname);
            initialValues.Put("lastname", lastname);
            initialValues.Put("status", status);
            // SQLite has no boolean type, so the flag is stored as 0 or 1. The same convention is
            // used for dirty, cancelled, publictask and isnew elsewhere in this class.
            initialValues.Put("requester", (requester == false) ? 0 : 1);
            initialValues.Put("updated_user", updated_user);
            initialValues.Put("updated_friendship", updated_friendship);
            initialValues.Put("experience", experience);
            initialValues.Put("level", level);
            initialValues.Put("prev", prev);
            initialValues.Put("next", next);
            return db.Insert("users", null, initialValues);
        }

        /// <summary>
        /// Overwrites all profile and friendship columns of the row found by its local id, but
        /// leaves server_id and facebook_id unchanged. If no row has that id, nothing is updated
        /// and no error is raised.
        /// </summary>
        public void UpdateUser(long id, string firstname, string lastname, string status, bool requester, string updated_user, string updated_friendship, long experience, int level, long prev, long next)
        {
            ContentValues initialValues = new ContentValues();            
            initialValues.Put("firstname", firstname);
            initialValues.Put("lastname", lastname);
            initialValues.Put("status", status);
            initialValues.Put("requester", (requester == false) ? 0 : 1);
            initialValues.Put("updated_user", updated_user);
            initialValues.Put("updated_friendship", updated_friendship);
            initialValues.Put("experience", experience);
            initialValues.Put("level", level);
            initialValues.Put("prev", prev);
            initialValues.Put("next", next);
            db.Update("users", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Changes only the three friendship columns and leaves the rest of the profile unchanged.
        /// </summary>
        public void UpdateFriendship(long id, string status, bool requester, string updated_friendship)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("status", status);
            initialValues.Put("requester", (requester == false) ? 0 : 1);
            initialValues.Put("updated_friendship", updated_friendship);
            db.Update("users", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Returns the same thirteen columns, in the same order, as the other user queries, so
        /// readers can use one set of column positions. Unlike GetUser, the cursor is not moved and
        /// starts before the first row.
        /// </summary>
        public ICursor GetUsers()
        {
            return db.Query("users", new string[] {"id", "server_id", "facebook_id", "firstname", "lastname", "status", "requester", "updated_user", "updated_friendship", "experience", "level", "prev", "next"}, null, null, null, null, null);
        }

        /// <summary>
        /// Builds one "status = ?" placeholder per array element, joined with OR, and passes the
        /// array itself as the bind arguments. For example, {"A","B"} gives "status = ? OR status =
        /// ?". A null array throws when status.Length is read.
        /// </summary>
        public ICursor GetUsers(string[] status)
        {
            String selection = string.Empty;
            for (int i = 0; i < status.Length; i++)
            {
                if (i > 0) selection += " OR ";
                selection += "status = ?";
            }
            return db.Query("users", new string[] { "id", "server_id", "facebook_id", "firstname", "lastname", "status", "requester", "updated_user", "updated_friendship", "experience", "level", "prev", "next" }, selection, status, null, null, null);
        }

        /// <summary>
        /// Looks the user up by local id and moves the cursor to the first row. The result of
        /// MoveToFirst is discarded, so when no row matches the cursor is empty and callers should
        /// check Count before reading.
        /// </summary>
        public ICursor GetUser(long rowId)
        {
            ICursor mCursor = db.Query("users", new string[] { "id", "server_id", "facebook_id", "firstname", "lastname", "status", "requester", "updated_user", "updated_friendship", "experience", "level", "prev", "next" }, "id=" + rowId, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// The parameter is compared with server_id here, not with the local id.
        /// </summary>
        public ICursor GetUserByServerId(long rowId)
        {
            ICursor mCursor = db.Query("users", new string[] { "id", "server_id", "facebook_id", "firstname", "lastname", "status", "requester", "updated_user", "updated_friendship", "experience", "level", "prev", "next" }, "server_id=" + rowId, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Returns one row with one count. The join on u.id=? selects the user, and AND binds
        /// tighter than OR, so a DONE user_task row counts when this user is its receiver, or when
        /// this user originated the task and someone else received it. Rows are counted per
        /// receiver, so a sent task finished by three people adds 3. For example, 2 tasks received
        /// and done plus one sent task done by 3 others gives 5.
        /// </summary>
        public ICursor GetUserPoints(long id)
        {
            var qwery = "SELECT COUNT(t.id) FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE (ut.receiver=u.server_id OR t.originator=u.id AND NOT ut.receiver=u.server_id) AND ut.status=?";
            return db.RawQuery(qwery, new[] { id.ToString(), "DONE" });
        }

        /// <summary>
        /// The receiver column holds a user's server id, so the user is matched on u.server_id even
        /// though the argument is the local id. Only rows with status DONE are counted.
        /// </summary>
        public ICursor GetCompleted(long id)
        {
            var qwery = "SELECT COUNT(task) FROM user_task ut INNER JOIN users u ON u.id=? WHERE ut.receiver=u.server_id AND ut.status='DONE'";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// Same as GetCompleted, but counts user_task rows with status REJECTED where this user is
        /// the receiver.
        /// </summary>
        public ICursor GetRejected(long id)
        {
            var qwery = "SELECT COUNT(task) FROM user_task ut INNER JOIN users u ON u.id=? WHERE ut.receiver=u.server_id AND ut.status='REJECTED'";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// Counts every user_task row where this user is the receiver, whatever its status.
        /// </summary>
        public ICursor GetCompletedTotal(long id)
        {
            var qwery = "SELECT COUNT(task) FROM user_task ut INNER JOIN users u ON u.id=? WHERE ut.receiver=u.server_id";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// The originator is matched on the local u.id, while receivers are matched on u.server_id.
        /// Tasks that the user assigned to themselves are left out, and only receipts with status
        /// DONE are counted.
        /// </summary>
        public ICursor GetSend(long id)
        {
            var qwery = "SELECT COUNT(task) FROM user_task ut INNER JOIN tasks t ON t.id=ut.task INNER JOIN users u ON u.id=? WHERE t.originator=u.id AND NOT ut.receiver=u.server_id AND ut.status='DONE'";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// Same as GetSend, but counts receipts of every status.
        /// </summary>
        public ICursor GetSendTotal(long id)
        {
            var qwery = "SELECT COUNT(task) FROM user_task ut INNER JOIN tasks t ON t.id=ut.task INNER JOIN users u ON u.id=? WHERE t.originator=u.id AND NOT ut.receiver=u.server_id";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// Alias cu is the user given by id, and u is each receiver joined through its server id.
        /// The query returns one row per other receiver who finished tasks that cu originated, with
        /// their finished count in the count column, highest first. Receivers that have no local
        /// users row are dropped by the inner join.
        /// </summary>
        public ICursor GetFlinqboardUsers(long id)
        {
            var qwery = "SELECT u.id, u.facebook_id, u.firstname, u.lastname, COUNT(task) as count, u.level FROM user_task ut INNER JOIN tasks t ON t.id=ut.task INNER JOIN users cu ON cu.id=? INNER JOIN users u on ut.receiver=u.server_id WHERE t.originator=cu.id AND NOT ut.receiver=cu.server_id AND ut.status='DONE' GROUP BY ut.receiver ORDER BY count DESC";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// Inserts the task row and one user_task row per receiver in a single transaction, then
        /// returns the new local task id, or -1 when the task insert fails. If the caller already
        /// has a transaction open, this one is nested inside it.
        /// </summary>
        public long AddTask(long? server_id, long originator, List<Receiver> receivers, string body, string startdate, string deadline, double? latitude, double? longitude, string location, string created, string finalized, string updated, bool dirty, bool cancelled, long experience, string alarm, bool publictask,
            string originator_facebookid, string originator_firstname, string originator_lastname, int? originator_level 
            )
        {
            // Opening the transaction here keeps the task row and its receiver rows together:
            // either all of them are stored or none of them are.
            db.BeginTransaction();

            var ih = new DatabaseUtils.InsertHelper(db, "tasks");
            // Checking only taskServerIdIndex is enough, because all twenty-one task indexes are
            // assigned together in this block.
            if (taskServerIdIndex == -1)
            {
                taskServerIdIndex = ih.GetColumnIndex("server_id");
                taskOriginatorIndex = ih.GetColumnIndex("originator");
                taskBodyIndex = ih.GetColumnIndex("body");
                taskStartdateIndex = ih.GetColumnIndex("startDate");
                taskDeadlineIndex = ih.GetColumnIndex("deadline");
                taskLatitudeIndex = ih.GetColumnIndex("latitude");
                taskLongitudeIndex = ih.GetColumnIndex("longitude");
                taskCreatedIndex = ih.GetColumnIndex("created");
                taskFinalizedIndex = ih.GetColumnIndex("finalized");
                taskUpdatedIndex = ih.GetColumnIndex("updated");
                taskModifiedIndex = ih.GetColumnIndex("modified");
                taskDirtyIndex = ih.GetColumnIndex("dirty");
                taskCancelledIndex = ih.GetColumnIndex("cancelled");
                taskLocationIndex = ih.GetColumnIndex("location");
                taskExperienceIndex = ih.GetColumnIndex("experience");
                taskAlarmIndex = ih.GetColumnIndex("alarm");
                taskPublicTaskIndex = ih.GetColumnIndex("publictask");
                taskOriginatorFacebookidIndex = ih.GetColumnIndex("originator_facebookid");
                taskOriginatorFirstnameIndex = ih.GetColumnIndex("originator_firstname");
                taskOriginatorLastnameIndex = ih.GetColumnIndex("originator_lastname");
                taskOriginatorLevelIndex = ih.GetColumnIndex("originator_level");
            }

            // Prepare the lInsert helper.
            ih.PrepareForInsert();

            // PrepareForInsert clears earlier bindings, and InsertHelper writes every column of
            // the table. Any column skipped here because its value is null is therefore stored as
            // NULL.
            if (server_id != null) ih.Bind(taskServerIdIndex, server_id.Value);
            ih.Bind(taskOriginatorIndex, originator);
            ih.Bind(taskBodyIndex, body);
            if (startdate != null) ih.Bind(taskStartdateIndex, startdate);
            if (deadline != null) ih.Bind(taskDeadlineIndex, deadline);
            if (latitude != null) ih.Bind(taskLatitudeIndex, latitude.Value);
            if (longitude != null) ih.Bind(taskLongitudeIndex, longitude.Value);
            ih.Bind(taskCreatedIndex, created);
            if (finalized != null) ih.Bind(taskFinalizedIndex, finalized);
            if (updated != null) ih.Bind(taskUpdatedIndex, updated);
            // New rows always start with modified set to 0. None of the update methods in this
            // class change it.
            ih.Bind(taskModifiedIndex, 0);
            ih.Bind(taskDirtyIndex, (dirty == false) ? 0 : 1);
            ih.Bind(taskCancelledIndex, (cancelled == false) ? 0 : 1);
            ih.Bind(taskLocationIndex, location);
            ih.Bind(taskExperienceIndex, experience);
            if (alarm != null) ih.Bind(taskAlarmIndex, alarm);
            ih.Bind(taskPublicTaskIndex, (publictask == false) ? 0 : 1);
            if (originator_facebookid != null) ih.Bind(taskOriginatorFacebookidIndex, originator_facebookid);
            if (originator_firstname != null) ih.Bind(taskOriginatorFirstnameIndex, originator_firstname);
            if (originator_lastname != null) ih.Bind(taskOriginatorLastnameIndex, originator_lastname);
            if (originator_level != null) ih.Bind(taskOriginatorLevelIndex, originator_level.Value);

            // This is the local row id, or -1 if the insert fails. Receiver rows below are linked
            // to this value, so a failed insert ends the transaction unsaved and stores nothing.
            var id = ih.Execute();
            // Closes the tasks statement before the variable is reused for the user_task helper.
            ih.Close();
            // Returning -1 lets callers tell a failed insert apart from a real row id.
            if (id == -1)
            {
                db.EndTransaction();
                return id;
            }

            // Unlike the tasks indexes, the user_task column indexes are looked up again on every
            // call.
            ih = new DatabaseUtils.InsertHelper(db, "user_task");
            ih.PrepareForInsert();
            var receiverIndex = ih.GetColumnIndex("receiver");
            var taskIndex = ih.GetColumnIndex("task");
            var statusIndex = ih.GetColumnIndex("status");
            var updatedIndex = ih.GetColumnIndex("updated");

            // Each receiver row links receiver.id, which other queries compare with
            // users.server_id, to the new local task id. An empty list stores the task with no
            // receivers.
            foreach (var receiver in receivers)
            {
                ih.PrepareForInsert();
                ih.Bind(receiverIndex, receiver.id);
                ih.Bind(taskIndex, id);
                ih.Bind(statusIndex, receiver.status);
                ih.Bind(updatedIndex, receiver.updated);
                ih.Execute();
            } 
            ih.Close();

            // Marking the transaction successful before ending it commits the task and all its
            // receiver rows.
            db.SetTransactionSuccessful();
            db.EndTransaction();
            return id;
        }

        /// <summary>
        /// Uses ContentValues with explicit PutNull calls, so a null startdate, deadline, latitude,
        /// longitude or alarm clears the stored value. A null originator name or level leaves the
        /// stored value unchanged. The server_id, originator, created, finalized and publictask
        /// columns are not touched.
        /// </summary>
        public void UpdateTask(long id, string body, string startdate, string deadline, double? latitude, double? longitude, string location, string updated, bool dirty, bool cancelled, long experience, string alarm,
            string originator_firstname, string originator_lastname, int? originator_level 
            )
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("body", body);
            if (startdate != null)
                initialValues.Put("startdate", startdate);
            else
                initialValues.PutNull("startdate");
            if (deadline != null)
                initialValues.Put("deadline", deadline);
            else
                initialValues.PutNull("deadline");
            if (latitude != null)
                initialValues.Put("latitude", latitude.Value);
            else
                initialValues.PutNull("latitude");
            if (longitude != null)
                initialValues.Put("longitude", longitude.Value);
            else
                initialValues.PutNull("longitude");
            initialValues.Put("location", location);
            initialValues.Put("updated", updated);
            initialValues.Put("dirty", (dirty == false) ? 0 : 1);
            initialValues.Put("cancelled", (cancelled == false) ? 0 : 1);
            initialValues.Put("experience", experience);
            if (alarm != null) initialValues.Put("alarm", alarm);
            else initialValues.PutNull("alarm");
            if (originator_firstname != null) initialValues.Put("originator_firstname", originator_firstname);
             if (originator_lastname != null) initialValues.Put("originator_lastname", originator_lastname);
            if (originator_level != null) initialValues.Put("originator_level", originator_level.Value);
            db.Update("tasks", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Writes the server id, experience and updated time onto the row found by its local id.
        /// After this the task no longer matches the "server_id IS NULL" branch of GetTasks(id,
        /// date).
        /// </summary>
        public void UpdateTask(long id, long server_id, long experience, string updated)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("server_id", server_id);
            initialValues.Put("experience", experience);
            initialValues.Put("updated", updated);
            db.Update("tasks", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Stamps updated with the current local time. As a result, GetTasks(id, date) called with
        /// any earlier date returns this task.
        /// </summary>
        public void UpdateTask(long id, bool dirty)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("dirty", (dirty == false) ? 0 : 1); 
            initialValues.Put("updated", Extension.ConvertToString(DateTime.Now));
            db.Update("tasks", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Inserts a single user_task row outside any transaction and ignores the result of the
        /// insert. The user_id should be a server id, because the queries compare receiver with
        /// users.server_id.
        /// </summary>
        public void AddReceiver(long task_id, long user_id, string status, string updated) 
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("receiver", user_id);
            initialValues.Put("task", task_id);
            initialValues.Put("status", status);
            initialValues.Put("updated", updated);
            db.Insert("user_task", null, initialValues);
        }

        /// <summary>
        /// Matches the row by local task id and receiver. If no such row exists nothing changes,
        /// and no row is inserted.
        /// </summary>
        public void UpdateReceiver(long task_id, long user_id, string status, string updated)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("status", status);
            initialValues.Put("updated", updated);
            db.Update("user_task", initialValues, "task=" + task_id + " AND receiver=" + user_id, null);
        }

        /// <summary>
        /// Updates only the timestamp of the matching receiver row and leaves its status as it is.
        /// </summary>
        public void UpdateReceiver(long task_id, long user_id, string updated)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("updated", updated);
            db.Update("user_task", initialValues, "task=" + task_id + " AND receiver=" + user_id, null);
        }

        /// <summary>
        /// Returns sixteen columns without publictask or the originator_* columns. Its cursor
        /// therefore has a different column layout from GetTask and the raw task queries.
        /// </summary>
        public ICursor GetTasks()
        {
            return db.Query("tasks", new string[] { "id", "server_id", "originator", "body", "startdate", "deadline", "latitude", "longitude", "created", "finalized", "updated", "dirty", "cancelled", "location", "experience", "alarm" }, null, null, null, null, null);
        }

        /// <summary>
        /// Returns tasks that changed since date: tasks with no server id yet, tasks whose own
        /// updated time is later, and tasks whose user_task row for this user was updated later.
        /// The id is a long, so formatting it into the SQL adds only digits. A null date is sent as
        /// an empty string, Datetime('') is NULL, and so only the "server_id IS NULL" rows match.
        /// </summary>
        public ICursor GetTasks(long id, string date)
        {
            var qwery = string.Format("SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, updated, dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level FROM tasks t INNER JOIN users u on u.id={0} where t.server_id IS NULL OR Datetime(updated) > Datetime(?) OR t.id in (SElECT task from user_task where receiver=u.server_id AND Datetime(updated) > Datetime(?))", id);
            return db.RawQuery(qwery, new[] { date ?? string.Empty, date ?? string.Empty });
        }

        /// <summary>
        /// Lists the server ids of every task that has one. No arguments are bound.
        /// </summary>
        public ICursor GetAllTaskServerIds()
        {
            var qwery = string.Format("SELECT server_id FROM tasks t WHERE server_id IS NOT NULL");
            return db.RawQuery(qwery, null);
        }

        /// <summary>
        /// Returns open, uncancelled tasks received by this user. Five UNION branches each compute
        /// an orderdate: now for started tasks with a future deadline, the start date for tasks not
        /// yet started, the deadline for tasks with only a deadline, now plus 10 years for tasks
        /// without a deadline, and deadline plus 20 years for overdue tasks. Datetime text sorts in
        /// time order. For example, a task one year overdue sorts about 19 years ahead, after tasks
        /// with no deadline.
        /// </summary>
        public ICursor GetReceivedTasks(long id)
        {
            var qwery =
                "SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime(deadline,'+20 year') orderdate FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND ut.status='OPEN' AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) < Datetime('now') " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime('now') orderdate FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND ut.status='OPEN' AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) >= Datetime('now') AND startdate IS NOT NULL AND Datetime(startdate) < Datetime('now') " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime(startdate) orderdate FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND ut.status='OPEN' AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) > Datetime('now') AND startdate IS NOT NULL AND Datetime(startdate) >= Datetime('now') " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime(deadline) orderdate FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND ut.status='OPEN' AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) > Datetime('now') AND startdate IS NULL " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime('now','+10 year') orderdate FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND ut.status='OPEN' AND cancelled=0 AND deadline IS NULL ORDER BY orderdate";
            // Each of the five branches has its own placeholder, so the same id is bound five
            // times.
            return db.RawQuery(qwery, new[] { id.ToString(), id.ToString(), id.ToString(), id.ToString(), id.ToString() });
        }

        /// <summary>
        /// Uses the same five sort bands for tasks this user originated that are still open for
        /// some other receiver or are public. The LEFT JOIN keeps tasks that have no user_task
        /// rows, but for those rows the receiver test is NULL, so only publictask=1 admits them.
        /// Only task columns are selected, so UNION collapses the duplicate rows that a task with
        /// several open receivers would otherwise produce.
        /// </summary>
        public ICursor GetOriginatedTasks(long id)
        {
            var qwery =
                "SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime(deadline,'+20 year') orderdate FROM tasks t LEFT JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE t.originator=u.id AND (NOT ut.receiver=u.server_id AND ut.status='OPEN' OR t.publictask=1) AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) < Datetime('now') " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime('now') orderdate FROM tasks t LEFT JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE t.originator=u.id AND (NOT ut.receiver=u.server_id AND ut.status='OPEN' OR t.publictask=1) AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) >= Datetime('now') AND startdate IS NOT NULL AND Datetime(startdate) < Datetime('now') " +
                "UNION " +
                " SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime(startdate) orderdate FROM tasks t LEFT JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE t.originator=u.id AND (NOT ut.receiver=u.server_id AND ut.status='OPEN' OR t.publictask=1) AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) >= Datetime('now') AND startdate IS NOT NULL AND Datetime(startdate) >= Datetime('now') " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime(deadline) orderdate FROM tasks t LEFT JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE t.originator=u.id AND (NOT ut.receiver=u.server_id AND ut.status='OPEN' OR  t.publictask=1) AND cancelled=0 AND deadline IS NOT NULL AND Datetime(deadline) > Datetime('now') AND startdate IS NULL " +
                "UNION SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, Datetime('now','+10 year') orderdate FROM tasks t LEFT JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE t.originator=u.id AND (NOT ut.receiver=u.server_id AND ut.status='OPEN' OR  t.publictask=1) AND cancelled=0 AND deadline IS NULL ORDER BY orderdate";
            return db.RawQuery(qwery, new[] { id.ToString(), id.ToString(), id.ToString(), id.ToString(), id.ToString() });
        }

        /// <summary>
        /// Returns tasks this user received and finished, most recently finished first, ordered by
        /// user_task.updated.
        /// </summary>
        public ICursor GetCompletedTasks(long id)
        {
            var qwery = "SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND ut.status='DONE' ORDER BY ut.updated DESC";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// GROUP BY t.id returns a task finished by several receivers only once. The upd column
        /// holds the latest completion time, and the results are sorted by it, newest first.
        /// </summary>
        public ICursor GetSentTasks(long id)
        {
            var qwery = "SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level, max(ut.updated) as upd FROM tasks t INNER JOIN user_task ut ON t.id=ut.task  INNER JOIN users u on u.id=? WHERE t.originator=u.id AND NOT ut.receiver=u.server_id AND ut.status='DONE' GROUP BY t.id ORDER BY upd DESC";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }

        /// <summary>
        /// Because AND binds tighter than OR, this matches rejected receipts plus receipts that are
        /// still OPEN on a cancelled task.
        /// </summary>
        public ICursor GetRejectedTasks(long id)
        {
            var qwery = "SELECT t.id, t.server_id, originator, body, startdate, deadline, latitude, longitude, created, finalized, t.updated, t.dirty, cancelled, location, t.experience, alarm, publictask, originator_facebookid, originator_firstname, originator_lastname, originator_level FROM tasks t INNER JOIN user_task ut ON t.id=ut.task INNER JOIN users u on u.id=? WHERE ut.receiver=u.server_id AND (ut.status='REJECTED' OR ut.status='OPEN' AND cancelled=1)  ORDER BY ut.updated DESC";
            return db.RawQuery(qwery, new[] { id.ToString() });
        }
        
        /// <summary>
        /// Returns the same twenty-one columns, in the same order, as the raw task queries, so the
        /// same column positions work for both.
        /// </summary>
        public ICursor GetTask(long rowId)
        {
            ICursor mCursor = db.Query("tasks", new string[] { "id", "server_id", "originator", "body", "startdate", "deadline", "latitude", "longitude", "created", "finalized", "updated", "dirty", "cancelled", "location", "experience", "alarm", "publictask", "originator_facebookid", "originator_firstname", "originator_lastname", "originator_level"}, "id=" + rowId, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Same as GetTask, but matches server_id instead of the local id.
        /// </summary>
        public ICursor GetTaskByServerId(long rowId)
        {
            ICursor mCursor = db.Query("tasks", new string[] { "id", "server_id", "originator", "body", "startdate", "deadline", "latitude", "longitude", "created", "finalized", "updated", "dirty", "cancelled", "location", "experience", "alarm", "publictask", "originator_facebookid", "originator_firstname", "originator_lastname", "originator_level"}, "server_id=" + rowId, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// The ids are joined with commas inside the IN list, so {4,7} gives "task in (4,7)". An
        /// empty list gives an empty IN list, which SQLite accepts and which matches no rows.
        /// </summary>
        public ICursor GetTaskReceivers(List<long> rowIds)
        {
            ICursor mCursor = db.Query("user_task", new string[] { "receiver", "task", "status", "updated"}, "task in (" + String.Join(",", rowIds) + ")", null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Returns a single body column, looked up by the task's server id.
        /// </summary>
        public ICursor GetTaskNameByTaskServerId(long rowId)
        {
            ICursor mCursor = db.Query("tasks", new string[] { "body" }, "server_id=" + rowId, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// The comments.task column holds a local task id, so the join uses t.id, while the comment
        /// itself is found by its server id.
        /// </summary>
        public ICursor GetTaskNameByCommentServerId(long rowId)
        {
            var qwery = "SELECT t.body FROM tasks t INNER JOIN comments c ON t.id=c.task WHERE c.server_id = ? ";
            return db.RawQuery(qwery, new[] { rowId.ToString() });
        }

        /// <summary>
        /// SQLite reads "offset,count" after LIMIT. Page 2 with count 10 gives "20,10", which skips
        /// 20 rows and returns the next 10, newest first. Page 0 or a negative page gives just
        /// "10".
        /// </summary>
        public ICursor GetCommentsByTaskId(long rowId, int page, int count)
        {
            var limit = count.ToString();
            if (page > 0) limit = (page * count) + "," + limit;
            ICursor mCursor = db.Query("comments", new string[] { "id", "server_id", "task", "author", "created", "body", "firstname", "lastname", "facebookid" }, "task=" + rowId, null, null, null, "created DESC", limit);
            if (mCursor != null) mCursor.MoveToFirst();
            return mCursor;
        }

        /// <summary>
        /// Returns the total number of comments on the task, for use alongside the paging in
        /// GetCommentsByTaskId.
        /// </summary>
        public ICursor GetCommentsByTaskIdCount(long rowId)
        {
            var qwery = "SELECT COUNT(id) FROM comments n WHERE task=?";
            return db.RawQuery(qwery, new[] { rowId.ToString() });
        }

        /// <summary>
        /// When just_new is true, only comments that have no server id yet are returned. When it is
        /// false, the selection is null and every comment is returned.
        /// </summary>
        public ICursor GetComments(bool just_new)
        {
            ICursor mCursor = db.Query("comments", new string[] { "id", "server_id", "task", "author", "created", "body", "firstname", "lastname", "facebookid" }, (just_new) ? "server_id IS NULL" : null, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Finds comments by server id and moves the cursor to the first row.
        /// </summary>
        public ICursor GetCommentByServerId(long rowId)
        {
            ICursor mCursor = db.Query("comments", new string[] { "id", "server_id", "task", "author", "created", "body", "firstname", "lastname", "facebookid" }, "server_id=" + rowId, null, null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Inserts outside any transaction and returns the new local id, or -1 when the insert
        /// fails. Only server_id is optional; every other value is always bound.
        /// </summary>
        public long AddComment(long? server_id, long task, long author, string created, string body, string firstname, string lastname, string facebook_id)
        {
            var ih = new DatabaseUtils.InsertHelper(db, "comments");
            if (commentServerIdIndex == -1)
            {
                commentServerIdIndex = ih.GetColumnIndex("server_id");
                commentTaskIndex = ih.GetColumnIndex("task");
                commentAuthorIndex = ih.GetColumnIndex("author");
                commentCreatedIndex = ih.GetColumnIndex("created");
                commentBodyIndex = ih.GetColumnIndex("body");
                commentFirstnameIndex = ih.GetColumnIndex("firstname");
                commentLastnameIndex = ih.GetColumnIndex("lastname");
                commentFacebookidIndex = ih.GetColumnIndex("facebookid");
            }

            // Prepare the insert helper.
            ih.PrepareForInsert();

            if (server_id != null) ih.Bind(commentServerIdIndex, server_id.Value);
            ih.Bind(commentTaskIndex, task);
            ih.Bind(commentAuthorIndex, author);
            ih.Bind(commentCreatedIndex, created);
            ih.Bind(commentBodyIndex, body);
            ih.Bind(commentFirstnameIndex, firstname);
            ih.Bind(commentLastnameIndex, lastname);
            ih.Bind(commentFacebookidIndex, facebook_id);

            var id = ih.Execute();
            ih.Close();
            return id;
        }

        /// <summary>
        /// Returns one row. Its value is NULL when no comment has a server id.
        /// </summary>
        public ICursor GetLastCommentServerId()
        {
            var qwery = "SELECT MAX(server_id) FROM comments";
            return db.RawQuery(qwery, null);
        }

        /// <summary>
        /// Rows are ordered newest first by id. The LIMIT clause and its bind argument are added
        /// only when a limit is given, so a null limit returns every row. The cursor is not moved.
        /// </summary>
        public ICursor GetNotifications(string limit)
        {
            string[] args = null;
            string qwery = "SELECT id, originator, event, entitytype, entityid, created, isnew, originatorname, originatorfacebookid FROM notifications ORDER BY id DESC ";
            if (limit != null)
            {
                qwery += "LIMIT ?";
                args = new[] { limit };
            }
            return db.RawQuery(qwery, args);
        }

        /// <summary>
        /// Returns all notifications with no set order and moves the cursor to the first row.
        /// </summary>
        public ICursor GetNotifications()
        {
            ICursor mCursor =
                    db.Query("notifications", new string[] {"id", "originator", "event", "entitytype", "entityid", "created", "isnew", "originatorname", "originatorfacebookid" }, null,
                    null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Looks up a notification by its id and moves the cursor to the first row.
        /// </summary>
        public ICursor GetNotificationById(long rowId)
        {
            ICursor mCursor =
                    db.Query("notifications", new string[] { "id", "originator", "event", "entitytype", "entityid", "created", "isnew", "originatorname", "originatorfacebookid" }, "id=" + rowId,
                    null, null, null, null);
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// Notifications with a NULL originator are not counted, because NOT NULL=? evaluates to
        /// NULL.
        /// </summary>
        public ICursor GetNewNotificationCount(long user_id)
        {
            var qwery = "SELECT COUNT(n.id) FROM notifications n WHERE n.isnew=1 AND NOT n.originator=?";
            return db.RawQuery(qwery, new[] { user_id.ToString() });
        }

        public void ClearNewNotifications()
        {
            string qwery = "UPDATE notifications SET isnew = 0";
            db.ExecSQL(qwery);
        }

        /// <summary>
        /// Being static, this can run without an instance, but it needs the connection opened by an
        /// earlier constructor. A task notification stores the task's server id, while comments
        /// link to the task's local id, so both ids are needed. Both are formatted into the SQL as
        /// numbers.
        /// </summary>
        public static void ClearNewNotificationsForTask(long id, long server_id)
        {
            string qwery = string.Format("UPDATE notifications SET isnew = 0 WHERE (entitytype='TASK' AND entityid={0}) OR (entitytype='COMMENT' AND entityid in (SELECT server_id FROM COMMENTS WHERE task={1} AND server_id IS NOT NULL))", server_id, id);
            db.ExecSQL(qwery);
        }

        /// <summary>
        /// Unlike the other add methods, the caller supplies the row id and it is bound explicitly.
        /// Nothing is returned.
        /// </summary>
        public void AddNotification(long id, long? originator, string eventtype, string entitytype, long? entityid, string created, bool isnew, string originatorfacebookid, string originatorname)
        {
            var ih = new DatabaseUtils.InsertHelper(db, "notifications");
            if (notificationIdIndex == -1)
            {
                notificationIdIndex = ih.GetColumnIndex("id");
                notificationOriginatorIndex = ih.GetColumnIndex("originator");
                notificationEventIndex = ih.GetColumnIndex("event");
                notificationEntitytypeIndex = ih.GetColumnIndex("entitytype");
                notificationEntityidIndex = ih.GetColumnIndex("entityid");
                notificationCreatedIndex = ih.GetColumnIndex("created");
                notificationIsnewIndex = ih.GetColumnIndex("isnew");
                notificationOriginatorFacebookidIndex = ih.GetColumnIndex("originatorfacebookid");
                notificationOriginatorNameIndex = ih.GetColumnIndex("originatorname");
            }

            // Prepare the lInsert helper.
            ih.PrepareForInsert();

            ih.Bind(notificationIdIndex, id);
            if (originator != null) ih.Bind(notificationOriginatorIndex, originator.Value);
            ih.Bind(notificationEventIndex, eventtype);
            if (entitytype != null) ih.Bind(notificationEntitytypeIndex, entitytype);
            if (entityid != null) ih.Bind(notificationEntityidIndex, entityid.Value);
            ih.Bind(notificationCreatedIndex, created);
            ih.Bind(notificationIsnewIndex, (isnew == false) ? 0 : 1);
            if (originatorfacebookid != null) ih.Bind(notificationOriginatorFacebookidIndex, originatorfacebookid);
            if (originatorname != null) ih.Bind(notificationOriginatorNameIndex, originatorname);
            ih.Execute();
            ih.Close();
        }

        /// <summary>
        /// Stores the server id on a local comment. After this, GetComments(true) no longer returns
        /// that comment.
        /// </summary>
        public void UpdateComment(long id, long server_id)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("server_id", server_id);
            db.Update("comments", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Sets the dirty flag to 0 or 1 on the notification row found by its id.
        /// </summary>
        public void UpdateNotification(long id, bool dirty)
        {
            ContentValues initialValues = new ContentValues();
            initialValues.Put("dirty", (dirty == false) ? 0 : 1);
            db.Update("notifications", initialValues, "id=" + id, null);
        }

        /// <summary>
        /// Orders by created, newest first, so the place used most recently comes first.
        /// </summary>
        public ICursor GetLocations()
        {
            ICursor mCursor = db.Query("locations", new string[] { "location", "latitude", "longitude" }, null, null, null, null, "created DESC");
            if (mCursor != null)
            {
                mCursor.MoveToFirst();
            }
            return mCursor;
        }

        /// <summary>
        /// If a row with the same name and coordinates already exists, its created time is
        /// refreshed so that it moves to the top of GetLocations. Otherwise a new row is inserted.
        /// Coordinates are formatted with the invariant culture in both the lookup and the insert,
        /// so the decimal point is always '.' whatever the device locale.
        /// </summary>
        public void AddLocation(string location, double latitude, double longitude)
        {
            var qwery = "SELECT created FROM locations WHERE location=? AND latitude=? AND longitude = ?";
            var cur = db.RawQuery(qwery, new[] { location, latitude.ToString(CultureInfo.InvariantCulture), longitude.ToString(CultureInfo.InvariantCulture) });
            if (cur.Count > 0 && cur.MoveToFirst())
            {
                var created = cur.GetString(0);
                ContentValues initialValues = new ContentValues();
                initialValues.Put("created", Extension.ConvertToString(DateTime.Now));
                // The row to update is found by its old created value, so any other row with the
                // same timestamp is refreshed too. A null timestamp is sent as an empty string.
                db.Update("locations", initialValues, "created=?", new[] { created ?? string.Empty });
            }
            else
            {
                ContentValues initialValues = new ContentValues();
                initialValues.Put("location", location);
                initialValues.Put("latitude", latitude.ToString(CultureInfo.InvariantCulture));
                initialValues.Put("longitude", longitude.ToString(CultureInfo.InvariantCulture));
                initialValues.Put("created", Extension.ConvertToString(DateTime.Now));
                db.Insert("locations", null, initialValues);
            }
            // The lookup cursor is closed after either branch.
            cur.Close();
        }

        /// <summary>
        /// Closes and clears the static connection and helper so that the next constructor reopens
        /// them. This affects every instance. A second call does nothing, because both fields are
        /// already null.
        /// </summary>
        public void Dispose()
        {
            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;
            }
            if (DBHelper != null)
            {
                DBHelper.Close();
                DBHelper.Dispose();
                DBHelper = null;
            }
        }


    }
}

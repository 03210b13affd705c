/*
 * Creates and migrates the app's SQLite database through Android's SQLiteOpenHelper. The
 * constructor fixes the file name and schema version, and the framework then calls OnCreate for a
 * database that does not exist yet, or OnUpgrade when the stored version is lower. OnCreate builds
 * all six tables directly in their current layout. OnUpgrade walks an older database forward one
 * version step at a time: it adds columns, rebuilds tasks by rename, copy and drop using
 * historical layout constants, and rewrites user references in user_task and comments from local
 * user ids to server ids. The class keeps no state between calls and only issues SQL against the
 * database it is handed.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Util;
using Java.Lang;

namespace cz.evvilia.Evvilia
{
	public class DatabaseHelper : SQLiteOpenHelper
	{
		private const string TAG = "DBAdapter";
		
		private const string DATABASE_NAME = "Evvilia";
		/// <summary>
		/// Raising this number makes the framework call OnUpgrade on existing installs, so any
		/// schema change needs both a higher value here and a matching `oldVersion &lt;= n` block
		/// at the end of OnUpgrade.
		/// </summary>
		private const int DATABASE_VERSION = 12;

		private const string DATABASE_CREATE_1 =
		"\n\t\tCREATE TABLE users (\n\t\t\t\tid integer primary key autoincrement,\n\t\t\t\tserver_id integer,\n\t\t\t\tfacebook_id text,\n\t\t\t\tfirstname text NOT NULL,\n\t\t\t\tlastname text NOT NULL,\n\t\t\t\tstatus text NOT NULL,\n\t\t\t\trequester integer NOT NULL,\n\t\t\t\tupdated_user text NOT NULL,\n\t\t\t\tupdated_friendship text NOT NULL,\n\t\t\t\texperience integer NOT NULL,\n\t\t\t\tlevel integer NOT NULL,\n\t\t\t\tprev integer NOT NULL,\n\t\t\t\tnext integer NOT NULL\n\t\t\t\t);";
		
		/// <summary>
		/// Current tasks layout. A database upgraded from an older version reaches the same column
		/// list and order through the version 10 rebuild followed by the version 11 column
		/// additions.
		/// </summary>
		private const string DATABASE_CREATE_2 =
		"\n\t\tCREATE TABLE tasks (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\toriginator integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\tbody text NOT NULL,\n\t\t\tstartDate text,\n\t\t\tdeadline text,\n\t\t\tlongitude double precision,\n\t\t\tlatitude double precision,\n\t\t\tfinalized text,\n\t\t\tupdated text NOT NULL,\n\t\t\tmodified integer NOT NULL,\n\t\t\talarm text,\n\t\t\tdirty integer NOT NULL,\n\t\t\tcancelled integer NOT NULL,\n\t\t\tlocation text,\n\t\t\texperience integer NOT NULL,\n\t\t\tpublictask integer NOT NULL,\n\t\t\toriginator_facebookid text,\n\t\t\toriginator_firstname text,\n\t\t\toriginator_lastname text,\n\t\t\toriginator_level integer\n\t\t\t);";
		
		/// <summary>
		/// Historical tasks layouts are named after the upgrade block that builds them. They must
		/// keep their exact columns, because the next block copies named columns out of them.
		/// </summary>
		private const string DATABASE_CREATE_2_v9 =
		"\n\t\tCREATE TABLE tasks (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\toriginator integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\ttitle text NOT NULL,\n\t\t\tdescription text NOT NULL,\n\t\t\tstartDate text,\n\t\t\tdeadline text,\n\t\t\tlongitude double precision,\n\t\t\tlatitude double precision,\n\t\t\tfinalized text,\n\t\t\tupdated text NOT NULL,\n\t\t\tmodified integer NOT NULL,\n\t\t\treminder integer,\n\t\t\tdirty integer NOT NULL,\n\t\t\tcancelled integer NOT NULL,\n\t\t\tlocation text,\n\t\t\texperience integer NOT NULL\n\t\t\t);";
		
		private const string DATABASE_CREATE_2_v3 =
		"\n\t\tCREATE TABLE tasks (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\toriginator integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\ttitle text NOT NULL,\n\t\t\tdescription text NOT NULL,\n\t\t\tstartDate text,\n\t\t\tdeadline text,\n\t\t\tlongitude double precision,\n\t\t\tlatitude double precision,\n\t\t\tfinalized text,\n\t\t\tupdated text NOT NULL,\n\t\t\tmodified integer NOT NULL,\n\t\t\tisnew integer NOT NULL\n\t\t\t);";
		
		private const string DATABASE_CREATE_2_v5 =
		"\n\t\tCREATE TABLE tasks (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\toriginator integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\ttitle text NOT NULL,\n\t\t\tdescription text NOT NULL,\n\t\t\tstartDate text,\n\t\t\tdeadline text,\n\t\t\tlongitude double precision,\n\t\t\tlatitude double precision,\n\t\t\tfinalized text,\n\t\t\tupdated text NOT NULL,\n\t\t\tmodified integer NOT NULL,\n\t\t\treminder integer,\n\t\t\tdirty integer NOT NULL,\n\t\t\tcancelled integer NOT NULL,\n\t\t\tlocation text\n\t\t\t);";
		
		private const string DATABASE_CREATE_2_v10 =
		"\n\t\tCREATE TABLE tasks (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\toriginator integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\tbody text NOT NULL,\n\t\t\tstartDate text,\n\t\t\tdeadline text,\n\t\t\tlongitude double precision,\n\t\t\tlatitude double precision,\n\t\t\tfinalized text,\n\t\t\tupdated text NOT NULL,\n\t\t\tmodified integer NOT NULL,\n\t\t\talarm text,\n\t\t\tdirty integer NOT NULL,\n\t\t\tcancelled integer NOT NULL,\n\t\t\tlocation text,\n\t\t\texperience integer NOT NULL\n\t\t\t);";
		
		private const string DATABASE_CREATE_3 =
		"\n\t\tCREATE TABLE comments (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\ttask integer NOT NULL,\n\t\t\tauthor integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\tbody text NOT NULL,\n\t\t\tfirstname text,\n\t\t\tlastname text,\n\t\t\tfacebookid text\n\t\t\t)";
		
		/// <summary>
		/// Layout of comments when it is first created during the upgrade from version 1. The
		/// version 5 block later adds the three name columns to reach DATABASE_CREATE_3.
		/// </summary>
		private const string DATABASE_CREATE_3_v1 =
		"\n\t\tCREATE TABLE comments (\n\t\t\tid integer primary key autoincrement,\n\t\t\tserver_id integer,\n\t\t\ttask integer NOT NULL,\n\t\t\tauthor integer NOT NULL,\n\t\t\tcreated text NOT NULL,\n\t\t\tbody text NOT NULL\n\t\t\t)";
		
		private const string DATABASE_CREATE_4 =
		"\n\t\tCREATE TABLE notifications (\n\t\t\tid integer NOT NULL,\n\t\t\toriginator integer,\n\t\t\tevent text NOT NULL,\n\t\t\tentitytype text,\n\t\t\tentityid integer,\n\t\t\tcreated text NOT NULL,\n\t\t\tisnew integer NOT NULL,\n\t\t\toriginatorfacebookid text,\n\t\t\toriginatorname text\n\t\t\t)";
		
		/// <summary>
		/// Notifications layout created during the upgrade from version 2 or earlier. The version 8
		/// block later adds the two originator columns.
		/// </summary>
		private const string DATABASE_CREATE_4_v2 =
		"\n\t\tCREATE TABLE notifications (\n\t\t\tid integer NOT NULL,\n\t\t\toriginator integer,\n\t\t\tevent text NOT NULL,\n\t\t\tentitytype text,\n\t\t\tentityid integer,\n\t\t\tcreated text NOT NULL,\n\t\t\tisnew integer NOT NULL\n\t\t\t)";
		
		private const string DATABASE_CREATE_5 =
		"\n\t\tCREATE TABLE user_task (\n\t\t\treceiver integer NOT NULL,\n\t\t\ttask integer NOT NULL,\n\t\t\tstatus text NOT NULL,\n\t\t\tupdated text NOT NULL\n\t\t\t)";
		
		private const string DATABASE_CREATE_6 =
		"\n\t\tCREATE TABLE locations (\n\t\t\tlocation text NOT NULL,\n\t\t\tlongitude double precision NOT NULL,\n\t\t\tlatitude double precision NOT NULL,\n\t\t\tcreated text NOT NULL\n\t\t\t)";
		
		public DatabaseHelper(Context context) : base(context, DATABASE_NAME, null, DATABASE_VERSION)
		{
			// API level 16 is where SQLiteOpenHelper gained SetWriteAheadLoggingEnabled, so older
			// devices keep the default journal mode.
			if ((int)Build.VERSION.SdkInt >= 16) {
				this.SetWriteAheadLoggingEnabled (true);
			}
		}
		
		/// <summary>
		/// A fresh install gets the final schema here and never runs any of the OnUpgrade blocks.
		/// </summary>
		public override void OnCreate(SQLiteDatabase db)
		{
			try
			{
				db.ExecSQL(DATABASE_CREATE_1);
				db.ExecSQL(DATABASE_CREATE_2);
				db.ExecSQL(DATABASE_CREATE_3);
				db.ExecSQL(DATABASE_CREATE_4);
				db.ExecSQL(DATABASE_CREATE_5);
				db.ExecSQL(DATABASE_CREATE_6);
			}
			catch (SQLException e)
			{
				e.PrintStackTrace();
			}
		}

        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
		{
			// Each block below handles one version and runs for every older stored version, so a
			// version 1 database passes through all of them in order. A later block relies on the
			// columns an earlier one left behind, so each block creates its tables in the layout of
			// its own version, not the current one.
			if(oldVersion == 1){
				// SQLite only accepts a NOT NULL column on an existing table if it has a non-null
				// default. The 0 fills every row already stored.
				db.ExecSQL("ALTER TABLE tasks ADD isnew integer NOT NULL DEFAULT 0");
				db.ExecSQL(DATABASE_CREATE_3_v1);
			}
			if(oldVersion <= 2){
				db.ExecSQL(DATABASE_CREATE_4_v2);
			}
			if(oldVersion <= 3){
				db.ExecSQL(DATABASE_CREATE_5);
				// At this point tasks still carries receiver and status, so each task's row
				// becomes one user_task row keyed by the task id. The rebuild below then drops
				// those columns from tasks.
				db.ExecSQL("INSERT INTO user_task SELECT receiver, id, status, updated from tasks");
				db.ExecSQL("ALTER TABLE tasks RENAME TO tasks_old");
				db.ExecSQL(DATABASE_CREATE_2_v3);
				// Column names are case-insensitive in SQLite, so startdate matches the startDate
				// column.
				db.ExecSQL("INSERT INTO tasks(id,server_id,originator,title,description,startdate,deadline,latitude,longitude,created,finalized,updated,modified,isnew) select id,server_id,originator,title,description,startdate,deadline,latitude,longitude,created,finalized,updated,modified,isnew from tasks_old");
				db.ExecSQL("DROP TABLE tasks_old");
			}
			
			if(oldVersion <= 4){
				// Converts user_task.receiver from the local users.id to that user's server_id.
				// For example, receiver 3 with a users row id=3, server_id=57 becomes 57. A row
				// whose receiver has no users row is not carried over.
				ICursor cursor = db.Query(true, "user_task", 
										new[] { "receiver", 
												"task", 
												"status",
												"updated"}, 
										null, null, 
										null, 
										null, 
										null, 
										null);
				if (cursor != null && cursor.MoveToFirst()) {
					// user_task has no key column, so its rows cannot be updated one by one. The
					// converted rows are collected first and then written back after the table is
					// emptied.
					List<ContentValues> values = new List<ContentValues>();
					do{
						// get user_task data from this row
						long receiver = cursor.GetLong (0);
						long task = cursor.GetLong (1);
						string status = cursor.GetString (2);
						string updated = cursor.GetString (3);
						
						// modify receiver according to the users table
						ICursor ucursor = db.Query(true, "users", 
										new[] { "id", 
												"server_id" }, 
												"id=" + receiver, 
										null, 
										null, 
										null, 
										null, 
										null);
						if (ucursor != null && ucursor.MoveToFirst()) {
							// insert modified user_task data
							ContentValues v = new ContentValues();
							v.Put("receiver", ucursor.GetLong (1));
							v.Put("task", task);
							v.Put("status", status);
							v.Put("updated", updated);
							values.Add(v);
						}
						ucursor.Close();
						ucursor.Dispose();
					}while(cursor.MoveToNext());
					
					// rewrite table user_task with data from List<ContentValues>
					db.ExecSQL("DELETE FROM user_task");
					foreach(ContentValues val in values){
						db.Insert("user_task", null, val);
					}
				}
				cursor.Close();
				cursor.Dispose();
				
				// Performs the same local-id to server-id conversion for comments.author. Here it
				// updates in place by comment id, and a comment whose author has no users row
				// keeps its old value.
				cursor = db.Query(true, "comments", 
										new[] { "id", 
												"author", }, 
										null, null, 
										null, 
										null, 
										null, 
										null);
				
				if (cursor != null && cursor.MoveToFirst()) {
					do{
						// get comment data from this row
						long id = cursor.GetLong (0);
						long author = cursor.GetLong(1);
						
						// modify author according to the users table
						ICursor ucursor = db.Query(true, "users", 
										new[] { "id", 
												"server_id" }, 
												"id=" + author, 
										null, 
										null, 
										null, 
										null, 
										null);
						if (ucursor != null && ucursor.MoveToFirst()) {
							ContentValues v = new ContentValues();
							v.Put("author", ucursor.GetLong (1));
							db.Update("comments", v, "id=" + id, null);
						}
						ucursor.Close();
						ucursor.Dispose();
					}while(cursor.MoveToNext());
				}
				cursor.Close();
				cursor.Dispose();
			}
			
			if(oldVersion <= 5){
				db.ExecSQL("ALTER TABLE tasks RENAME TO tasks_old");
				db.ExecSQL(DATABASE_CREATE_2_v5);
				// The old isnew flag is carried into dirty, cancelled starts at 0 for every task,
				// and reminder and location are left null.
				db.ExecSQL("INSERT INTO tasks(id,server_id,originator,title,description,startdate,deadline,latitude,longitude,created,finalized,updated,modified,dirty,cancelled) select id,server_id,originator,title,description,startdate,deadline,latitude,longitude,created,finalized,updated,modified,isnew,0 from tasks_old");
				db.ExecSQL("DROP TABLE tasks_old");
			
				db.ExecSQL("ALTER TABLE comments ADD firstname text");
				db.ExecSQL("ALTER TABLE comments ADD lastname text");
				db.ExecSQL("ALTER TABLE comments ADD facebookid text");
				
				// Fills the new name columns by matching author against users.server_id. This
				// relies on the version 4 block having already turned authors into server ids.
				ICursor c = db.Query("comments",
										new[] {"id","author"}, 
										null, null, 
										null, null, null);
				
				if(c != null && c.MoveToFirst()){
					do{
						long id = c.GetLong (0);
						long author_id = c.GetLong(1);
						
						ICursor ucursor = db.Query("users", 
								new[] { "id", 
										"firstname",
										"lastname",
										"facebook_id" }, 
								"server_id=" + author_id,
								null,null,null,null);
						
						if(ucursor != null && ucursor.MoveToFirst()){		
							string q = "UPDATE comments set firstname=?, lastname=?, facebookid=? WHERE id=?";
							// Values are passed as bound arguments rather than spliced into the
							// SQL. A null facebook_id binds as null.
							db.ExecSQL(q, new Java.Lang.Object[]
							                 { ucursor.GetString (1), 
							                   ucursor.GetString (2),
							                   ucursor.GetString (3),
							                   id.ToString () });
						}
						ucursor.Close ();
						ucursor.Dispose ();
					}while(c.MoveToNext ());
				}
				c.Close();
				c.Dispose();
			}
			
			if(oldVersion <= 6){
				// Every existing user gets -1 in the four new columns. -1 is the only value this
				// code writes for them.
				db.ExecSQL("ALTER TABLE users ADD experience integer NOT NULL DEFAULT -1");
				db.ExecSQL("ALTER TABLE users ADD level integer NOT NULL DEFAULT -1");
				db.ExecSQL("ALTER TABLE users ADD prev integer NOT NULL DEFAULT -1");
				db.ExecSQL("ALTER TABLE users ADD next integer NOT NULL DEFAULT -1");
			}
			
			if(oldVersion <= 7){
				db.ExecSQL("ALTER TABLE tasks ADD experience integer NOT NULL DEFAULT -1");
			}
			
			if(oldVersion <= 8){
				db.ExecSQL("ALTER TABLE notifications ADD originatorfacebookid text");
				db.ExecSQL("ALTER TABLE notifications ADD originatorname text");
				// Existing notifications are removed so that no stored row is left without the two
				// new originator fields.
				db.ExecSQL("DELETE FROM notifications");
			}
			
			if(oldVersion <= 9){
				db.ExecSQL("ALTER TABLE tasks RENAME TO tasks_old");
				db.ExecSQL(DATABASE_CREATE_2_v9);
				// The table is rebuilt with the same columns plus experience. The reminder column
				// is not copied, so it is null for every migrated task.
				db.ExecSQL("INSERT INTO tasks(id,server_id,originator,title,description,startdate,deadline,latitude,longitude,created,finalized,updated,modified,dirty,cancelled,location,experience) select id,server_id,originator,title,description,startdate,deadline,latitude,longitude,created,finalized,updated,modified,dirty,cancelled,location,experience from tasks_old");
				db.ExecSQL("DROP TABLE tasks_old");
			}
			
			if(oldVersion <= 10){
				db.ExecSQL("ALTER TABLE tasks RENAME TO tasks_old");
				db.ExecSQL(DATABASE_CREATE_2_v10);
				// Merges title and description into body. An empty description gives just the
				// title; otherwise the two are joined by the x'0A' literal. alarm is set 10
				// minutes before the deadline in yyyy-MM-ddTHH:mm:ss form, so a deadline at
				// 12:30:00 gives 12:20:00 on the same day, and a null deadline gives a null alarm.
				db.ExecSQL("INSERT INTO tasks(id,server_id,originator,body,startdate,deadline,latitude,longitude,created,finalized,updated,modified,dirty,cancelled,location,experience,alarm) select id,server_id,originator,case when description='' then title else title || x'0A' || description end as body,startdate,deadline,latitude,longitude,created,finalized,updated,modified,dirty,cancelled,location,experience,strftime('%Y-%m-%dT%H:%M:%S',Datetime(deadline,'-10 minute')) as alarm from tasks_old");
				db.ExecSQL("DROP TABLE tasks_old");
				// The locations table first appears at this version, so it is created with its
				// current layout.
				db.ExecSQL(DATABASE_CREATE_6);
				
			}
			
			if(oldVersion <= 11){
				// Existing tasks default to publictask 0. The four originator columns start as
				// null until something else fills them.
				db.ExecSQL("ALTER TABLE tasks ADD publictask integer NOT NULL DEFAULT 0");
				db.ExecSQL("ALTER TABLE tasks ADD originator_facebookid text");
				db.ExecSQL("ALTER TABLE tasks ADD originator_firstname text");
				db.ExecSQL("ALTER TABLE tasks ADD originator_lastname text");
				db.ExecSQL("ALTER TABLE tasks ADD originator_level integer");
			}
		}
	}
}

// Stand-in for android.database.sqlite.SQLiteOpenHelper: opens the named database in the device's database
// folder, then runs OnCreate (new file) or OnUpgrade/OnDowngrade inside one transaction and stores the new
// version in PRAGMA user_version, as Android does.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Database.Sqlite
{
	[Register("android/database/sqlite/SQLiteOpenHelper", DoNotGenerateAcw = true)]
	public abstract class SQLiteOpenHelper : Java.Lang.Object
	{
		readonly string name;
		readonly int version;
		SQLiteDatabase database;

		protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
		{
			if (version < 1)
				throw new Java.Lang.IllegalArgumentException("Version must be >= 1, was " + version);
			this.name = name;
			this.version = version;
		}

		protected SQLiteOpenHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public string DatabaseName
		{
			get { return name; }
		}

		/// <summary>Kept as state: the stand-in serialises all access to a database file anyway.</summary>
		public bool WriteAheadLoggingEnabled { get; private set; }

		public void SetWriteAheadLoggingEnabled(bool enabled)
		{
			WriteAheadLoggingEnabled = enabled;
		}

		public virtual SQLiteDatabase WritableDatabase
		{
			get { return Open(); }
		}

		public virtual SQLiteDatabase ReadableDatabase
		{
			get { return Open(); }
		}

		SQLiteDatabase Open()
		{
			lock (this) {
				if (database != null && database.IsOpen)
					return database;
				var db = new SQLiteDatabase(name == null ? ":memory:" : StandIn.Device.DatabasePath(name));
				try {
					OnConfigure(db);
					int current = db.Version;
					if (current != version) {
						db.BeginTransaction();
						try {
							if (current == 0)
								OnCreate(db);
							else if (current > version)
								OnDowngrade(db, current, version);
							else
								OnUpgrade(db, current, version);
							db.Version = version;
							db.SetTransactionSuccessful();
						} finally {
							db.EndTransaction();
						}
					}
					OnOpen(db);
				} catch {
					db.Close();
					throw;
				}
				database = db;
				return db;
			}
		}

		public virtual void OnConfigure(SQLiteDatabase db)
		{
		}

		public abstract void OnCreate(SQLiteDatabase db);

		public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);

		public virtual void OnDowngrade(SQLiteDatabase db, int oldVersion, int newVersion)
		{
			throw new SQLiteException("Can't downgrade database from version " + oldVersion + " to " + newVersion);
		}

		public virtual void OnOpen(SQLiteDatabase db)
		{
		}

		public virtual void Close()
		{
			lock (this) {
				if (database != null)
					database.Close();
				database = null;
			}
		}
	}
}

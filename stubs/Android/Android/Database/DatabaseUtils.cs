// Stand-in for android.database.DatabaseUtils.InsertHelper: a prepared INSERT over every column of a table
// (in PRAGMA table_info order, indexes from 1; a column with a DEFAULT takes it when left unbound), as Android
// builds it; Execute gives the new row id, or -1 when SQLite refuses the row.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Database.Sqlite;
using Android.Runtime;

namespace Android.Database
{
	[Register("android/database/DatabaseUtils", DoNotGenerateAcw = true)]
	public class DatabaseUtils : Java.Lang.Object
	{
		[Register("android/database/DatabaseUtils$InsertHelper", DoNotGenerateAcw = true)]
		public class InsertHelper : Java.Lang.Object
		{
			readonly SQLiteDatabase db;
			readonly string table;
			Dictionary<string, int> columns;
			string insertSql;
			string sql;
			object[] args;

			public InsertHelper(SQLiteDatabase db, string tableName)
			{
				this.db = db;
				table = tableName;
			}

			void Build()
			{
				if (columns != null)
					return;
				ICursor info = db.RawQuery("PRAGMA table_info(" + table + ")", null);
				var names = new StringBuilder("INSERT INTO " + table + " (");
				var values = new StringBuilder("VALUES (");
				columns = new Dictionary<string, int>();
				for (int i = 1; info.MoveToNext(); i++) {
					string name = info.GetString(1), dflt = info.GetString(4);
					columns[name] = i;
					names.Append("'").Append(name).Append("'").Append(i == info.Count ? ") " : ", ");
					values.Append(dflt == null ? "?" : "COALESCE(?, " + dflt + ")").Append(i == info.Count ? ");" : ", ");
				}
				insertSql = names.ToString() + values;
			}

			/// <summary>The bind index of a column, matched with its exact name (case counts).</summary>
			public int GetColumnIndex(string key)
			{
				Build();
				int index;
				if (!columns.TryGetValue(key, out index))
					throw new Java.Lang.IllegalArgumentException("column '" + key + "' is invalid");
				return index;
			}

			void Prepare(string verb)
			{
				Build();
				sql = insertSql.Replace("INSERT INTO ", verb);
				args = new object[columns.Count];
			}

			public void PrepareForInsert() { Prepare("INSERT INTO "); }
			public void PrepareForReplace() { Prepare("INSERT OR REPLACE INTO "); }

			void Set(int index, object value)
			{
				if (sql == null)
					throw new Java.Lang.NullPointerException("the inserter is not prepared");
				if (index < 1 || index > args.Length)
					throw new Java.Lang.IllegalArgumentException("Cannot bind argument at index " + index + " because the index is out of range.  The statement has " + args.Length + " parameters.");
				args[index - 1] = value;
			}

			public void Bind(int index, int value) { Set(index, (long)value); }
			public void Bind(int index, long value) { Set(index, value); }
			public void Bind(int index, double value) { Set(index, value); }
			public void Bind(int index, float value) { Set(index, (double)value); }
			public void Bind(int index, bool value) { Set(index, value ? 1L : 0L); }
			public void Bind(int index, string value) { Set(index, value); }
			public void Bind(int index, byte[] value) { Set(index, value); }
			public void BindNull(int index) { Set(index, null); }

			public long Execute()
			{
				if (sql == null)
					throw new Java.Lang.IllegalStateException("you must prepare this inserter before calling execute");
				try {
					return db.ExecuteInsert(sql, args);
				} catch (SQLException e) {
					Console.Error.WriteLine("DatabaseUtils: Error executing InsertHelper with table " + table + ": " + e.Message);
					return -1;
				} finally {
					sql = null;
					args = null;
				}
			}

			public void Close()
			{
				sql = null;
			}
		}
	}
}

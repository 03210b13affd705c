// Stand-in for android.database.sqlite.SQLiteDatabase on Microsoft.Data.Sqlite: one connection per database
// file, every call serialised by the file's lock. A transaction keeps that lock for its thread until its
// outermost EndTransaction, so other threads wait as they would for Android's primary connection. SQL runs
// as SQLite runs it (first statement only, positional ? arguments; selection arguments bound as TEXT).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace Android.Database.Sqlite
{
	[Register("android/database/sqlite/SQLiteException", DoNotGenerateAcw = true)]
	public class SQLiteException : SQLException
	{
		public SQLiteException() { }
		public SQLiteException(string error) : base(error) { }
	}

	[Register("android/database/sqlite/SQLiteDatabase", DoNotGenerateAcw = true)]
	public sealed class SQLiteDatabase : Java.Lang.Object
	{
		[Register("android/database/sqlite/SQLiteDatabase$CursorFactory", "", "")]
		public interface ICursorFactory : IJavaObject
		{
		}

		sealed class Level
		{
			public bool Successful, ChildFailed;
		}

		static readonly Dictionary<string, object> gates = new Dictionary<string, object>();
		readonly string path;
		readonly object gate;
		readonly List<Level> levels = new List<Level>();
		SqliteConnection connection;

		internal SQLiteDatabase(string path)
		{
			this.path = path;
			lock (gates) {
				if (!gates.TryGetValue(path, out gate))
					gates[path] = gate = new object();
			}
			var builder = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false };
			connection = new SqliteConnection(builder.ToString());
			try {
				connection.Open();
			} catch (SqliteException e) {
				throw new SQLiteException("unable to open database file: " + path + " (" + e.Message + ")");
			}
		}

		public string Path
		{
			get { return path; }
		}

		public bool IsOpen
		{
			get { return connection != null; }
		}

		/// <summary>True on the thread whose transaction is open.</summary>
		public bool InTransaction
		{
			get { return Monitor.IsEntered(gate) && levels.Count > 0; }
		}

		public int Version
		{
			get { return (int)(long)Run("PRAGMA user_version", null).Rows[0][0]; }
			set { Run("PRAGMA user_version = " + value, null); }
		}

		// ---- statements ----

		internal sealed class Result
		{
			public string[] Columns;
			public List<object[]> Rows = new List<object[]>();
			public int Changes;
			public long RowId;
		}

		static SQLiteException Error(sqlite3 db, int rc, string sql)
		{
			return new SQLiteException(raw.sqlite3_errmsg(db).utf8_to_string() + " (code " + rc + ")" + (sql == null ? "" : ": , while compiling: " + sql));
		}

		/// <summary>Runs the first statement of sql with positional arguments (string, long, double, byte[] or
		/// null) and returns its rows.</summary>
		internal Result Run(string sql, IList<object> args)
		{
			lock (gate) {
				if (connection == null)
					throw new Java.Lang.IllegalStateException("attempt to re-open an already-closed object: SQLiteDatabase: " + path);
				sqlite3 db = connection.Handle;
				sqlite3_stmt stmt;
				string tail;
				int rc = raw.sqlite3_prepare_v2(db, sql, out stmt, out tail);
				if (rc != raw.SQLITE_OK)
					throw Error(db, rc, sql);
				var result = new Result();
				if (stmt == null || stmt.IsInvalid)
					return result;
				try {
					int count = raw.sqlite3_bind_parameter_count(stmt);
					if (args != null && args.Count > count)
						throw new Java.Lang.IllegalArgumentException("Too many bind arguments.  " + args.Count + " arguments were provided but the statement needs " + count + " arguments.");
					for (int i = 0; args != null && i < args.Count; i++)
						Bind(stmt, i + 1, args[i]);
					int columns = raw.sqlite3_column_count(stmt);
					result.Columns = new string[columns];
					for (int i = 0; i < columns; i++)
						result.Columns[i] = raw.sqlite3_column_name(stmt, i).utf8_to_string();
					while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW) {
						var row = new object[columns];
						for (int i = 0; i < columns; i++)
							row[i] = Column(stmt, i);
						result.Rows.Add(row);
					}
					if (rc != raw.SQLITE_DONE)
						throw Error(db, rc, null);
					result.Changes = raw.sqlite3_changes(db);
					result.RowId = raw.sqlite3_last_insert_rowid(db);
					return result;
				} finally {
					raw.sqlite3_finalize(stmt);
				}
			}
		}

		static void Bind(sqlite3_stmt stmt, int index, object value)
		{
			if (value == null)
				raw.sqlite3_bind_null(stmt, index);
			else if (value is long)
				raw.sqlite3_bind_int64(stmt, index, (long)value);
			else if (value is double)
				raw.sqlite3_bind_double(stmt, index, (double)value);
			else if (value is byte[])
				raw.sqlite3_bind_blob(stmt, index, (byte[])value);
			else
				raw.sqlite3_bind_text(stmt, index, value.ToString());
		}

		static object Column(sqlite3_stmt stmt, int i)
		{
			switch (raw.sqlite3_column_type(stmt, i)) {
			case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, i);
			case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, i);
			case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, i).utf8_to_string();
			case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, i).ToArray();
			default: return null;
			}
		}

		/// <summary>A Java argument as Android binds it: Integer/Long as integers, other numbers as reals,
		/// Boolean as 1/0, anything else as its text.</summary>
		static object Plain(object value)
		{
			if (value is Java.Lang.Integer || value is Java.Lang.Long)
				return ((Java.Lang.Number)value).LongValue();
			if (value is Java.Lang.Number)
				return ((Java.Lang.Number)value).DoubleValue();
			if (value is Java.Lang.Boolean)
				return ((Java.Lang.Boolean)value).BooleanValue() ? 1L : 0L;
			return value == null ? null : value.ToString();
		}

		internal long ExecuteInsert(string sql, IList<object> args)
		{
			lock (gate) {
				Result r = Run(sql, args);
				return r.Changes > 0 ? r.RowId : -1;
			}
		}

		public void ExecSQL(string sql)
		{
			Run(sql, null);
		}

		public void ExecSQL(string sql, Java.Lang.Object[] bindArgs)
		{
			if (bindArgs == null)
				throw new Java.Lang.IllegalArgumentException("Empty bindArgs");
			Run(sql, bindArgs.Select(Plain).ToList());
		}

		public ICursor RawQuery(string sql, string[] selectionArgs)
		{
			Result r = Run(sql, selectionArgs);
			return new StandIn.BufferedCursor(r.Columns ?? new string[0], r.Rows);
		}

		public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy)
		{
			return Query(false, table, columns, selection, selectionArgs, groupBy, having, orderBy, null);
		}

		public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy, string limit)
		{
			return Query(false, table, columns, selection, selectionArgs, groupBy, having, orderBy, limit);
		}

		/// <summary>Builds the SELECT as SQLiteQueryBuilder.buildQueryString does.</summary>
		public ICursor Query(bool distinct, string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy, string limit)
		{
			if (string.IsNullOrEmpty(groupBy) && !string.IsNullOrEmpty(having))
				throw new Java.Lang.IllegalArgumentException("HAVING clauses are only permitted when using a groupBy clause");
			if (!string.IsNullOrEmpty(limit) && !Regex.IsMatch(limit, @"^\s*\d+\s*(,\s*\d+\s*)?$"))
				throw new Java.Lang.IllegalArgumentException("invalid LIMIT clauses:" + limit);
			var sql = new StringBuilder("SELECT ");
			if (distinct)
				sql.Append("DISTINCT ");
			sql.Append(columns != null && columns.Length != 0 ? string.Join(", ", columns) : "*");
			sql.Append(" FROM ").Append(table);
			Clause(sql, " WHERE ", selection);
			Clause(sql, " GROUP BY ", groupBy);
			Clause(sql, " HAVING ", having);
			Clause(sql, " ORDER BY ", orderBy);
			Clause(sql, " LIMIT ", limit);
			return RawQuery(sql.ToString(), selectionArgs);
		}

		static void Clause(StringBuilder sql, string name, string clause)
		{
			if (!string.IsNullOrEmpty(clause))
				sql.Append(name).Append(clause);
		}

		/// <summary>The new row id, or -1 when SQLite refuses the row (the error is logged, not thrown).</summary>
		public long Insert(string table, string nullColumnHack, ContentValues values)
		{
			return InsertOrLog(table, nullColumnHack, values, "INSERT");
		}

		public long Replace(string table, string nullColumnHack, ContentValues initialValues)
		{
			return InsertOrLog(table, nullColumnHack, initialValues, "REPLACE");
		}

		public long InsertOrThrow(string table, string nullColumnHack, ContentValues values)
		{
			return InsertWith(table, nullColumnHack, values, "INSERT");
		}

		long InsertOrLog(string table, string nullColumnHack, ContentValues values, string verb)
		{
			try {
				return InsertWith(table, nullColumnHack, values, verb);
			} catch (SQLException e) {
				Console.Error.WriteLine("SQLiteDatabase: Error inserting into " + table + ": " + e.Message);
				return -1;
			}
		}

		long InsertWith(string table, string nullColumnHack, ContentValues values, string verb)
		{
			var sql = new StringBuilder(verb + " INTO " + table + " (");
			if (values != null && values.Values.Count > 0) {
				sql.Append(string.Join(",", values.Values.Keys)).Append(") VALUES (");
				sql.Append(string.Join(",", values.Values.Select(v => "?"))).Append(")");
				return ExecuteInsert(sql.ToString(), values.Values.Values.ToList());
			}
			sql.Append(nullColumnHack).Append(") VALUES (NULL)");
			return ExecuteInsert(sql.ToString(), null);
		}

		public int Update(string table, ContentValues values, string whereClause, string[] whereArgs)
		{
			if (values == null || values.Values.Count == 0)
				throw new Java.Lang.IllegalArgumentException("Empty values");
			var sql = new StringBuilder("UPDATE " + table + " SET ");
			sql.Append(string.Join(",", values.Values.Keys.Select(k => k + "=?")));
			Clause(sql, " WHERE ", whereClause);
			var args = values.Values.Values.ToList();
			if (whereArgs != null)
				args.AddRange(whereArgs);
			return Run(sql.ToString(), args).Changes;
		}

		public int Delete(string table, string whereClause, string[] whereArgs)
		{
			return Run("DELETE FROM " + table + (string.IsNullOrEmpty(whereClause) ? "" : " WHERE " + whereClause), whereArgs).Changes;
		}

		// ---- transactions ----

		public void BeginTransaction()
		{
			Begin("BEGIN EXCLUSIVE;");
		}

		public void BeginTransactionNonExclusive()
		{
			Begin("BEGIN IMMEDIATE;");
		}

		void Begin(string sql)
		{
			Monitor.Enter(gate);
			try {
				if (levels.Count == 0)
					Run(sql, null);
				levels.Add(new Level());
			} catch {
				Monitor.Exit(gate);
				throw;
			}
		}

		Level Current()
		{
			if (!Monitor.IsEntered(gate) || levels.Count == 0)
				throw new Java.Lang.IllegalStateException("Cannot perform this operation because there is no current transaction.");
			return levels[levels.Count - 1];
		}

		public void SetTransactionSuccessful()
		{
			Level level = Current();
			if (level.Successful)
				throw new Java.Lang.IllegalStateException("Cannot perform this operation because the transaction has already been marked successful.  The only thing you can do now is call endTransaction().");
			level.Successful = true;
		}

		/// <summary>Ends the innermost transaction. A nested one that was not marked successful (or had a
		/// failed child) makes its parent fail; the outermost commits only when it succeeded, else rolls back.</summary>
		public void EndTransaction()
		{
			Level level = Current();
			try {
				levels.RemoveAt(levels.Count - 1);
				bool ok = level.Successful && !level.ChildFailed;
				if (levels.Count > 0) {
					if (!ok)
						levels[levels.Count - 1].ChildFailed = true;
				} else {
					Run(ok ? "COMMIT;" : "ROLLBACK;", null);
				}
			} finally {
				Monitor.Exit(gate);
			}
		}

		public void Close()
		{
			lock (gate) {
				if (connection == null)
					return;
				connection.Close();
				connection.Dispose();
				connection = null;
				while (levels.Count > 0) {
					levels.RemoveAt(levels.Count - 1);
					Monitor.Exit(gate);
				}
			}
		}
	}
}

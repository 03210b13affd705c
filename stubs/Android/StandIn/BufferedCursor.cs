// Stand-in for android.database.sqlite.SQLiteCursor: the rows of a query, all read when the query ran, with
// Android's CursorWindow conversions (NULL is null or 0, numbers read as text and text as numbers).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Database;

namespace StandIn
{
	internal sealed class BufferedCursor : Java.Lang.Object, ICursor
	{
		readonly string[] columns;
		readonly List<object[]> rows;
		int position = -1;
		bool closed;

		internal BufferedCursor(string[] columns, List<object[]> rows)
		{
			this.columns = columns;
			this.rows = rows;
		}

		public int Count { get { return rows.Count; } }
		public int Position { get { return position; } }
		public int ColumnCount { get { return columns.Length; } }
		public bool IsAfterLast { get { return rows.Count == 0 || position == rows.Count; } }
		public bool IsBeforeFirst { get { return rows.Count == 0 || position == -1; } }
		public bool IsClosed { get { return closed; } }

		public bool MoveToPosition(int target)
		{
			if (target >= rows.Count) {
				position = rows.Count;
				return false;
			}
			if (target < 0) {
				position = -1;
				return false;
			}
			position = target;
			return true;
		}

		public bool MoveToFirst() { return MoveToPosition(0); }
		public bool MoveToLast() { return MoveToPosition(rows.Count - 1); }
		public bool MoveToNext() { return MoveToPosition(position + 1); }
		public bool MoveToPrevious() { return MoveToPosition(position - 1); }

		/// <summary>As AbstractCursor: a "table." prefix is dropped, names compare ignoring case, -1 if absent.</summary>
		public int GetColumnIndex(string columnName)
		{
			columnName = columnName.Substring(columnName.LastIndexOf('.') + 1);
			for (int i = 0; i < columns.Length; i++)
				if (string.Equals(columns[i], columnName, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		public int GetColumnIndexOrThrow(string columnName)
		{
			int i = GetColumnIndex(columnName);
			if (i < 0)
				throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist");
			return i;
		}

		public string GetColumnName(int columnIndex) { return columns[columnIndex]; }
		public string[] GetColumnNames() { return (string[])columns.Clone(); }

		object Value(int column)
		{
			if (position < 0 || position >= rows.Count)
				throw new CursorIndexOutOfBoundsException(position, rows.Count);
			if (column < 0 || column >= columns.Length)
				throw new Java.Lang.IllegalStateException("Couldn't read row " + position + ", col " + column + " from CursorWindow.  Make sure the Cursor is initialized correctly before accessing data from it.");
			return rows[position][column];
		}

		public bool IsNull(int columnIndex) { return Value(columnIndex) == null; }

		public string GetString(int columnIndex)
		{
			object v = Value(columnIndex);
			if (v is double)
				return ((double)v).ToString("G6", CultureInfo.InvariantCulture).Replace("E", "e");
			if (v is byte[])
				return System.Text.Encoding.UTF8.GetString((byte[])v);
			return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		public long GetLong(int columnIndex)
		{
			object v = Value(columnIndex);
			if (v is long)
				return (long)v;
			if (v is double)
				return (long)(double)v;
			if (v is string) {
				long n;
				return long.TryParse(Regex.Match((string)v, @"^\s*[+-]?\d+").Value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n) ? n : 0;
			}
			if (v is byte[])
				throw new Android.Database.Sqlite.SQLiteException("unable to convert BLOB to long");
			return 0;
		}

		public double GetDouble(int columnIndex)
		{
			object v = Value(columnIndex);
			if (v is double)
				return (double)v;
			if (v is long)
				return (long)v;
			if (v is string) {
				double d;
				return double.TryParse(Regex.Match((string)v, @"^\s*[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
			}
			if (v is byte[])
				throw new Android.Database.Sqlite.SQLiteException("unable to convert BLOB to double");
			return 0;
		}

		public int GetInt(int columnIndex) { return (int)GetLong(columnIndex); }
		public float GetFloat(int columnIndex) { return (float)GetDouble(columnIndex); }

		public void Deactivate()
		{
		}

		public void Close()
		{
			closed = true;
		}
	}
}

// Stand-in for android.database.Cursor and the exceptions of android.database: a cursor over the rows of a
// query (the stand-in reads them all when the query runs, see StandIn/BufferedCursor.cs).
using System;
using Android.Runtime;

namespace Android.Database
{
	[Register("android/database/Cursor", "", "Android.Database.ICursorInvoker")]
	public interface ICursor : IJavaObject
	{
		int Count { get; }
		int Position { get; }
		int ColumnCount { get; }
		bool IsAfterLast { get; }
		bool IsBeforeFirst { get; }
		bool IsClosed { get; }
		bool MoveToFirst();
		bool MoveToLast();
		bool MoveToNext();
		bool MoveToPrevious();
		bool MoveToPosition(int position);
		int GetColumnIndex(string columnName);
		int GetColumnIndexOrThrow(string columnName);
		string GetColumnName(int columnIndex);
		string[] GetColumnNames();
		string GetString(int columnIndex);
		long GetLong(int columnIndex);
		int GetInt(int columnIndex);
		double GetDouble(int columnIndex);
		float GetFloat(int columnIndex);
		bool IsNull(int columnIndex);
		void Deactivate();
		void Close();
	}

	[Register("android/database/SQLException", DoNotGenerateAcw = true)]
	public class SQLException : Java.Lang.RuntimeException
	{
		public SQLException() { }
		public SQLException(string error) : base(error) { }
	}

	[Register("android/database/CursorIndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public class CursorIndexOutOfBoundsException : Java.Lang.IndexOutOfBoundsException
	{
		public CursorIndexOutOfBoundsException(int index, int size) : base("Index " + index + " requested, with a size of " + size) { }
	}
}

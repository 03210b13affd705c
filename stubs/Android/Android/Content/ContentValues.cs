// Stand-in for android.content.ContentValues: column names and the values that SQLiteDatabase's Insert,
// Replace and Update write.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	[Register("android/content/ContentValues", DoNotGenerateAcw = true)]
	public sealed class ContentValues : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public ContentValues()
		{
		}

		public void Put(string key, string value) { Values[key] = value; }
		public void Put(string key, int value) { Values[key] = (long)value; }
		public void Put(string key, long value) { Values[key] = value; }
		public void Put(string key, double value) { Values[key] = value; }
		public void PutNull(string key) { Values[key] = null; }

		public int Size()
		{
			return Values.Count;
		}
	}
}

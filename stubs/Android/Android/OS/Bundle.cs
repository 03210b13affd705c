// Stand-in for android.os.Bundle: a typed map of values; Get boxes values as Java objects (a long as Java.Lang.Long).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	[Register("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public interface IParcelable : IJavaObject
	{
	}

	[Register("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values;

		public Bundle()
		{
			values = new Dictionary<string, object>();
		}

		public Bundle(Bundle b)
		{
			values = new Dictionary<string, object>(b.values);
		}

		public bool ContainsKey(string key)
		{
			return values.ContainsKey(key);
		}

		public void Remove(string key)
		{
			values.Remove(key);
		}

		internal void Put(string key, object value)
		{
			values[key] = value;
		}

		internal T Value<T>(string key, T defaultValue = default(T))
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		/// <summary>The value as a Java object: java.lang.Long for a long, Integer, Boolean, String; null when absent.</summary>
		public Java.Lang.Object Get(string key)
		{
			object v;
			if (!values.TryGetValue(key, out v))
				return null;
			if (v is long)
				return new Java.Lang.Long((long)v);
			if (v is int)
				return new Java.Lang.Integer((int)v);
			if (v is bool)
				return new Java.Lang.Boolean((bool)v);
			if (v is string)
				return new Java.Lang.String((string)v);
			return v as Java.Lang.Object;
		}

		public void PutString(string key, string value) { values[key] = value; }
		public void PutBoolean(string key, bool value) { values[key] = value; }
		public void PutInt(string key, int value) { values[key] = value; }
		public void PutLong(string key, long value) { values[key] = value; }
		public void PutStringArray(string key, string[] value) { values[key] = value; }

		public string GetString(string key) { return Value<string>(key, null); }
		public string GetString(string key, string defaultValue) { return Value(key, defaultValue); }
		public bool GetBoolean(string key) { return Value(key, false); }
		public bool GetBoolean(string key, bool defaultValue) { return Value(key, defaultValue); }
		public int GetInt(string key) { return Value(key, 0); }
		public int GetInt(string key, int defaultValue) { return Value(key, defaultValue); }
		public long GetLong(string key) { return Value(key, 0L); }
		public long GetLong(string key, long defaultValue) { return Value(key, defaultValue); }
		public string[] GetStringArray(string key) { return Value<string[]>(key, null); }

		public override string ToString()
		{
			return "Bundle[" + string.Join(", ", values) + "]";
		}
	}
}

namespace Android.OS
{
	[Register("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
	public interface IBinder : IJavaObject
	{
	}
}

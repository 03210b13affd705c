// Stand-in for android.content.SharedPreferences: key/value files kept in Android's XML format under
// <device>/data/data/<package>/shared_prefs/, shared by every context that opens the same name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
	[Register("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
	public interface ISharedPreferences : IJavaObject
	{
		IDictionary<string, object> All { get; }
		bool Contains(string key);
		ISharedPreferencesEditor Edit();
		bool GetBoolean(string key, bool defValue);
		float GetFloat(string key, float defValue);
		int GetInt(string key, int defValue);
		long GetLong(string key, long defValue);
		string GetString(string key, string defValue);
	}

	[Register("android/content/SharedPreferences$Editor", "", "Android.Content.ISharedPreferencesEditorInvoker")]
	public interface ISharedPreferencesEditor : IJavaObject
	{
		void Apply();
		ISharedPreferencesEditor Clear();
		bool Commit();
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutFloat(string key, float value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutLong(string key, long value);
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor Remove(string key);
	}

	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
		readonly string file;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		SharedPreferences(string file)
		{
			this.file = file;
			if (!File.Exists(file))
				return;
			foreach (XElement e in XDocument.Load(file).Root.Elements()) {
				string name = (string)e.Attribute("name"), value = (string)e.Attribute("value");
				switch (e.Name.LocalName) {
				case "string": values[name] = e.Value; break;
				case "long": values[name] = long.Parse(value, CultureInfo.InvariantCulture); break;
				case "int": values[name] = int.Parse(value, CultureInfo.InvariantCulture); break;
				case "float": values[name] = float.Parse(value, CultureInfo.InvariantCulture); break;
				case "boolean": values[name] = bool.Parse(value); break;
				}
			}
		}

		internal static SharedPreferences Open(string file)
		{
			lock (open) {
				SharedPreferences p;
				if (!open.TryGetValue(file, out p))
					open[file] = p = new SharedPreferences(file);
				return p;
			}
		}

		public IDictionary<string, object> All
		{
			get { lock (values) return new Dictionary<string, object>(values); }
		}

		public bool Contains(string key)
		{
			lock (values) return values.ContainsKey(key);
		}

		T Get<T>(string key, T defValue)
		{
			lock (values) {
				object v;
				return values.TryGetValue(key, out v) ? (T)v : defValue;
			}
		}

		public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
		public float GetFloat(string key, float defValue) { return Get(key, defValue); }
		public int GetInt(string key, int defValue) { return Get(key, defValue); }
		public long GetLong(string key, long defValue) { return Get(key, defValue); }
		public string GetString(string key, string defValue) { return Get(key, defValue); }

		public ISharedPreferencesEditor Edit()
		{
			return new Editor(this);
		}

		void Save()
		{
			var root = new XElement("map", values.OrderBy(e => e.Key, StringComparer.Ordinal).Select(e => e.Value is string
				? new XElement("string", new XAttribute("name", e.Key), e.Value)
				: new XElement(e.Value is bool ? "boolean" : e.Value.GetType() == typeof(long) ? "long" : e.Value is int ? "int" : "float",
					new XAttribute("name", e.Key), new XAttribute("value", Convert.ToString(e.Value, CultureInfo.InvariantCulture).ToLowerInvariant()))));
			new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(file);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();
			bool clear;

			internal Editor(SharedPreferences prefs)
			{
				this.prefs = prefs;
			}

			ISharedPreferencesEditor Put(string key, object value)
			{
				lock (changes)
					changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
			public ISharedPreferencesEditor PutFloat(string key, float value) { return Put(key, value); }
			public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, value); }
			public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
			public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }
			public ISharedPreferencesEditor Remove(string key) { return Put(key, this); }

			public ISharedPreferencesEditor Clear()
			{
				clear = true;
				return this;
			}

			/// <summary>Applies the changes (a null string or a Remove deletes the key) and writes the file.</summary>
			public bool Commit()
			{
				lock (prefs.values) {
					if (clear)
						prefs.values.Clear();
					lock (changes)
						foreach (var c in changes)
							if (c.Value == null || c.Value == this)
								prefs.values.Remove(c.Key);
							else
								prefs.values[c.Key] = c.Value;
					prefs.Save();
				}
				return true;
			}

			public void Apply()
			{
				Commit();
			}
		}
	}
}

// Stand-in for android.content.Intent and android.content.ComponentName: an action, a target component (the app's
// C# type), data, flags, categories and typed extras.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		NoHistory = 0x40000000,
		SingleTop = 0x20000000,
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		ClearWhenTaskReset = 0x00080000,
		ReorderToFront = 0x00020000,
		ClearTask = 0x00008000,
	}

	[Register("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName(Context context, Type type) : this(StandIn.Device.Package, type)
		{
		}

		internal ComponentName(string package, Type type)
		{
			PackageName = package;
			Type = type;
		}

		public string PackageName { get; private set; }

		public string ClassName
		{
			get { return Type.FullName; }
		}

		internal Type Type { get; private set; }

		public override bool Equals(object obj)
		{
			var other = obj as ComponentName;
			return other != null && other.Type == Type && other.PackageName == PackageName;
		}

		public override int GetHashCode()
		{
			return Type.GetHashCode();
		}

		public override string ToString()
		{
			return "ComponentInfo{" + PackageName + "/" + ClassName + "}";
		}
	}

	[Register("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		Bundle extras;
		readonly List<string> categories = new List<string>();

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(Context packageContext, Type type)
		{
			Component = new ComponentName(packageContext, type);
		}

		public Intent(Intent o)
		{
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			Flags = o.Flags;
			Component = o.Component;
			categories.AddRange(o.categories);
			if (o.extras != null)
				extras = new Bundle(o.extras);
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ComponentName Component { get; set; }

		public ICollection<string> Categories
		{
			get { return categories.Count == 0 ? null : categories; }
		}

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent AddCategory(string category)
		{
			if (!categories.Contains(category))
				categories.Add(category);
			return this;
		}

		public Intent SetComponent(ComponentName component)
		{
			Component = component;
			return this;
		}

		internal void SetComponent(Type type)
		{
			Component = new ComponentName(StandIn.Device.Package, type);
		}

		/// <summary>A copy of the extras; null when there are none.</summary>
		public Bundle Extras
		{
			get { return extras == null ? null : new Bundle(extras); }
		}

		Intent Put(string name, object value)
		{
			if (extras == null)
				extras = new Bundle();
			extras.Put(name, value);
			return this;
		}

		public Intent PutExtra(string name, string value) { return Put(name, value); }
		public Intent PutExtra(string name, bool value) { return Put(name, value); }
		public Intent PutExtra(string name, int value) { return Put(name, value); }
		public Intent PutExtra(string name, long value) { return Put(name, value); }

		/// <summary>Replaces the extras with the other intent's (PendingIntent's UpdateCurrent).</summary>
		internal void ReplaceExtras(Intent o)
		{
			extras = o.extras == null ? null : new Bundle(o.extras);
		}

		public bool HasExtra(string name)
		{
			return extras != null && extras.ContainsKey(name);
		}

		public void RemoveExtra(string name)
		{
			if (extras != null)
				extras.Remove(name);
		}

		public string GetStringExtra(string name)
		{
			return extras == null ? null : extras.GetString(name);
		}

		public bool GetBooleanExtra(string name, bool defaultValue)
		{
			return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
		}

		public int GetIntExtra(string name, int defaultValue)
		{
			return extras == null ? defaultValue : extras.GetInt(name, defaultValue);
		}

		public long GetLongExtra(string name, long defaultValue)
		{
			return extras == null ? defaultValue : extras.GetLong(name, defaultValue);
		}

		/// <summary>A chooser (android.intent.action.CHOOSER) that offers the target to the apps that take it.</summary>
		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser);
			chooser.Put(ExtraIntent, target);
			chooser.PutExtra(ExtraTitle, title);
			return chooser;
		}

		/// <summary>For a chooser, the intent it offers.</summary>
		internal Intent ChooserTarget
		{
			get { return extras == null ? null : extras.Value<Intent>(ExtraIntent); }
		}

		/// <summary>Intent identity as PendingIntent sees it (Android's filterEquals: action, data, type, component, categories).</summary>
		internal bool FilterEquals(Intent o)
		{
			return o != null && Action == o.Action && Equals(Data, o.Data) && Type == o.Type && Equals(Component, o.Component) && categories.SequenceEqual(o.categories);
		}

		public override string ToString()
		{
			return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Type != null ? "typ=" + Type + " " : "") + (Component != null ? "cmp=" + Component.ClassName + " " : "") + (extras != null ? "(has extras) " : "") + "}";
		}
	}
}

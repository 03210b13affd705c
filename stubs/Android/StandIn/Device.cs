// Stand-in for the phone itself: where its storage lives, who its user is, the app's manifest, and the entry points the
// device program and the tests use to drive the app (launch, looper, back/keys, notifications, pushes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

[assembly: InternalsVisibleTo("Device")]
[assembly: InternalsVisibleTo("Evvilia.Tests")]

namespace StandIn
{
	internal static partial class Device
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		static XElement manifest;

		/// <summary>The device's storage: data/data/&lt;package&gt;/... and sdcard/ live under it.</summary>
		internal static string Root { get; set; } = Path.Combine(Path.GetTempPath(), "evvilia-device");

		/// <summary>The device's Facebook user, "&lt;id&gt; &lt;first&gt; &lt;last&gt;"; null when nobody is signed in to Facebook.</summary>
		internal static string FacebookUser { get; set; }

		internal static string Package
		{
			get { return (string)Manifest.Attribute("package") ?? "cz.evvilia.Evvilia"; }
		}

		internal static string AppData
		{
			get { return Path.Combine(Root, "data", "data", Package); }
		}

		/// <summary>Context.GetDatabasePath(name): &lt;root&gt;/data/data/&lt;package&gt;/databases/&lt;name&gt; (the folder is created).</summary>
		internal static string DatabasePath(string name)
		{
			return InFolder("databases", name);
		}

		internal static string InFolder(string folder, string name)
		{
			string dir = Path.Combine(AppData, folder);
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}

		/// <summary>The app's Properties/AndroidManifest.xml (copied beside the app assembly).</summary>
		internal static XElement Manifest
		{
			get
			{
				if (manifest == null) {
					string file = Path.Combine(ResourceTable.AppDirectory, "Properties", "AndroidManifest.xml");
					manifest = File.Exists(file) ? XDocument.Load(file).Root : new XElement("manifest");
				}
				return manifest;
			}
		}

		internal static string ManifestValue(XElement e, string name)
		{
			return (string)e.Attribute(android + name);
		}

		/// <summary>The app's type named by a manifest entry or a component class name.</summary>
		internal static Type AppType(string name)
		{
			return ResourceTable.App.GetType(name) ?? ResourceTable.App.GetTypes().FirstOrDefault(t => t.Name == name.TrimStart('.'));
		}

		/// <summary>The activity the launcher starts: the manifest's MAIN/LAUNCHER entry, else [Activity(MainLauncher = true)].</summary>
		internal static Type LauncherActivity
		{
			get
			{
				XElement a = Manifest.Descendants("activity").FirstOrDefault(e => e.Descendants("category").Any(c => ManifestValue(c, "name") == Intent.CategoryLauncher));
				if (a != null)
					return AppType(ManifestValue(a, "name"));
				return ResourceTable.App.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t) && (t.GetCustomAttributes(typeof(ActivityAttribute), false).FirstOrDefault() as ActivityAttribute)?.MainLauncher == true);
			}
		}

		/// <summary>Receivers whose manifest intent filter names the action.</summary>
		internal static IEnumerable<Type> Receivers(string action)
		{
			return Manifest.Descendants("receiver").Where(r => r.Descendants("action").Any(a => ManifestValue(a, "name") == action)).Select(r => AppType(ManifestValue(r, "name")));
		}

		// --- Driving the app (call these on the thread that plays the UI thread) ---

		/// <summary>Starts the launcher activity (or brings the app's task back to the front) and runs what is due.</summary>
		internal static Activity Launch()
		{
			var intent = new Intent(Intent.ActionMain);
			intent.AddCategory(Intent.CategoryLauncher);
			intent.SetComponent(LauncherActivity);
			Looper.Bind();
			Activity a = Activity.Stack.Count > 0 ? Activity.BringToFront() : Activity.Launch(LauncherActivity, intent);
			Looper.RunPending();
			return a;
		}

		internal static IReadOnlyList<Activity> Activities
		{
			get { return Activity.Stack.ToList(); }
		}

		/// <summary>The activity on top of the task (null when the app has ended).</summary>
		internal static Activity Top
		{
			get { return Activity.Top; }
		}

		internal static IReadOnlyList<Dialog> Dialogs
		{
			get { lock (Dialog.Showing) return Dialog.Showing.ToList(); }
		}

		internal static IReadOnlyList<KeyValuePair<int, Notification>> Notifications
		{
			get { lock (NotificationManager.Posted) return NotificationManager.Posted.ToList(); }
		}

		/// <summary>Intents the app started that no activity of the app handles (share choosers, links...).</summary>
		internal static IReadOnlyList<Intent> Shares
		{
			get { lock (Activity.External) return Activity.External.ToList(); }
		}

		internal static IReadOnlyList<AlarmManager.Alarm> Alarms
		{
			get { lock (AlarmManager.Pending) return AlarmManager.Pending.ToList(); }
		}

		internal static IReadOnlyList<long[]> Vibrations
		{
			get { lock (Vibrator.Done) return Vibrator.Done.ToList(); }
		}

		/// <summary>Taps notification n (0 = oldest): sends its content intent; auto-cancel removes it.</summary>
		internal static void OpenNotification(int n)
		{
			KeyValuePair<int, Notification> posted = Notifications[n];
			if ((posted.Value.Flags & NotificationFlags.AutoCancel) != 0)
				NotificationManager.Remove(posted.Key);
			if (posted.Value.ContentIntent != null)
				posted.Value.ContentIntent.Send();
			Looper.RunPending();
		}

		/// <summary>The back key: cancels the top dialog, else goes to the top activity.</summary>
		internal static void Back()
		{
			Key(Keycode.Back);
		}

		/// <summary>A key press (down and up) on the top dialog or activity.</summary>
		internal static void Key(Keycode code)
		{
			Looper.Bind();
			Dialog dialog = Dialogs.LastOrDefault();
			if (dialog != null) {
				if (code == Keycode.Back)
					dialog.OnBackPressed();
			} else if (Top != null) {
				Top.OnKeyDown(code, new KeyEvent(KeyEventActions.Down, code));
				Top.OnKeyUp(code, new KeyEvent(KeyEventActions.Up, code));
			}
			Looper.RunPending();
		}

		/// <summary>A Google Cloud Messaging push: a c2dm RECEIVE broadcast carrying the extras.</summary>
		internal static void Push(IDictionary<string, string> extras)
		{
			var intent = new Intent("com.google.android.c2dm.intent.RECEIVE");
			foreach (var e in extras)
				intent.PutExtra(e.Key, e.Value);
			Application.Context.SendBroadcast(intent);
			Looper.RunPending();
		}

		/// <summary>Runs what is due on the UI looper now.</summary>
		internal static void RunPending()
		{
			Looper.RunPending();
		}

		/// <summary>Jumps the device clock forward, running what falls due on the way.</summary>
		internal static void Advance(TimeSpan span)
		{
			Looper.Advance(span);
		}

		/// <summary>Runs the UI looper in real time (worker threads go on meanwhile) until the time is up or the condition holds.</summary>
		internal static bool Run(TimeSpan span, Func<bool> until = null)
		{
			return Looper.Run(span, until);
		}
	}
}

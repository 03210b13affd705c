// Stand-in for the phone's screen and touch: carries out the typed commands on the running app and prints what the
// screen shows (the top activity's views, list rows with their texts and colours, maps with their markers, dialogs,
// toasts, notifications, alarms and shares).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Dranerel.Pulltorefresh.Library;
using Fenverel.Wheel.Widget;

namespace Device
{
	public class Phone
	{
		public const string Help = "commands: screen | tap ID | type ID TEXT | row ID N (ID/K: K-th child of ID) | back | key KEYCODE | pull ID | scroll ID | "
			+ "wait SECONDS | push KEY=VALUE... | notify N | gps LAT,LNG | quit";

		/// <summary>How long the phone waits for the app to settle after a command (worker threads, posted work).</summary>
		public TimeSpan SettleTime = TimeSpan.FromSeconds(20);

		/// <summary>Starts the app's launcher activity and returns the first screen.</summary>
		public string Start()
		{
			System.Reflection.Assembly.Load("Evvilia");
			StandIn.Device.Launch();
			Settle();
			return Screen();
		}

		/// <summary>Carries out one command and returns the screen after it (or what went wrong).</summary>
		public string Execute(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			try {
				switch (words[0]) {
				case "screen":
					break;
				case "tap":
					Find<View>(words[1]).PerformClick();
					break;
				case "type":
					Find<EditText>(words[1]).Text = words.Length > 2 ? words[2] : "";
					break;
				case "row":
					Row(words[1], int.Parse(words[2]));
					break;
				case "back":
					StandIn.Device.Back();
					break;
				case "key":
					Key(words[1]);
					break;
				case "pull":
					Pull(Find<View>(words[1]));
					break;
				case "scroll":
					Drag(Find<View>(words[1]), 450, 50);
					break;
				case "wait":
					StandIn.Device.Advance(TimeSpan.FromSeconds(double.Parse(words[1], CultureInfo.InvariantCulture)));
					break;
				case "push":
					StandIn.Device.Push(line.Trim().Substring(4).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : ""));
					break;
				case "notify":
					StandIn.Device.OpenNotification(int.Parse(words[1]));
					break;
				case "gps":
					string[] at = words[1].Split(',');
					StandIn.Device.Location = Tuple.Create(double.Parse(at[0], CultureInfo.InvariantCulture), double.Parse(at[1], CultureInfo.InvariantCulture));
					return "location " + words[1];
				default:
					return Help;
				}
			} catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidOperationException) {
				return "! " + e.Message;
			}
			Settle();
			return Screen();
		}

		/// <summary>Runs the UI looper until no posted work is due and no worker thread is busy.</summary>
		public void Settle()
		{
			StandIn.Device.Run(SettleTime, () => StandIn.Workers.Idle && !Looper.HasDue);
		}

		/// <summary>The window that takes touches: the top dialog, else the top activity.</summary>
		static View Window
		{
			get {
				Dialog dialog = StandIn.Device.Dialogs.LastOrDefault();
				if (dialog != null)
					return dialog.ContentView;
				if (StandIn.Device.Top == null)
					throw new InvalidOperationException("the app is not running");
				return StandIn.Device.Top.ContentView;
			}
		}

		/// <summary>The first shown view with the id (by its resource name) in the top window; "ID/K" names the
		/// K-th child of that view (for views the app makes in code, which have no id).</summary>
		public static T Find<T>(string id) where T : View
		{
			int slash = id.LastIndexOf('/');
			if (slash > 0) {
				View child = Find<ViewGroup>(id.Substring(0, slash)).GetChildAt(int.Parse(id.Substring(slash + 1)));
				if (!(child is T))
					throw new ArgumentException(id + " is not a shown " + typeof(T).Name);
				return (T)child;
			}
			int value = ResourceTable.Id("Id", id);
			if (value == 0)
				throw new ArgumentException("no view id " + id);
			View view = Shown(Window).FirstOrDefault(v => v.Id == value);
			if (view == null)
				throw new ArgumentException(id + " is not on the screen");
			if (!(view is T))
				throw new ArgumentException(id + " is a " + view.GetType().Name + ", not a " + typeof(T).Name);
			return (T)view;
		}

		static IEnumerable<View> Shown(View view)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				yield break;
			yield return view;
			var group = view as ViewGroup;
			if (group != null)
				for (int i = 0; i < group.ChildCount; i++)
					foreach (View v in Shown(group.GetChildAt(i)))
						yield return v;
		}

		static void Row(string id, int position)
		{
			View view = Find<View>(id);
			if (view is PullToRefreshBase)
				view = (View)((PullToRefreshBase)view).RefreshableView;
			if (view is WheelView)
				((WheelView)view).SetCurrentItem(position, true);
			else if (view is AbsListView) {
				// A finger scrolls the row into sight first (the list's scroll listener hears of it), then taps it.
				((AbsListView)view).SmoothScrollToPosition(position);
				((AbsListView)view).TapRow(position);
			}
			else
				throw new ArgumentException(id + " has no rows");
		}

		static void Key(string name)
		{
			Keycode code;
			if (!Enum.TryParse(name, true, out code))
				throw new ArgumentException("no key " + name + " (e.g. Back, VolumeUp, VolumeDown, Enter)");
			EditText editor = code == Keycode.Enter ? Shown(Window).OfType<EditText>().FirstOrDefault(e => e.IsFocused) : null;
			if (editor != null)
				editor.OnEditorAction(editor.ImeOptions == 0 ? Android.Views.InputMethods.ImeAction.Done : editor.ImeOptions);
			else
				StandIn.Device.Key(code);
		}

		/// <summary>A finger put down near the top of the view, drawn down 400 pixels and lifted.</summary>
		static void Pull(View view)
		{
			Drag(view, 50, 450);
		}

		/// <summary>A finger put down at one height in the view, drawn to another in 8 steps and lifted (drawn up, it
		/// scrolls the content on).</summary>
		static void Drag(View view, int from, int to)
		{
			view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 100, from, 0));
			for (int step = 1; step <= 8; step++)
				view.DispatchTouchEvent(MotionEvent.Obtain(0, step * 20, MotionEventActions.Move, 100, from + step * (to - from) / 8, 0));
			view.DispatchTouchEvent(MotionEvent.Obtain(0, 200, MotionEventActions.Up, 100, to, 0));
		}

		// ---- the screen ----

		/// <summary>What the screen shows now, as text.</summary>
		public string Screen()
		{
			var text = new StringBuilder();
			Activity top = StandIn.Device.Top;
			text.AppendLine(top == null ? "[the app is not running]" : "[" + top.GetType().Name + "]");
			if (top != null)
				Tree(text, top.ContentView, 1);
			foreach (Dialog dialog in StandIn.Device.Dialogs) {
				text.AppendLine("--- " + dialog.GetType().Name + " ---");
				Tree(text, dialog.ContentView, 1);
			}
			lock (Toast.Shown) {
				foreach (string toast in Toast.Shown)
					text.AppendLine("toast: " + toast);
				Toast.Shown.Clear();
			}
			int n = 0;
			foreach (var posted in StandIn.Device.Notifications)
				text.AppendLine("notification " + n++ + ": " + posted.Value);
			foreach (var alarm in StandIn.Device.Alarms)
				text.AppendLine("alarm: " + alarm);
			foreach (var share in StandIn.Device.Shares)
				text.AppendLine("share: " + Share(share));
			return text.ToString().TrimEnd();
		}

		/// <summary>A chooser as its title and what it offers (type, subject, text); another outside intent as it is.</summary>
		static string Share(Android.Content.Intent intent)
		{
			Android.Content.Intent target = intent.ChooserTarget;
			if (target == null)
				return intent.ToString();
			return "\"" + intent.GetStringExtra(Android.Content.Intent.ExtraTitle) + "\" " + target.Action + " " + target.Type
				+ " subject \"" + target.GetStringExtra(Android.Content.Intent.ExtraSubject) + "\" text \"" + target.GetStringExtra(Android.Content.Intent.ExtraText) + "\"";
		}

		static void Tree(StringBuilder text, View view, int depth)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			string line = Describe(view);
			if (line != null) {
				text.Append(' ', depth * 2).AppendLine(line);
				depth++;
			}
			if (view is AbsListView) {
				var list = (AbsListView)view;
				for (int i = list.FirstVisiblePosition; i <= list.LastVisiblePosition; i++)
					text.Append(' ', depth * 2).AppendLine("[" + i + "] " + Flat(list.GetRow(i)));
				if (list.LastVisiblePosition < list.Count - 1)
					text.Append(' ', depth * 2).AppendLine("... " + (list.Count - 1 - list.LastVisiblePosition) + " more rows");
				return;
			}
			if (view is WheelView) {
				var wheel = (WheelView)view;
				var rows = ((JavaLibraries.WheelView)JavaVM.JavaOf(wheel.Handle)).ItemsLayout;
				for (int i = 0; rows != null && i < rows.ChildCount; i++)
					text.Append(' ', depth * 2).AppendLine((i == rows.ChildCount / 2 ? "> " : "  ") + Flat(rows.GetChildAt(i)));
				return;
			}
			if (view is Android.Gms.Maps.MapView) {
				var map = ((Android.Gms.Maps.MapView)view).Map;
				text.Append(' ', depth * 2).AppendLine("map at " + Point(map.CameraPosition.Target) + " zoom " + map.CameraPosition.Zoom.ToString("0.#", CultureInfo.InvariantCulture));
				foreach (var marker in map.Markers)
					text.Append(' ', depth * 2).AppendLine("  marker at " + Point(marker.Position));
				return;
			}
			var group = view as ViewGroup;
			if (group != null)
				for (int i = 0; i < group.ChildCount; i++)
					Tree(text, group.GetChildAt(i), depth);
		}

		static string Point(Android.Gms.Maps.Model.LatLng p)
		{
			return p.Latitude.ToString("0.0####", CultureInfo.InvariantCulture) + "," + p.Longitude.ToString("0.0####", CultureInfo.InvariantCulture);
		}

		/// <summary>"id Type "text"" (then "(disabled)" and a text colour other than black) for a view with an id or text; null for a plain container.</summary>
		static string Describe(View view)
		{
			string id = IdName(view.Id);
			string text = view is TextView ? ((TextView)view).Text : null;
			if (view is EditText && string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(((EditText)view).Hint))
				text = "(" + ((EditText)view).Hint + ")";
			if (id == null && string.IsNullOrEmpty(text) && !(view is AbsListView) && !(view is WheelView))
				return null;
			var line = new StringBuilder();
			if (id != null)
				line.Append(id).Append(' ');
			line.Append(view.GetType().Name);
			if (!string.IsNullOrEmpty(text))
				line.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
			if (!view.Enabled)
				line.Append(" (disabled)");
			if (view is TextView && ((TextView)view).CurrentTextColor != Android.Graphics.Color.Black.ToArgb())
				line.Append(" #").Append((((TextView)view).CurrentTextColor & 0xffffff).ToString("x6"));
			return line.ToString();
		}

		static string Flat(View view)
		{
			if (view == null)
				return "";
			var texts = Shown(view).Select(v => v is TextView ? ((TextView)v).Text : Colour(v)).Where(t => !string.IsNullOrEmpty(t)).Select(t => t.Replace("\n", " "));
			return string.Join(" | ", texts);
		}

		/// <summary>"#rrggbb" for a view that shows a colour (a strip or a patch in a row), else null.</summary>
		static string Colour(View view)
		{
			var colour = view.Background as Android.Graphics.Drawables.ColorDrawable;
			if (colour == null || colour.Color.A == 0)
				return null;
			return "#" + (colour.Color.ToArgb() & 0xffffff).ToString("x6");
		}

		static string IdName(int id)
		{
			if (id == 0)
				return null;
			try {
				var name = ResourceTable.Name(id);
				return name.Key == "Id" ? name.Value : null;
			} catch (Resources.NotFoundException) {
				return null;
			}
		}
	}
}

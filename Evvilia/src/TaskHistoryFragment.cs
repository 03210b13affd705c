/*
 * Shows one task history list, of completed, rejected or sent tasks, chosen by Type. Type must be
 * set before OnCreate. OnCreate loads the current user's tasks of that kind and hands them to a
 * TaskHistoryBaseAdapter. OnCreateView adds a header row that cannot be selected and sends row
 * clicks to the host activity through ITaskHistoryFragmentListener. The listener is taken in
 * OnAttach and cleared in OnDetach.
 */
using System;
using System.Collections.Generic;
using System.Json;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
	public class TaskHistoryFragment : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// Same members as the adapter's enum but a separate type, so OnCreate maps one onto the
		/// other explicitly.
		/// </summary>
		public enum TaskHistoryType { Completed, Rejected, Sent };
		private ITaskHistoryFragmentListener listener;
		private ListView lvTaskHistory;
		private Typeface tf_header;
		private View view;
		public TaskHistoryType Type { get; set; }
		private TaskHistoryBaseAdapter adapter;

		public TaskHistoryFragment ()
		{
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			tf_header = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");

			List<Task> tasks;
			TaskHistoryBaseAdapter.TaskHistoryType adapter_type;
			if (Type == TaskHistoryType.Completed) {
				// The current user's id is read from storage under "CurrentUserId" for both the
				// tasks and the user.
				tasks = DataObjects.GetTasks (DataStorage.GetLong ("CurrentUserId", Activity), DataObjects.TaskType.Completed, Activity);
				adapter_type = TaskHistoryBaseAdapter.TaskHistoryType.Completed;
			} else if (Type == TaskHistoryType.Sent) {
				tasks = DataObjects.GetTasks (DataStorage.GetLong ("CurrentUserId", Activity), DataObjects.TaskType.Send, Activity);
				adapter_type = TaskHistoryBaseAdapter.TaskHistoryType.Sent;
			} else {
				tasks = DataObjects.GetTasks (DataStorage.GetLong ("CurrentUserId", Activity), DataObjects.TaskType.Rejected, Activity);
				adapter_type = TaskHistoryBaseAdapter.TaskHistoryType.Rejected;
			}
			adapter = new TaskHistoryBaseAdapter (Activity, adapter_type);
			User user = DataObjects.GetUser (DataStorage.GetLong ("CurrentUserId", Activity), Activity);
			adapter.InitData (tasks, user);
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate (Resource.Layout.TaskHistoryList, container, false);

			lvTaskHistory = view.FindViewById<ListView> (Resource.Id.lvTaskHistory);
			lvTaskHistory.DividerHeight = 0;

			TextView tv_header = (TextView)inflater.Inflate (Resource.Layout.ListHeader, null);
			tv_header.SetTypeface (tf_header, TypefaceStyle.Bold);
			tv_header.PaintFlags = tv_header.PaintFlags | PaintFlags.UnderlineText;

			if (Type == TaskHistoryType.Completed) {
				tv_header.Text = GetString (Resource.String.completed).ToUpper ();
			} else if (Type == TaskHistoryType.Rejected) {
				tv_header.Text = GetString (Resource.String.rejected).ToUpper ();
			} else {
				tv_header.Text = GetString (Resource.String.sent).ToUpper ();
			}

			// The header takes position 0, so adapter positions are one less than list positions.
			lvTaskHistory.AddHeaderView (tv_header, null, false);
			lvTaskHistory.Adapter = adapter;

			lvTaskHistory.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {
				// For a header click this passes -1; GetItem then returns null and the type test
				// fails, so nothing happens.
				if(adapter.GetItem(e.Position-1) is TaskItem)
				{
					// Disables the list before notifying, so later taps are not delivered; nothing
					// in this fragment enables it again.
					lvTaskHistory.Enabled = false;
					TaskItem item = (TaskItem)adapter.GetItem(e.Position-1);
					listener.OnTaskClicked(item.id);
				}
			};

			return view;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			((MainActivity)Activity).SetTopButtons (Resource.Drawable.back_button_states, 0);
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			// The listener stays null when the activity does not implement the interface.
			var activity_listener = activity as ITaskHistoryFragmentListener;
			if (activity_listener != null)
			{
				listener = activity_listener;
			}
		}

		public override void OnDetach ()
		{
			// Cleared before the base call, so nothing keeps the detached activity.
			listener = null;

			base.OnDetach ();
		}

		public void OnButtonBackClicked()
		{
			listener.OnTaskHistoryButtonBackClicked ();
		}

		public void ShowButtons()
		{
		}

		public void HideButtons()
		{
		}

		/// <summary>
		/// Only OnTaskClicked and OnTaskHistoryButtonBackClicked are called from this fragment.
		/// </summary>
		public interface ITaskHistoryFragmentListener
		{
			void OnTaskClicked (long id);
			void OnTaskCreate(DateTime? time, string text);
			void OnTaskHistoryButtonBackClicked();
			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}
	}
}

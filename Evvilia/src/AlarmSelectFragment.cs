/*
 * Lets the user pick an alarm time as a fixed offset before the current task's deadline.
 * OnCreateView builds the list of choices, starting with a clear-alarm entry and adding only those
 * offsets that still lie in the future. A click maps the row position back to its offset, writes
 * the alarm into the task, and hands the task to the host activity through the listener.
 * CurrentTask must be set before the view is created, because the list is built from the task's
 * deadline. The listener is taken from the activity in OnAttach and dropped in OnDetach.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
    public class AlarmSelectFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Read in OnCreateView and changed by the click handler, so it must be assigned through
        /// CurrentTask before the view is created.
        /// </summary>
        private Task task;
        private IAlarmSelectFragmentListener listener;
        private Android.Views.View view;
        private ListView lvAlarm;
        private TextView tvPageHeader;
        private Typeface tf_text;
        /// <summary>
        /// Not used here beyond being passed back to the listener with each click.
        /// </summary>
        private bool task_edit_mode;

        public AlarmSelectFragment()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            tf_text = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.alarm_select, container, false);

            tvPageHeader = (TextView)view.FindViewById(Resource.Id.tv_page_header);
            lvAlarm = (ListView)view.FindViewById(Resource.Id.lv_alarm);

            tvPageHeader.SetTypeface(tf_text, TypefaceStyle.Bold);
            tvPageHeader.PaintFlags = tvPageHeader.PaintFlags | PaintFlags.SubpixelText;

            tvPageHeader.Text = tvPageHeader.Text.ToUpper();

            // Position 0 is always the entry that clears the alarm.
            List<string> data = new List<string>();
            data.Add(GetString(Resource.String.alarm_add_empty));

            // The checks run from the shortest offset to the longest, so once one fails all later
            // ones fail too, and row i always means the same offset as case i in the click
            // handler. Example: with a deadline 20 minutes from now, deadline minus 10 minutes is
            // still ahead and is added, while deadline minus 30 minutes is 10 minutes ago, so it
            // and every longer offset are skipped.
            if (task.deadline != null)
            {
                DateTime deadline = task.deadline.ConvertToDateTime();
                if (deadline.AddMinutes(-10) > DateTime.Now)
                    data.Add(GetString(Resource.String.alarm_add_10_minutes));
            }


            if (task.deadline != null)
            {
                DateTime deadline = task.deadline.ConvertToDateTime();
                if (deadline.AddMinutes(-30) > DateTime.Now)
                    data.Add(GetString(Resource.String.alarm_add_30_minutes));
            }

            if (task.deadline != null)
            {
                DateTime deadline = task.deadline.ConvertToDateTime();
                if (deadline.AddHours(-1) > DateTime.Now)
                    data.Add(GetString(Resource.String.alarm_add_1_hour));
            }

            if (task.deadline != null)
            {
                DateTime deadline = task.deadline.ConvertToDateTime();
                if (deadline.AddHours(-2) > DateTime.Now)
                    data.Add(GetString(Resource.String.alarm_add_3_hours));
            }

            if (task.deadline != null)
            {
                DateTime deadline = task.deadline.ConvertToDateTime();
                if (deadline.AddDays(-1) > DateTime.Now)
                    data.Add(GetString(Resource.String.alarm_add_1_day));
            }

            lvAlarm.Adapter = new AlarmSelectBaseAdapter(Activity, data);

            lvAlarm.ItemClick += (sender, e) =>
            {
                // Set on every click, including the one that clears the alarm.
                TaskChanged = true;

                // Each case recomputes the time from the deadline, so the alarm is stored as a
                // fixed offset before it. With no deadline only row 0 exists, and that case never
                // reads the deadline.
                switch (e.Position)
                {
                            case 0:
                                task.alarm = null;
                                break;
                            case 1:
                                task.alarm = task.deadline.ConvertToDateTime().AddMinutes(-10).ConvertToString();
                                break;
                            case 2:
                                task.alarm = task.deadline.ConvertToDateTime().AddMinutes(-30).ConvertToString();
                                break;
                            case 3:
                                task.alarm = task.deadline.ConvertToDateTime().AddHours(-1).ConvertToString();
                                break;
                            case 4:
                                task.alarm = task.deadline.ConvertToDateTime().AddHours(-2).ConvertToString();
                                break;
                            case 5:
                                task.alarm = task.deadline.ConvertToDateTime().AddDays(-1).ConvertToString();
                                break; 
                }

                    // The task goes back with the flags so the host can decide how to store it.
                    listener.OnAlarmItemClicked(task, TaskChanged, task_edit_mode);
            };

            return view;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);

            // The activity becomes the listener only if it implements the interface; otherwise the
            // field keeps its previous value.
            var inActivity = activity as IAlarmSelectFragmentListener;
            if (inActivity != null)
                listener = inActivity;
        }


        public override void OnDetach()
        {
            // Cleared so the fragment holds no reference to an activity it has left.
            listener = null;
            base.OnDetach();
        }

        public void OnButtonBackClicked()
        {
            listener.OnAlarmSelectButtonBackClicked();
        }

        /// <summary>
        /// Write-only; the task is read back only through the listener callback.
        /// </summary>
        public Task CurrentTask
        {
            set
            {
                task = value;
            }
        }

        public bool TaskChanged
        {
            get;
            set;
        }

        public bool TaskEditMode
        {
            get
            {
                return task_edit_mode;
            }
            set
            {
                task_edit_mode = value;
            }
        }

        /// <summary>
        /// Implemented by the host activity, which receives the chosen alarm and the back action.
        /// </summary>
        public interface IAlarmSelectFragmentListener
        {
            void OnAlarmSelectButtonBackClicked();
            void OnAlarmItemClicked(Task task, bool task_changed, bool task_edit_mode);
            EditText TopEditText { get; }
            ImageButton ActionButton { get; }
        }
    }
}

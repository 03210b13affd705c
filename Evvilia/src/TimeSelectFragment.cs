/*
 * Lets the user pick an optional start date and deadline for a task on two groups of scrolling
 * wheels (day, hour, five-minute step), then writes the choice back into the task and hands it to
 * the hosting activity. OnCreateView works out each group's allowed range and starting value from
 * the current time and the task's stored dates, builds the six wheels, and wires the click and
 * scroll handlers. The scroll handlers call GetStartDate or GetEndDate, which read the wheel
 * positions into start_date or end_date and clamp them through SetStartDate or SetEndDate, which
 * move the wheels and refresh the label. The nullable startdate and deadline fields hold what
 * confirm will save, with null meaning no date. The task must be assigned through CurrentTask, or
 * restored from the saved bundle in OnCreate, before the view is created.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Fenverel.Wheel.Widget;
using Fenverel.Wheel.Widget.Adapters;
using Android.Graphics;
using Android.App;
using Java.Lang;
using Android.Content;
using System.Linq;
using Newtonsoft.Json;

namespace cz.evvilia.Evvilia
{
	public class TimeSelectFragment : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// The task being edited; OnCreateView reads its dates directly, so it must be non-null by
		/// then.
		/// </summary>
		private Task task;

		/// <summary>
		/// Set to true by OnButtonConfirmClicked when either date string differs from the stored
		/// one; kept across recreation through the saved bundle.
		/// </summary>
		public bool TaskChanged { get; set; }

		/// <summary>
		/// Reads as true when the flag was set or the task has id 0, so a task without an id always
		/// counts as being edited; the getter needs task to be assigned.
		/// </summary>
		public bool TaskEditMode
		{
			get
			{
				if (task_edit_mode || task.id == 0)
				{
					return true;
				}
				return false;
			}

			set
			{
				task_edit_mode = value;
			}
		}

		public Task CurrentTask
		{
			get
			{
				return task;
			}

			set
			{
				task = value;
			}
		}

		/// <summary>
		/// Assigned in OnAttach only when the host activity implements the interface, and cleared
		/// again in OnDetach.
		/// </summary>
		private ITimeSelectFragmentListener listener;

		private View view;
		private Typeface tf_text;

		/// <summary>
		/// start_min is both the earliest start and the date of item 0 on the start day wheel;
		/// start_date always mirrors the wheels.
		/// </summary>
		private DateTime start_date, start_init, start_min, start_max; // Dates used for wheels
		private WheelView start_day, start_hours, start_mins; // Wheels - 1st group
		private DateTime end_date, end_init, end_min, end_max; // Dates used for wheels
		private WheelView end_day, end_hours, end_mins; // Wheels - 2nd group

		private TextView tvPageHeader, tvStartDateTitle, tvDeadlineTitle, tvSomeday, tvStartDate, tvDeadline;
		private RelativeLayout rlStartDate, rlDeadline;
		private Button btnConfirm;

		/// <summary>
		/// Unlike start_date, this stays null until the user opens the start picker or scrolls, so
		/// an untouched task keeps having no start.
		/// </summary>
		private DateTime? startdate = null; // Date of beginning of the task (if null -> task without date)
		private DateTime? deadline = null;  // Date of end of task (if null -> task without date)

		private bool task_edit_mode = false;

		public TimeSelectFragment() {
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Restores only when no task was assigned before OnCreate, so a task set through
			// CurrentTask takes priority over saved state.
			if (task == null && savedInstanceState != null)
			{
				// Keys must match the ones written in OnSaveInstanceState.
				task = JsonConvert.DeserializeObject<Task>(savedInstanceState.GetString("task"));
				task_edit_mode = savedInstanceState.GetBoolean("task_edit_mode");
				TaskChanged = savedInstanceState.GetBoolean("task_changed");
			}

			// Loaded once here and applied to the labels in BindFonts.
			tf_text = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
		}

		public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.fragment_timeselect, container, false);

			LinearLayout wheel_group_1 = (LinearLayout)view.FindViewById(Resource.Id.wheel_group_1);
			LinearLayout wheel_group_2 = (LinearLayout)view.FindViewById(Resource.Id.wheel_group_2);

			tvPageHeader = (TextView)view.FindViewById(Resource.Id.tvPageHeader);
			tvStartDateTitle = (TextView)view.FindViewById(Resource.Id.tvStartDateTitle);
			tvDeadlineTitle = (TextView)view.FindViewById(Resource.Id.tvDeadlineTitle);
			tvStartDate = (TextView)view.FindViewById(Resource.Id.tvStartDate);
			tvDeadline = (TextView)view.FindViewById(Resource.Id.tvDeadline);
			tvSomeday = (TextView)view.FindViewById(Resource.Id.tvSomeday);

			btnConfirm = (Button)view.FindViewById(Resource.Id.btnConfirm);

			rlStartDate = (RelativeLayout)view.FindViewById(Resource.Id.rlStartDate);
			rlDeadline = (RelativeLayout)view.FindViewById(Resource.Id.rlDeadline);

			// Dates for start
			start_init = DateTime.Now.AddMinutes(16).RoundTimeUp();

			//if user scrolls outside the screen boundaries scroll back
			start_max = DateTime.Now.AddYears(1).RoundTimeUp();
			// The default start_init above is 16 minutes after now, so the default start falls
			// later than this minimum.
			start_min = DateTime.Now.RoundTimeUp(); // Fix, da pri slabih poneh lahko preskocis zvezdico

			// A stored start already in the past is ignored and the default start is kept.
			if (task.startdate != null && task.startdate.ConvertToDateTime() >= DateTime.Now)
			{
				start_init = task.startdate.ConvertToDateTime();
			}

			// Dates for end
			end_init = start_init.AddHours(2);

			// End must lie at least a minute after now, or a minute after a stored future start
			// (see below), e.g. stored start 14:00 gives end_min 14:01 before rounding.
			end_min = DateTime.Now.AddMinutes(1);
			if (task.deadline != null && task.deadline.ConvertToDateTime() > DateTime.Now){
				end_init = task.deadline.ConvertToDateTime();
			}

			if (task.startdate != null && task.startdate.ConvertToDateTime() >= DateTime.Now){
				end_min = task.startdate.ConvertToDateTime().AddMinutes(1);
			}
			end_max = DateTime.Now.AddYears(1).RoundTimeUp();

			// test code - if start_init is outside of limits
			// update it to fit the limits
			if (start_min > start_init)
			{
				// Clamps the initial start into [start_min, start_max] before it becomes
				// start_date.
				start_init = start_min.RoundTimeUp();
			}
			if (start_max < start_init)
			{
				start_init = start_max.RoundTimeUp();
			}

			start_date = start_init.RoundTimeUp();
			start_min = start_min.RoundTimeUp();
			start_max = start_max.RoundTimeUp();

			// test code - if end_init is outside of limits
			// update it to fit the limits
			if (end_min > end_init)
			{
				// Same clamping for the end group, against its own limits.
				end_init = end_min.RoundTimeUp();
			}
			if (end_max < end_init)
			{
				end_init = end_max.RoundTimeUp();
			}
			end_date = end_init.RoundTimeUp(); 
			end_min = end_min.RoundTimeUp();
			end_max = end_max.RoundTimeUp();
		
			// When both stored dates are past, the old duration is kept and moved to the new
			// start, e.g. yesterday 09:00–11:30 with start_init 14:20 gives end_init 16:50 before
			// rounding; end_date is set from it later by SetEndDate.
			if (task.startdate != null && task.deadline != null)
			{
				if (task.startdate.ConvertToDateTime() < DateTime.Now && task.deadline.ConvertToDateTime() < DateTime.Now)
				{
					var difference = task.deadline.ConvertToDateTime() - task.startdate.ConvertToDateTime();
					end_init = start_init.AddMinutes(difference.TotalMinutes).RoundTimeUp();
				}
			}

			// Start day wheel
			start_day = new WheelView(Activity);
			start_day.VisibleItems = 3;
			// Day item index equals the number of days after start_min, which SetStartDate and
			// GetStartDate rely on.
			start_day.ViewAdapter = new DayArrayAdapter(Activity, start_min, start_max);

			var day_lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, 1f);
			wheel_group_1.AddView(start_day, day_lp);

			// Start hour wheel
			start_hours = new WheelView(Activity);
			start_hours.VisibleItems = 3;

			// Fix, sicer je y os zgresena
			var hour_adapter_1 = new HoursAdapter(Activity, 0, 23, "%02d");
			// Items run 0 to 23, so the item index equals the hour; SetStartDate and SetEndDate
			// pass Hour straight in as the index.
			hour_adapter_1.ItemResource = Resource.Layout.time_select_wheel_text_centered;
			hour_adapter_1.ItemTextResource = Resource.Id.text;
			start_hours.ViewAdapter = hour_adapter_1;

			// Cyclic lets the hour wheel wrap from 23 back to 0.
			start_hours.Cyclic = true; // Fix

			var time_lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			wheel_group_1.AddView(start_hours, time_lp);

			// Start minute wheel
			start_mins = new WheelView(Activity);
			start_mins.VisibleItems = 3;

			// Twelve entries 00, 05, …, 55, so index times five is the minute; a 14:37 value is
			// shown at index 7 and reads back as 14:35.
			Java.Lang.Object[] minutes_1 = new Java.Lang.Object[12];
			for (int i = 0; i < minutes_1.Length; i++){
				minutes_1[i] = new Java.Lang.String((i * 5).ToString("d2").ToCharArray());
			}

			var minutes_adapter_1 = new MinutesAdapter(Activity, minutes_1);
			minutes_adapter_1.ItemResource = Resource.Layout.time_select_wheel_text_centered;
			minutes_adapter_1.ItemTextResource = Resource.Id.text;
			start_mins.ViewAdapter = minutes_adapter_1;

			start_mins.Cyclic = true; // Fix

			wheel_group_1.AddView(start_mins, time_lp);

			// End day wheel
			end_day = new WheelView(Activity);
			end_day.VisibleItems = 3;
			// The end day wheel counts days from end_min, not from start_min, so the two day
			// wheels can have different item 0 dates.
			end_day.ViewAdapter = new DayArrayAdapter(Activity, end_min, end_max);

			day_lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, 1f);
			wheel_group_2.AddView(end_day, day_lp);

			// End hour wheel
			end_hours = new WheelView(Activity);
			end_hours.VisibleItems = 3;

			// Fix, sicer je y os zgresena
			var hour_adapter_2 = new HoursAdapter(Activity, 0, 23, "%02d");
			hour_adapter_2.ItemResource = Resource.Layout.time_select_wheel_text_centered;
			hour_adapter_2.ItemTextResource = Resource.Id.text;
			end_hours.ViewAdapter = hour_adapter_2;

			end_hours.Cyclic = true;

			time_lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			wheel_group_2.AddView(end_hours, time_lp);

			// End minute wheel
			end_mins = new WheelView(Activity);
			end_mins.VisibleItems = 3;

			Java.Lang.Object[] minutes_2 = new Java.Lang.Object[12];
			for (int i = 0; i < minutes_2.Length; i++)
			{
				minutes_2[i] = new Java.Lang.String((i * 5).ToString("d2").ToCharArray());
			}

			var minutes_adapter_2 = new MinutesAdapter(Activity, minutes_2);
			minutes_adapter_2.ItemResource = Resource.Layout.time_select_wheel_text_centered;
			minutes_adapter_2.ItemTextResource = Resource.Id.text;
			end_mins.ViewAdapter = minutes_adapter_2;

			end_mins.Cyclic = true; // Fix

			wheel_group_2.AddView(end_mins, time_lp);

			// Sets values for wheels
			SetStartDate(start_init, false);
			// Wheels are positioned only after all six exist, because each setter moves all three
			// wheels of its group and updates the label.
			SetEndDate(end_init, false);

			// A task with no stored date keeps null here, so confirming without touching the
			// pickers keeps it undated.
			startdate = task.startdate != null ? start_init : (DateTime?)null;
			deadline = task.deadline != null ? end_init : (DateTime?)null;

			if (task.startdate == null)
			{
			    // No start yet: show the prompt text in grey instead of a date.
			    tvStartDate.Text = Activity.GetString(Resource.String.btn_SetDateLabel);
			    tvStartDate.SetTextColor(Resources.GetColor(Resource.Color.textgrey));
			}
			else
			{
			    tvStartDate.Text = start_init.ToShortDateStringWithZeros() + " " + start_init.ToString("HH:mm");
			    tvStartDate.SetTextColor(Resources.GetColor(Resource.Color.textblack));
			}

			if (task.deadline == null)
			{
				tvDeadline.Text = Activity.GetString(Resource.String.btn_SetDateLabel);
				tvDeadline.SetTextColor(Resources.GetColor(Resource.Color.textgrey));
			}
			else
			{
				// Deadline label for a task that already has one, built from the possibly shifted
				// end_init.
				tvDeadline.Text = end_init.ToShortDateStringWithZeros() + "  " + end_init.ToString("HH:mm");
				tvDeadline.SetTextColor(Resources.GetColor(Resource.Color.textblack));
			}

			// On TextView ClickListener
			tvStartDate.Click += (object sender, EventArgs e) =>
			{
				// Only one picker is open at a time, and choosing a date greys out the "someday"
				// option.
				rlDeadline.Visibility = ViewStates.Gone;

				tvSomeday.SetTextColor(Resources.GetColor(Resource.Color.textgrey));

			    if (rlStartDate.Visibility == ViewStates.Gone)
			    {
			        rlStartDate.Visibility = ViewStates.Visible;

					// Opening the start picker commits the wheel value as the start, and also
					// commits the end wheels as deadline if none is set yet.
					startdate = start_date;
					tvStartDate.Text = start_date.ToShortDateStringWithZeros() + " " + start_date.ToString("HH:mm");
					tvStartDate.SetTextColor(Resources.GetColor(Resource.Color.textblack));


					if (!deadline.HasValue)
					{
						deadline = end_date;
						tvDeadline.Text = end_date.ToShortDateStringWithZeros() + " " + end_date.ToString("HH:mm");
						tvDeadline.SetTextColor(Resources.GetColor(Resource.Color.textblack));
					}
			    }
			    else
			    {
			        // Collapsing the picker keeps the committed startdate.
			        rlStartDate.Visibility = ViewStates.Gone;
			    }
			};

			tvDeadline.Click += (object sender, EventArgs e) =>
			{
				rlStartDate.Visibility = ViewStates.Gone;

				tvSomeday.SetTextColor(Resources.GetColor(Resource.Color.textgrey));

			    if (rlDeadline.Visibility == ViewStates.Gone)
			    {
			        rlDeadline.Visibility = ViewStates.Visible;

					// Opening the deadline picker commits the current end wheel value even if the
					// user doesn't scroll.
					deadline = end_date;
					tvDeadline.Text = end_date.ToShortDateStringWithZeros() + " " + end_date.ToString("HH:mm");
					tvDeadline.SetTextColor(Resources.GetColor(Resource.Color.textblack));
			    }
			    else
			    {
			        rlDeadline.Visibility = ViewStates.Gone;
			    }
			};

			// WheelView ScrollEvent
			start_day.ScrollingFinished += (sender, e) => { 
				// GetStartDate may clamp the start or push the end forward before the value is
				// committed and shown.
				GetStartDate();

				startdate = start_date;
				tvStartDate.Text = start_date.ToShortDateStringWithZeros() + " " + start_date.ToString("HH:mm");
			};

			start_hours.ScrollingFinished += (sender, e) => { 
				GetStartDate(); 
				startdate = start_date;
				tvStartDate.Text = start_date.ToShortDateStringWithZeros() + " " + start_date.ToString("HH:mm");
			};

			start_mins.ScrollingFinished += (sender, e) => { 
				GetStartDate(); 
				startdate = start_date;
				tvStartDate.Text = start_date.ToShortDateStringWithZeros() + " " + start_date.ToString("HH:mm");
			};

			end_day.ScrollingFinished += (sender, e) => { 
				// GetEndDate may clamp the end to its limits or to the start before it is
				// committed.
				GetEndDate(); 
				deadline = end_date;
				tvDeadline.Text = end_date.ToShortDateStringWithZeros() + " " + end_date.ToString("HH:mm");
			};

			end_hours.ScrollingFinished += (sender, e) => { 
				GetEndDate(); 
				deadline = end_date;
				tvDeadline.Text = end_date.ToShortDateStringWithZeros() + " " + end_date.ToString("HH:mm");
			};

			end_mins.ScrollingFinished += (sender, e) => { 
				GetEndDate(); 
				deadline = end_date;
				tvDeadline.Text = end_date.ToShortDateStringWithZeros() + " " + end_date.ToString("HH:mm");
			};

			tvSomeday.Click += (object sender, EventArgs e) =>
			{
				// Clears both dates so confirm saves the task undated, and collapses both pickers;
				// the wheel values stay in place for the next opening.
				startdate = null;
				deadline = null;

				tvSomeday.SetTextColor(Resources.GetColor(Resource.Color.textblack));

				tvStartDate.Text = Activity.GetString(Resource.String.btn_SetDateLabel);
				tvDeadline.Text = Activity.GetString(Resource.String.btn_SetDateLabel);


				tvStartDate.SetTextColor(Resources.GetColor(Resource.Color.textgrey));
				tvDeadline.SetTextColor(Resources.GetColor(Resource.Color.textgrey));

				startdate = null;
				deadline = null;

				rlStartDate.Visibility = ViewStates.Gone;
				rlDeadline.Visibility = ViewStates.Gone;
			};

			btnConfirm.Click += (object sender, EventArgs e) =>
			{
				OnButtonConfirmClicked();
			};

			BindFonts();

			return view;
		}

		public override void OnAttach(Activity activity)
		{
			base.OnAttach(activity);
			// The as cast yields null when the activity doesn't implement the interface, leaving
			// listener unset.
			var datePickerFragmentListener = activity as ITimeSelectFragmentListener;

			if (datePickerFragmentListener != null)
			{
				this.listener = datePickerFragmentListener;
			}
		}

		public override void OnDetach()
		{
			listener = null;
			base.OnDetach();
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			// The task is stored as JSON and read back with JsonConvert in OnCreate.
			outState.PutString("task", JsonConvert.SerializeObject(task));
			outState.PutBoolean("task_edit_mode", task_edit_mode);
			outState.PutBoolean("task_changed", TaskChanged);
			base.OnSaveInstanceState(outState);
		}

		public void OnButtonBackClicked()
		{
			// Works only when the host activity implements ITimeSelectFragmentListener.
			listener.OnTimeSelectButtonBackClicked();
		}

		public void OnButtonConfirmClicked()
		{
			// Dates are turned into strings so they can be compared with the task's stored string
			// values.
			var new_startdate = startdate.HasValue ? startdate.Value.ConvertToString() : null;
			var new_deadline = deadline.HasValue ? deadline.Value.ConvertToString() : null;

			if (task.startdate != new_startdate || task.deadline != new_deadline)
			{
				TaskChanged = true;
			}

			// If deadline has changed
			// Move alarm by the same offset before the new deadline
			if (task.deadline != new_deadline)
			{
				// Keeps the alarm the same distance before the new deadline, e.g. old deadline
				// 18:00 with alarm 17:30 and new deadline 20:00 gives alarm 19:30; an alarm that
				// would fall in the past is cleared.
				if (new_deadline != null)
				{
					if (task.alarm != null){
						var diff = task.deadline.ConvertToDateTime() - task.alarm.ConvertToDateTime();

						DateTime new_alarm;
						new_alarm = new_deadline.ConvertToDateTime().AddMinutes(-diff.TotalMinutes);

						if (new_alarm > DateTime.Now)
						{
							task.alarm = new_alarm.ConvertToString();
						}
						else
						{
							task.alarm = null;
						}
					}
				}
				else
				{
					// Removing the deadline also removes the alarm.
					task.alarm = null;
				}
			}

			// If user sets deadline (it wasn't set before) 
			// and task => OPEN
			if (task.deadline == null && new_deadline != null)
			{
				// Looks up the current user by the id kept in DataStorage under "CurrentUserId".
				var user = DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", Activity), Activity);

				// A saved task (id > 0) needs the user among receivers with status "OPEN"; a new
				// task (id 0) needs the user's local id in its receiver list. Either way the alarm
				// goes 10 minutes before the deadline, replacing any alarm set above.
				if (task.id > 0 && task.receivers.Where(r => r.id == user.server_id.Value && r.status == "OPEN").Any())
				{
					task.alarm = new_deadline.ConvertToDateTime().AddMinutes(-10).ConvertToString();
				}
				else if (task.id == 0 && task.receiver.Contains(user.id))
				{
					task.alarm = new_deadline.ConvertToDateTime().AddMinutes(-10).ConvertToString();
				}
			}

			// Written only after the checks above, which compare against the old stored values.
			task.startdate = new_startdate;
			task.deadline = new_deadline;

			// Passes the raw edit-mode flag, not TaskEditMode, which also counts id 0.
			listener.OnTimeSelectButtonSetClicked(task, TaskChanged, task_edit_mode);
		}

		private void GetStartDate() {
			// The day comes from the day index after start_min, the time from the hour index and
			// the minute index times five.
			DateTime currentDay = start_min.AddDays(start_day.CurrentItem);

			DateTime old_start_date = start_date;

			start_date = new DateTime(currentDay.Year, currentDay.Month, currentDay.Day,
				start_hours.CurrentItem, start_mins.CurrentItem * 5, 0);

			// Each setter overwrites start_date, so the later checks see the clamped value.
			if (start_date < start_min) // Too early
				SetStartDate(start_min, true);
			if (start_date > start_max) // Too late
				SetStartDate(start_max, true);

			// If start_date is bigger than end_date
			if (start_date > end_date)
			{
				// When the start passes the end, the end moves forward by as much as the start
				// just moved, e.g. start 10:00 → 13:00 with end 12:00 gives end 15:00, capped at
				// end_max; SetStartDate is then called again with the same start_date.
				var diff = start_date - old_start_date;
				var new_end_date = end_date.AddMinutes(diff.TotalMinutes);

				if (new_end_date < end_max)
				{
					deadline = new_end_date;

					SetEndDate(new_end_date, false);
					SetStartDate(start_date, true);
				}
				else
				{
					deadline = end_max;

					SetEndDate(end_max, false);
					SetStartDate(start_date, true);
				}
			}
		}

		private void SetStartDate(DateTime new_date, bool animate) {
			start_date = new_date;

			// Day index is the whole-day gap to start_min, matching DayArrayAdapter's numbering.
			start_day.SetCurrentItem((int)(new_date.Date - start_min.Date).TotalDays, animate);
			start_hours.SetCurrentItem(new_date.Hour, animate);
			start_mins.SetCurrentItem(new_date.Minute / 5, animate);

			tvStartDate.Text = start_date.ToShortDateStringWithZeros() + " " + start_date.ToString("HH:mm");
		}

		private void GetEndDate() {
			
			// The end group is read the same way, but days count from end_min.
			DateTime currentDay = end_min.AddDays(end_day.CurrentItem);
			end_date = new DateTime(currentDay.Year, currentDay.Month, currentDay.Day,
				end_hours.CurrentItem, end_mins.CurrentItem * 5, 0);

			// Too early
			if (end_date < end_min)
			{
				// Logs each clamp to the console.
				System.Console.WriteLine("end_date < end_min: " + end_min.ToString());
				SetEndDate(end_min, true);
			}
			// Too late
			if (end_date > end_max)
			{
				System.Console.WriteLine("end_date > end_max: " + end_max.ToString());
				SetEndDate(end_max, true);
			}
			// Can't be smaller than beginning of the date
			// If deadline set
			if (startdate != null && end_date < start_date){
				System.Console.WriteLine("end_date < start_date: " + end_date.ToString() + " < " + start_date.ToString());
				SetEndDate(start_date, true);
			}
		}

		private void SetEndDate(DateTime new_date, bool animate)
		{
			end_date = new_date;

			end_day.SetCurrentItem((int)(new_date.Date - end_min.Date).TotalDays, animate);
			end_hours.SetCurrentItem(new_date.Hour, animate);
			end_mins.SetCurrentItem(new_date.Minute / 5, animate);

			tvDeadline.Text = end_date.ToShortDateStringWithZeros() + " " + end_date.ToString("HH:mm");
		}

		private void BindFonts()
		{
			// Upper-cases the header text before the font is applied.
			tvPageHeader.Text = tvPageHeader.Text.ToUpper();

			tvPageHeader.SetTypeface(tf_text, TypefaceStyle.Bold);
			tvSomeday.SetTypeface(tf_text, TypefaceStyle.Normal);
			tvStartDateTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
			tvDeadlineTitle.SetTypeface(tf_text, TypefaceStyle.Normal);
			btnConfirm.SetTypeface(tf_text, TypefaceStyle.Normal);
			tvStartDate.SetTypeface(tf_text, TypefaceStyle.Normal);
			tvDeadline.SetTypeface(tf_text, TypefaceStyle.Normal);

			// The flag is ORed in so the other paint flags stay as they were.
			tvPageHeader.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			tvSomeday.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			tvStartDateTitle.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			tvDeadlineTitle.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			btnConfirm.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			tvStartDate.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			tvDeadline.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
		}

#region Listener
		/// <summary>
		/// Implemented by the host activity; OnTimeSelectButtonSetClicked receives the updated
		/// task, whether its dates changed, and the edit-mode flag.
		/// </summary>
		public interface ITimeSelectFragmentListener
		{
			void OnTimeSelectButtonBackClicked();

			void OnTimeSelectButtonSetClicked(Task task, bool task_changed, bool task_edit_mode);

			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		} 
#endregion
	}
}

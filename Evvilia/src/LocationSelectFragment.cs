/*
 * Lets the user pick a location for a task, either from stored locations or from autocomplete
 * results fetched while they type, and passes the pick back to the host activity. CurrentTask,
 * TaskChanged and TaskEditMode are set from outside, and OnCreate restores them from the JSON and
 * flags that OnSaveInstanceState writes. OnCreate loads the stored locations and the font, and
 * OnCreateView builds the list from them. Each qualifying edit of the search box starts one
 * background lookup, whose results replace the list's adapter on the UI thread. A tap on a
 * location row hands it, with the task and both flags, to the listener that OnAttach took from the
 * activity.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Locations;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Json;
using System.Threading;

namespace cz.evvilia.Evvilia {
	class LocationSelectFragment : Android.Support.V4.App.Fragment {
		/// <summary>
		/// The task being edited. It is kept as JSON in the saved state so it survives re-creation.
		/// </summary>
		Task task;
		ILocationSelectFragmentListener listener;

		View view;

		ListView lvLocation;
		TextView tvPageHeader;
		EditText etSearch;
		ImageButton ibLocationClear;

		Typeface tf_text;
		Typeface tf_text_bold;

		/// <summary>
		/// Lets only one autocomplete lookup run at a time. OnTextChanged sets it on the UI thread,
		/// and the lookup thread clears it when it finishes.
		/// </summary>
		bool geocoding_in_progress;
		/// <summary>
		/// Raw flag. The TaskEditMode getter also reports true for a task whose id is 0.
		/// </summary>
		bool task_edit_mode;

		/// <summary>
		/// Filled in OnCreate. An empty list makes OnCreateView show the empty-state adapter
		/// instead of rows.
		/// </summary>
		List<Location> locations;

		public interface ILocationSelectFragmentListener
		{
			void OnLocationSelectButtonBackClicked ();
			void OnLocationItemClicked (Location location, Task task, bool task_changed, bool task_edit_mode);

			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		public LocationSelectFragment ()
		{
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// A task already set through CurrentTask before OnCreate takes precedence, so saved
			// state is read only when task is still null.
			if (task == null && savedInstanceState != null) {
				task = JsonConvert.DeserializeObject<Task> (savedInstanceState.GetString ("task"));
				task_edit_mode = savedInstanceState.GetBoolean ("task_edit_mode");
				TaskChanged = savedInstanceState.GetBoolean ("task_changed");
			}

			tf_text = Typeface.CreateFromAsset (Activity.Assets, "Fonts/OpenSans-Light.ttf");
			locations = DataObjects.GetLocations (Activity);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate (Resource.Layout.fragment_location_select, container, false);

			tvPageHeader = view.FindViewById<TextView> (Resource.Id.tvPageHeader);
			lvLocation = view.FindViewById<ListView> (Resource.Id.lvLocation);
			etSearch = view.FindViewById<EditText> (Resource.Id.etSearch);
			ibLocationClear = view.FindViewById<ImageButton> (Resource.Id.ibLocationClear);

			etSearch.TextChanged += OnTextChanged;

			tvPageHeader.SetTypeface (tf_text, TypefaceStyle.Bold);
			tvPageHeader.PaintFlags = tvPageHeader.PaintFlags | PaintFlags.SubpixelText;
			tvPageHeader.Text = tvPageHeader.Text.ToUpper ();

			etSearch.SetTypeface (tf_text, TypefaceStyle.Bold);
			etSearch.PaintFlags = etSearch.PaintFlags | PaintFlags.SubpixelText;

			// With the empty-state adapter, taps do nothing, because the ItemClick handler checks
			// the adapter type.
			if (locations.Count > 0) {
				lvLocation.Adapter = new SelectLocationAddressAdapter (Activity, locations);
			} else {
				lvLocation.Adapter = new TasksEmptyBaseAdapter (Activity, GetString (Resource.String.error_locations));
			}

			lvLocation.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {
				Utils.HideKeyboard (etSearch, Activity);

				// Rows come from the stored locations or, after a search, from the autocomplete
				// results that replaced the adapter.
				if (lvLocation.Adapter is SelectLocationAddressAdapter) {
					Location location = ((SelectLocationAddressAdapter) lvLocation.Adapter).GetLocation (e.Position);
					listener.OnLocationItemClicked (location, task, TaskChanged, task_edit_mode);
				}
			};

			// Clearing the text raises TextChanged, but a length of 0 starts no lookup.
			ibLocationClear.Click += delegate(object sender, EventArgs e) {
				etSearch.Text = string.Empty;
			};

			return view;
		}

		/// <summary>
		/// Turns off the host's right button once the view exists. The cast needs the host to be a
		/// MainActivity.
		/// </summary>
		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			((MainActivity)Activity).SetRightButtonState (false);
		}

		public override void OnDestroyView ()
		{
			// Removes the handler added in OnCreateView, so the old EditText no longer starts
			// lookups through this fragment.
			etSearch.TextChanged -= OnTextChanged;

			base.OnDestroyView ();
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			// An activity that does not implement the interface leaves listener unchanged.
			ILocationSelectFragmentListener listener = activity as ILocationSelectFragmentListener;
			if (listener != null) {
				this.listener = listener;
			}
		}

		public override void OnDetach ()
		{
			this.listener = null;

			base.OnDetach ();
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			// A null task is written as JSON "null" and reads back as null in OnCreate.
			String _task = JsonConvert.SerializeObject (task);
			outState.PutString ("task", _task);
			outState.PutBoolean ("task_edit_mode", task_edit_mode);
			outState.PutBoolean ("task_changed", TaskChanged);

			base.OnSaveInstanceState (outState);
		}

		private void OnTextChanged (object sender, TextChangedEventArgs e)
		{
			// A lookup starts only when the list exists, none is running, and the text has at
			// least 4 characters (4 passes, 3 does not). Edits made while a lookup runs are
			// dropped, not queued.
			if (lvLocation != null && lvLocation.Adapter != null && !geocoding_in_progress && etSearch.Text.Length > 3) {
				geocoding_in_progress = true;
				new Java.Lang.Thread (delegate() {
					try {
						// The query reads the text when the thread runs, which may be newer than
						// the edit that started it.
						List<Location> places = Geocoder.GetPlacesAutocomplete (etSearch.Text);

						// Activity is null once the fragment is detached, and the results are then
						// discarded.
						if (Activity != null) {
							Activity.RunOnUiThread (delegate {
								try {
									// A null result leaves the current list as it is. Otherwise
									// the results replace whatever adapter was shown, including
									// the stored locations.
									if (places != null) {
										lvLocation.Adapter = new SelectLocationAddressAdapter (Activity, places);
									}
								}
								catch {}
							});
						}

						// Cleared only after the results are posted, so the next qualifying edit
						// can start a new lookup.
						geocoding_in_progress = false;
					}
					catch (Java.IO.IOException ex) {
						Console.WriteLine (ex.Message);

						if (Activity != null) {
							Activity.RunOnUiThread (delegate {
								Utils.HideKeyboard (listener.TopEditText, Activity);

								Toast t = Toast.MakeText (Activity, Resource.String.error_location_select, ToastLength.Long);
								t.Show ();
							});
						}
						
						geocoding_in_progress = false;
					}
				}).Start ();
			}
		}

		public void OnButtonBackClicked ()
		{
			listener.OnLocationSelectButtonBackClicked ();
		}

		public string GetAddressText (Android.Locations.Address address)
		{
			// A MaxAddressLineIndex below 0 skips the loop and returns the empty string.
			string ret = string.Empty;

			// Joins the address lines with ", " up to and including MaxAddressLineIndex. For
			// example, an index of 2 joins lines 0, 1 and 2, and an index of 0 gives line 0 alone.
			for (int i = 0; i <= address.MaxAddressLineIndex; i++) {
				if (i > 0) {
					ret += ", ";
				}

				ret += address.GetAddressLine (i);
			}

			return ret;
		}

		/// <summary>
		/// Setting this before OnCreate keeps saved state from overwriting the task.
		/// </summary>
		public Task CurrentTask {
			get {
				return task;
			}
			set {
				task = value;
			}
		}

		/// <summary>
		/// This fragment only passes the value through and keeps it across re-creation.
		/// </summary>
		public bool TaskChanged {
			get;
			set;
		}

		/// <summary>
		/// Reading needs a task to be set. The setter stores only the raw flag, so setting false on
		/// a task with id 0 still reads back true.
		/// </summary>
		public bool TaskEditMode {
			get {
				if (task_edit_mode || task.id == 0)
						return true;

				return false;
			}
			set {
				task_edit_mode = value;
			}
		}
	}
}

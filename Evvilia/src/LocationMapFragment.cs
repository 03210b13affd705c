/*
 * Shows a Google map around one place in one of three modes. Select marks a chosen Location and
 * lets Set store it on the task. View shows the task's saved place with the user's distance.
 * Confirm also polls that distance every half second until it is within RADIUS metres, then
 * reports confirmation. The host sets CurrentTask, CurrentLocation and Type before the view is
 * made; these and the two flags go to the bundle as JSON or values. The map comes from a child
 * SupportMapFragment tagged "map" in OnResume, where InitMap draws the marker. A LocationClient
 * connected in OnCreateView calls OnConnected, which frames the place and the user and shows the
 * distance.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Locations;
using Android.Graphics;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Location;
using Newtonsoft.Json;

namespace cz.evvilia.Evvilia
{
	[Activity (Label = "LocationMapFragment")]			
	public class LocationMapFragment : Android.Support.V4.App.Fragment, IGooglePlayServicesClientConnectionCallbacks, IGooglePlayServicesClientOnConnectionFailedListener
	{
		/// <summary>
		/// The type is saved as an int, so reordering these members changes what a restored state
		/// means.
		/// </summary>
		public enum LocationMapType { Select, View, Confirm }

		public interface ILocationMapFragmentListener {
			void OnLocationMapButtonBackClicked ();
			void OnLocationMapButtonSetClicked(Task task, bool task_changed, bool task_edit_mode);
			void OnLocationMapButtonRemoveClicked(Task task, bool task_changed, bool task_edit_mode);
			void OnLocationMapLocationConfirmed ();

			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		/// <summary>
		/// The map is null until OnResume finds it in the child map fragment, and OnDestroyView
		/// clears it again.
		/// </summary>
		public GoogleMap mvMap;

		Task task;
		Button btnSet;
		TextView tvMessage, tvLocation;

		LocationManager location_manager;

		FrameLayout mapViewFrame;

		LocationClient loc_client;

		Marker place;

		/// <summary>
		/// This is the app's own Location type, with a name, a reference and nullable coordinates;
		/// the platform type is always written out with its full name.
		/// </summary>
		Location location;

		Typeface tf_text;

		bool task_edit_mode;

		/// <summary>
		/// Distance in metres; Confirm mode reports once GetDistance is at most this value.
		/// </summary>
		const int RADIUS = 50;

		View view;

		ILocationMapFragmentListener listener;

		public LocationMapFragment () {
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			// State is restored only when no task was set through CurrentTask. Location comes back
			// whole, with its name, reference and coordinates.
			if (task == null && savedInstanceState != null) {
				task = JsonConvert.DeserializeObject<Task> (savedInstanceState.GetString ("task"));
				task_edit_mode = savedInstanceState.GetBoolean ("task_edit_mode");
				TaskChanged = savedInstanceState.GetBoolean ("task_changed");

				if (savedInstanceState.ContainsKey ("location")) {
					location = JsonConvert.DeserializeObject<cz.evvilia.Evvilia.Location> (savedInstanceState.GetString ("location"));
				}


				// The type is read back as the int written in OnSaveInstanceState.
				Type = (LocationMapType)savedInstanceState.GetInt ("type");
			}

			view = inflater.Inflate (Resource.Layout.LocationMapFragment, container, false);

			tf_text = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");

			btnSet = (Button)view.FindViewById(Resource.Id.map_fragment_button_set);
			tvMessage = (TextView)view.FindViewById(Resource.Id.map_fragment_textview_no_data);
			tvLocation = (TextView)view.FindViewById(Resource.Id.map_fragment_textview_location);

			location_manager = (LocationManager)Activity.GetSystemService (Context.LocationService);

			mapViewFrame = (FrameLayout)view.FindViewById(Resource.Id.map_frame_layout);

			btnSet.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvLocation.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMessage.SetTypeface (tf_text, TypefaceStyle.Normal);

			btnSet.PaintFlags  |= PaintFlags.SubpixelText;
			tvLocation.PaintFlags  |= PaintFlags.SubpixelText;
			tvMessage.PaintFlags  |= PaintFlags.SubpixelText;

			var _googleMapOptions = new GoogleMapOptions ()
				.InvokeZoomControlsEnabled (false);

			// Looking the map fragment up by tag reuses one that the child fragment manager
			// restored, instead of adding a second one.
			var _fragment = ChildFragmentManager.FindFragmentByTag ("map");


			if (_fragment == null) {

				Android.Support.V4.App.FragmentTransaction fragTx = ChildFragmentManager.BeginTransaction ();
				var mapFragment = SupportMapFragment.NewInstance (_googleMapOptions);
				fragTx.Add (Resource.Id.map_frame_layout, mapFragment, "map");

				// Commit only schedules the transaction, so the map is not ready here; OnResume
				// fetches it.
				fragTx.Commit ();
			}

			btnSet.Click += (object sender, EventArgs e) => {
				OnButtonSetClicked ();
			};


			// View mode hides the Set button, Confirm mode relabels it, and Select mode keeps its
			// layout text.
			if (Type == LocationMapType.View) {
				btnSet.Visibility = ViewStates.Gone;
			}

			if (Type == LocationMapType.Confirm) {
				btnSet.Text = GetString (Resource.String.confirm_location);
			}

			// This fragment serves as both the connection callback and the failure listener;
			// OnConnected runs once the client connects.
			loc_client = new LocationClient (Activity, this, this);
			loc_client.Connect ();

			return view;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			((MainActivity)Activity).SetRightButtonState (true);
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			outState.PutString ("task", JsonConvert.SerializeObject (task));
			outState.PutBoolean ("task_edit_mode", task_edit_mode);
			outState.PutBoolean ("task_changed", TaskChanged);
			// The location is left out when it is null, which is why restoring checks ContainsKey.
			if (location != null) {
				outState.PutString ("location", JsonConvert.SerializeObject (location));
			}

			outState.PutInt ("type", (int)Type);

			base.OnSaveInstanceState (outState);
		}


		public void OnButtonSetClicked () {

			// In Select mode a tap before the place's coordinates have arrived does nothing.
			if (Type != LocationMapType.Confirm) {
				if (location.latitude == null || location.longitude == null) {
					return;
				}
				// The place is copied into the task first (which sets TaskChanged), then saved
				// through DataObjects, and only then is the task handed to the host.
				AssignPlaceToTask ();

				DataObjects.AddLocation(location.location, location.latitude.Value, location.longitude.Value, Activity);

				listener.OnLocationMapButtonSetClicked (task, TaskChanged, task_edit_mode);
			} else {
				// In Confirm mode the button asks through a dialog, and the positive answer
				// confirms without any distance check.
				MessageDialog dialog = new MessageDialog (Activity, Resource.String.add_user, Resource.String.delete_location_message);

				dialog.PositiveButton.Click += (object sender, EventArgs e) => {
					listener.OnLocationMapLocationConfirmed ();
					dialog.Dismiss();
					dialog.Dispose();
					dialog = null;
				};

				dialog.NegativeButton.Click += (object sender, EventArgs e) => {
					dialog.Dismiss ();
					dialog.Dispose ();
					dialog = null;
				};

				dialog.Show ();
			}

		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			var activityListener = activity as ILocationMapFragmentListener;
			if (activityListener != null) {
				listener = activityListener;
			}
		}

		public override void OnDetach ()
		{
			listener = null;

			base.OnDetach ();
		}

		public override void OnDestroyView ()
		{
			// A new client is made for every view, so this view's client is disconnected and
			// disposed here.
			loc_client.Disconnect ();
			loc_client.Dispose ();
			loc_client = null;
			// The map belongs to this view: the next view gets its own, and InitMap runs for it.
			mvMap = null;

			base.OnDestroyView ();
		}

		public override void OnResume ()
		{
			base.OnResume ();

			// The map can still be null here. Returning early skips MyLocationEnabled, and InitMap
			// runs only once for each view, when its map is first obtained.
			if (mvMap == null) {
				var mapFragment = ChildFragmentManager.FindFragmentByTag ("map") as SupportMapFragment;

				if (mapFragment != null) {
					mvMap = mapFragment.Map;

					if (mvMap == null) {
						return;
					}

					InitMap ();
				} else {
					return;
				}
			} 

			// This turns on the user's dot, which GetDistance also requires; OnPause turns it off.
			mvMap.MyLocationEnabled = true;
		}

		public override void OnPause ()
		{
			if (mvMap != null) {
				mvMap.MyLocationEnabled = false;
			}


			base.OnPause ();
		}

		public void OnButtonBackClicked () {
			listener.OnLocationMapButtonBackClicked ();
		}

		/// <summary>
		/// Runs once for each map, from OnResume, and fills in the label and the marker.
		/// </summary>
		private void InitMap () {

			// The label shows the task's stored name first, then the chosen location's name; with
			// neither, it is hidden.
			if (task.location != null && task.location != string.Empty) {
				tvLocation.Text = task.location;
			} else if (location != null) {
				tvLocation.Text = location.location;
			} else {
				tvLocation.Visibility = ViewStates.Gone;
			}

			// Confirm and View draw the task's stored coordinates, so task.latitude and
			// task.longitude must have values.
			if (Type == LocationMapType.Confirm || Type == LocationMapType.View) {
				if (Type != LocationMapType.Confirm) {
					btnSet.Visibility = ViewStates.Gone;
				}
				tvMessage.Visibility = ViewStates.Visible;

				// The coordinates pass through float, which near 50 degrees keeps about 4e-6
				// degrees, under half a metre.
				var latLng = new LatLng ((float)task.latitude.Value, (float)task.longitude.Value);

				var markerOpt1 = new MarkerOptions ();
				markerOpt1.InvokeIcon (BitmapDescriptorFactory.FromResource (Resource.Drawable.marker)).SetPosition (latLng);
				place = mvMap.AddMarker (markerOpt1);

				// The zoom is three levels below the map's maximum; for a maximum of 21 that gives
				// 18.
				mvMap.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (latLng, mvMap.MaxZoomLevel - 3));

				if (Type == LocationMapType.Confirm) {
					// Polling starts only after the marker has been placed.
					StartUpdateThread ();
				}
			} else {
				// Select mode requires CurrentLocation to be set.
				tvMessage.Visibility = ViewStates.Gone;
				tvLocation.Text = location.location;

				// A reference means the coordinates are not known yet. They are fetched off the UI
				// thread and the marker is drawn back on it; until then latitude stays null, so
				// Set is ignored.
				if (location.reference != null) {
					
					new Java.Lang.Thread (() => {

						Location place = Geocoder.GetPlaceDetail (location.reference);
						// The screen may have been left while the lookup ran.
						var activity = Activity;
						if (place != null && activity != null) {

							location.latitude = place.latitude;
							location.longitude = place.longitude;

							activity.RunOnUiThread (() => {
								var latLng = new LatLng (location.latitude.Value, location.longitude.Value);

								var markerOpt1 = new MarkerOptions ();
								markerOpt1.InvokeIcon (BitmapDescriptorFactory.FromResource (Resource.Drawable.marker)).SetPosition (latLng);
								this.place = mvMap.AddMarker (markerOpt1);

								mvMap.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (latLng, mvMap.MaxZoomLevel - 3));
							});
						}

					}).Start ();

				} else {
					// Without a reference, the location must already carry both coordinates.
					var latLng = new LatLng (location.latitude.Value, location.longitude.Value);

					var markerOpt1 = new MarkerOptions ();
					markerOpt1.InvokeIcon (BitmapDescriptorFactory.FromResource (Resource.Drawable.marker)).SetPosition (latLng);
					this.place = mvMap.AddMarker (markerOpt1);

					mvMap.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (latLng, mvMap.MaxZoomLevel - 3));
				}




			}
		}

		/// <summary>
		/// Each pass sleeps 500 ms on a new thread, then measures on the UI thread and starts the
		/// next pass itself. The chain therefore ends on confirmation, when Activity is null, or
		/// when an exception skips the restart.
		/// </summary>
		private void StartUpdateThread () {
			try {
				new Java.Lang.Thread (() => {

            		Java.Lang.Thread.Sleep(500);

					if (Activity == null) {
						return;
					}

					Activity.RunOnUiThread(() => {
						try {
							int distance = GetDistance ();

							TextView tvMessage = (TextView) view.FindViewById(Resource.Id.map_fragment_textview_no_data);
							tvMessage.Text = GetString (Resource.String.distance) + ": " + GetDistanceInfo (distance);

							// A distance of -1 means there is no fix, so polling continues; 42 m
							// confirms, while 51 m schedules another pass.
							if (Type == LocationMapType.Confirm && distance != -1 && distance <= RADIUS) {
								listener.OnLocationMapLocationConfirmed ();
							} else {
								StartUpdateThread ();
							}
						} catch {
						}
					});

				}).Start();
			} catch {
				Console.WriteLine ("Update thread crashed.");
			}
		}

		/// <summary>
		/// The coordinates must have values; OnButtonSetClicked checks this before calling here.
		/// </summary>
		private void AssignPlaceToTask () {
			task.location = location.location;
			task.latitude = location.latitude.Value;
			task.longitude = location.longitude.Value;

			TaskChanged = true;
		}

		/// <summary>
		/// The bounds cover both points, fitted into the screen width by the screen height minus
		/// 200 dp, with 30 dp of padding.
		/// </summary>
		public void ZoomToDistance(LatLng place, LatLng user){
			LatLngBounds.Builder builder = new LatLngBounds.Builder ();
			builder.Include (place);
			builder.Include (user);
			LatLngBounds bounds = builder.Build();

			mvMap.AnimateCamera (CameraUpdateFactory.NewLatLngBounds(bounds, Activity.WindowManager.DefaultDisplay.Width, (Activity.WindowManager.DefaultDisplay.Height - Utils.ConvertToPixelFromDp (200, Resources)), Utils.ConvertToPixelFromDp (30, Resources)));
		}

		/// <summary>
		/// Returns -1 unless the map exists, its my-location layer is on and the client is
		/// connected; otherwise the distance is cut to whole metres.
		/// </summary>
		public int GetDistance() {
			Android.Locations.Location point_loc = new Android.Locations.Location ("gps");

			if (mvMap != null && mvMap.MyLocationEnabled && loc_client.IsConnected) {
				point_loc.Latitude = loc_client.LastLocation.Latitude;
				point_loc.Longitude = loc_client.LastLocation.Longitude;

				Android.Locations.Location place_loc = new Android.Locations.Location ("gps");
				place_loc.Latitude = task.latitude.Value;
				place_loc.Longitude = task.longitude.Value;

				return (int) point_loc.DistanceTo (place_loc);
			}

			return -1;
		}

		/// <summary>
		/// For example, 499 gives "499 m", 500 gives "0.5 km" and 1234 gives "1.2 km", with the
		/// decimal separator taken from the current culture.
		/// </summary>
		public string GetDistanceInfo (int meters) {
			if (meters == -1) {
				return (GetString (Resource.String.location_disabled));
			} else {
				if (meters < 500) {
					return meters + " m";
				} else {
					return (((double)meters / 1000).ToString ("0.0") + " km");
				}
			}
		}

		/// <summary>
		/// This does work only in View and Confirm modes. It prefers the client's last fix, falls
		/// back to the network provider's last known location, and with neither leaves the message
		/// unchanged.
		/// </summary>
		public void OnConnected (Bundle connectionHint) {
			if (Type == LocationMapType.Confirm || Type == LocationMapType.View) {
				var latLng = new LatLng ((float)task.latitude.Value, (float)task.longitude.Value);

				// The provider name plays no part in DistanceTo.
				Android.Locations.Location place_loc = new Android.Locations.Location (string.Empty);
				place_loc.Latitude = latLng.Latitude;
				place_loc.Longitude = latLng.Longitude;

				if (loc_client.IsConnected && loc_client.LastLocation != null) {
					ZoomToDistance (latLng, new LatLng (loc_client.LastLocation.Latitude, loc_client.LastLocation.Longitude));

					int distance = (int)loc_client.LastLocation.DistanceTo (place_loc);

					TextView tvMessage = (TextView) view.FindViewById(Resource.Id.map_fragment_textview_no_data);
					tvMessage.Text = GetString (Resource.String.distance) + ": " + GetDistanceInfo (distance);
				} else {
					Android.Locations.Location loc = location_manager.GetLastKnownLocation (LocationManager.NetworkProvider);
					if (loc != null) {
						ZoomToDistance (latLng, new LatLng (loc.Latitude, loc.Longitude));

						int distance = (int)loc.DistanceTo (place_loc);

						TextView tvMessage = (TextView) view.FindViewById(Resource.Id.map_fragment_textview_no_data);
						tvMessage.Text = GetString (Resource.String.distance) + ": " + GetDistanceInfo (distance);
					}
				}
			}
		}

		public void OnDisconnected ()
		{
		}

		public void OnConnectionFailed (ConnectionResult result)
		{
		}

		public void ShowButtons () {
		}

		public void HideButtons () {
		}

		/// <summary>
		/// When the host sets this before the view is created, OnCreateView skips restoring from
		/// the bundle.
		/// </summary>
		public Task CurrentTask
		{
			get { return task; }
			set { task = value; }
		}

		public Location CurrentLocation
		{
			get { return location; }
			set { location = value; }
		}

		public bool TaskChanged { get; set; }
		public bool TaskEditMode 
		{
			get 
			{
				// A task id of 0 makes this true whatever the flag holds.
				if (task_edit_mode || task.id == 0) {
					return true;
				} else {
					return false;
				}
			}
			set { task_edit_mode = value; } 
		}

		public LocationMapType Type { get; set; }
	}
}

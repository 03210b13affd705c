/*
 * Shows the user's friends in a grid. They are loaded once in OnCreate from DataObjects for five
 * friendship statuses and wrapped in a FriendListBaseAdapter, so both survive when the view is
 * rebuilt. Typing in the search box filters the adapter by name, and the clear button empties the
 * box, which goes through the same filter. Tapping a friend opens a MessageDialog chosen by the
 * friend's status and requester flag. Confirming it changes the in-memory User, stores the new
 * status with the current time through DataObjects.UpdateFriendship, refreshes the adapter and
 * calls Utils.Synchronize. An empty list replaces the search bar with a no-friends message.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace cz.evvilia.Evvilia
{
	[Activity (Label = "FriendListFragment")]			
	class FriendListFragment : Android.Support.V4.App.Fragment
	{
		public interface IFriendListFragmentListener {
			void OnFriendListButtonBackClicked ();
			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		GridView gvFriends;
		EditText etSearch;
		ImageButton ibSearchClear;
		TextView tvPageHeader;
		LinearLayout llSearch;
		View vwSearchLine;
		TextView tvMessage;

		/// <summary>
		/// The list is filled in OnCreate, not OnCreateView, so it and the adapter belong to the
		/// fragment and are reused for each new view.
		/// </summary>
		List<User> users;
		FriendListBaseAdapter adapter;
		private Typeface tf_text;

		View view;

		IFriendListFragmentListener listener;

		public FriendListFragment () {
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// These are the statuses loaded; the item-click switch below has a case for each of
			// the five.
			users = DataObjects.GetUsers (new string[]{ "REQUESTED", "ACCEPTED", "FACEBOOK", "CANCELLED", "REJECTED" }, Activity);

			adapter = new FriendListBaseAdapter(Activity, users);

			tf_text = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {

			view = inflater.Inflate (Resource.Layout.FriendListFragment, container, false);
			Button btnFacebook = (Button) view.FindViewById(Resource.Id.button_filter_facebook);
			ibSearchClear = (ImageButton) view.FindViewById(Resource.Id.friend_list_fragment_button_search_clear);
			// The Facebook filter button is hidden every time the view is built.
			btnFacebook.Visibility = ViewStates.Gone;
			gvFriends = (GridView) view.FindViewById (Resource.Id.grid_view_friend);
			etSearch = (EditText) view.FindViewById(Resource.Id.friend_list_fragment_edittext_search);
			llSearch = (LinearLayout) view.FindViewById(Resource.Id.friend_list_fragment_layout_search);
			vwSearchLine = view.FindViewById (Resource.Id.friend_list_fragment_view_horizontal_line);
			tvMessage = (TextView) view.FindViewById(Resource.Id.map_fragment_textview_no_data);

			tvPageHeader = (TextView) view.FindViewById (Resource.Id.friend_list_fragment_textview_page_header);
			tvPageHeader.SetTypeface (tf_text, TypefaceStyle.Bold);
			tvPageHeader.PaintFlags |= PaintFlags.SubpixelText;
			tvPageHeader.Text = GetString (Resource.String.friends).ToUpper ();

			tvMessage.SetTypeface (tf_text, TypefaceStyle.Normal);
			tvMessage.PaintFlags |= PaintFlags.SubpixelText;

			// A named method is used so that OnDestroyView can unsubscribe it from the EditText.
			etSearch.TextChanged += OnTextChanged;
			ibSearchClear.Click += delegate {
				// Emptying the box raises TextChanged, so OnTextChanged filters again with an
				// empty string.
				etSearch.Text = string.Empty;
			};

			gvFriends.Adapter = adapter;

			// This is decided from the full list loaded in OnCreate, not from the filtered grid,
			// and it is evaluated each time the view is created.
			if(users.Count == 0){
				tvMessage.Visibility = ViewStates.Visible;
				llSearch.Visibility = ViewStates.Gone;
				vwSearchLine.Visibility = ViewStates.Gone;

				tvMessage.Text = GetString(Resource.String.no_friends);
			}else{
				tvMessage.Visibility = ViewStates.Gone;
				llSearch.Visibility = ViewStates.Visible;
				vwSearchLine.Visibility = ViewStates.Visible;
			}

			gvFriends.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {

				// The friend is looked up through the adapter rather than users, because the grid
				// shows the adapter's items.
				User friend = this.adapter.GetFriend (e.Position);

				// Transitions offered: REQUESTED goes to ACCEPTED or REJECTED (requester true),
				// ACCEPTED goes to FACEBOOK, FACEBOOK goes to REQUESTED, and CANCELLED or REJECTED
				// goes to REQUESTED (requester true). A status outside these cases opens nothing.
				switch (friend.status) {
					case "REQUESTED":

						// With requester false, the dialog only informs: the positive button is
						// hidden and the negative one just closes it.
						if (!friend.requester) {
							MessageDialog dialog = new MessageDialog (Activity, Resource.String.confirm_friend_request, Resource.String.confirm_friend_request_message);
							dialog.PositiveButton.Visibility = ViewStates.Gone;

							dialog.NegativeButton.Click += (object b, EventArgs c) => {
								dialog.Dismiss ();
								dialog.Dispose ();
								dialog = null;
							};

							dialog.Show ();

						} else {
							MessageDialog dialog = new MessageDialog (Activity, Resource.String.add_user, GetString (Resource.String.accept_friend_message).Replace ("[user]", friend.firstname + " " + friend.lastname));

							dialog.PositiveButton.Click += (object b, EventArgs c) => {
								// The User is changed before NotifyDataSetChanged so the tile
								// redraws with its new state; the stored row keeps the friend's
								// current requester flag.
								friend.status = "ACCEPTED";
								DataObjects.UpdateFriendship(friend.id, "ACCEPTED", friend.requester, DateTime.Now.ConvertToString(), Activity);

								this.adapter.NotifyDataSetChanged();

								// Synchronize follows the local write on every status change in
								// this switch.
								Utils.Synchronize(Activity);

								// Each handler dismisses, disposes and clears its dialog once it
								// has acted.
								dialog.Dismiss();
								dialog.Dispose();
								dialog = null;
							};

							dialog.NegativeButton.Click += (object b, EventArgs c) => {
								friend.status = "REJECTED";
								DataObjects.UpdateFriendship(friend.id, "REJECTED", friend.requester, DateTime.Now.ConvertToString(), Activity);

								this.adapter.NotifyDataSetChanged();

								Utils.Synchronize(Activity);

								dialog.Dismiss();
								dialog.Dispose();
								dialog = null;
							};

							dialog.Show ();
						}
						break;
					case "ACCEPTED":
						MessageDialog dialog1 = new MessageDialog (Activity, Resource.String.add_user, GetString (Resource.String.unfriend_message).Replace ("[user]", friend.firstname + " " + friend.lastname));

						dialog1.PositiveButton.Click += (object b, EventArgs c) => {
							friend.status = "FACEBOOK";
							// Unfriending stores FACEBOOK with requester false, so the next tap on
							// this friend goes to the FACEBOOK case.
							DataObjects.UpdateFriendship(friend.id, "FACEBOOK", false, DateTime.Now.ConvertToString(), Activity);

							this.adapter.NotifyDataSetChanged();

							Utils.Synchronize(Activity);
							dialog1.Dismiss();
							dialog1.Dispose();
							dialog1 = null;
						};

						dialog1.NegativeButton.Click += (object b, EventArgs c) => {
							dialog1.Dismiss ();
							dialog1.Dispose ();
							dialog1 = null;
						};

						dialog1.Show ();

						break;
					case "FACEBOOK":
						MessageDialog dialog2 = new MessageDialog (Activity, Resource.String.add_user, GetString (Resource.String.add_user_message).Replace ("[user]", friend.firstname + " " + friend.lastname));

						dialog2.PositiveButton.Click += (object b, EventArgs c) => {
							// This request is stored with requester false, as in the re-add path
							// below; the REQUESTED case branches on that flag.
							friend.status = "REQUESTED";
							friend.requester = false;
							DataObjects.UpdateFriendship(friend.id, "REQUESTED", false, DateTime.Now.ConvertToString(), Activity);

							this.adapter.NotifyDataSetChanged();

							Utils.Synchronize(Activity);
							dialog2.Dismiss();
							dialog2.Dispose();
							dialog2 = null;
						};

						dialog2.NegativeButton.Click += (object b, EventArgs c) => {
							dialog2.Dismiss ();
							dialog2.Dispose ();
							dialog2 = null;
						};

						dialog2.Show ();
						break; // add user
					// CANCELLED and REJECTED are handled the same way.
					case "CANCELLED":
					case "REJECTED":
						if (!friend.requester) {
							MessageDialog dialog3 = new MessageDialog (Activity, Resource.String.add_user, GetString (Resource.String.re_add_user_message).Replace ("[user]", friend.firstname + " " + friend.lastname));
							dialog3.PositiveButton.Visibility = ViewStates.Gone;

							dialog3.NegativeButton.Click += (object b, EventArgs c) => {
								dialog3.Dismiss ();
								dialog3.Dispose ();
								dialog3 = null;
							};

							dialog3.Show ();
						} else {
							// With requester true, the user may send the request again; the
							// positive button stores REQUESTED with requester false, just as the
							// FACEBOOK case does.
							MessageDialog dialog3 = new MessageDialog (Activity, Resource.String.add_user, GetString (Resource.String.add_user_message).Replace ("[user]", friend.firstname + " " + friend.lastname));

							dialog3.PositiveButton.Click += (object b, EventArgs c) => {
								friend.status = "REQUESTED";
								friend.requester = false;
								// Here the adapter is refreshed before the database write; the
								// User was already changed, so the grid shows the same result.
								this.adapter.NotifyDataSetChanged();


								DataObjects.UpdateFriendship(friend.id, "REQUESTED", false, DateTime.Now.ConvertToString(), Activity);

								Utils.Synchronize(Activity);

								dialog3.Dismiss ();
								dialog3.Dispose ();
								dialog3 = null;
							};

							dialog3.NegativeButton.Click += (object b, EventArgs c) => {
								dialog3.Dismiss ();
								dialog3.Dispose ();
								dialog3 = null;
							};

							dialog3.Show ();
						}
						break; // re add
				}
			};

			((MainActivity)Activity).SetMenuButton ();

			return view;
		}

		public override void OnDestroyView ()
		{
			// Unsubscribing keeps the old EditText from calling into this fragment after its view
			// is gone; the next OnCreateView subscribes again.
			etSearch.TextChanged -= OnTextChanged;
			base.OnDestroyView ();
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			var a = activity as IFriendListFragmentListener;
			if (a != null) {
				listener = a;
			}
		}

		public override void OnDetach ()
		{
			listener = null;

			base.OnDetach ();
		}

		private void OnTextChanged(object sender, TextChangedEventArgs e){
			// This guards against text events that arrive before the grid has its adapter.
			if (gvFriends != null && gvFriends.Adapter != null) {
				FriendListBaseAdapter friendsAdapter = (FriendListBaseAdapter)gvFriends.Adapter;
				// e.Text holds the whole current text, not just the typed characters, so typing
				// "a" then "n" filters on "a" and then on "an".
				friendsAdapter.FilterNames (e.Text.ToString ());
			}
		}

		public void ShowButtons () {
		}

		public void HideButtons () {
		}
	}
}

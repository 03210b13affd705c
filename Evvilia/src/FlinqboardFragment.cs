/*
 * Builds a list screen: it inflates the layout, puts a header titled with the upper-cased
 * two-weeks string in a bold light font, and binds a FlinqboardBaseAdapter made from the host
 * activity. Once the view exists, it asks MainActivity to show the back button. If the host
 * implements IFlinqboardFragmentListener, it receives back clicks through OnButtonBackClicked
 * between OnAttach and OnDetach.
 */
using System;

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
	[Activity (Label = "FlinqboardFragment")]			
	class FlinqboardFragment : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// The host activity implements this contract to receive this fragment's events; OnAttach
		/// picks it up by a cast.
		/// </summary>
		public interface IFlinqboardFragmentListener {
			void OnFlinqboardButtonBackClicked ();
			void OnTaskCreate(DateTime? time, string text);

			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		Typeface tf_label;

		ListView lvFlinqboard;

		View view;

		IFlinqboardFragmentListener listener;

		public FlinqboardFragment () {
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {

			view = inflater.Inflate (Resource.Layout.FlinqboardFragment, container, false);

			// The typeface is loaded from assets again each time a view is created.
			tf_label = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");

			lvFlinqboard = (ListView) view.FindViewById (Resource.Id.list_view_flinqboard);

			View header = inflater.Inflate (Resource.Layout.FlinqboardListHeader, null);

			TextView tvUpcoming = (TextView) header.FindViewById (Resource.Id.friend_list_fragment_textview_page_header);

			tvUpcoming.SetTypeface (tf_label, TypefaceStyle.Bold);
			tvUpcoming.PaintFlags |= PaintFlags.SubpixelText;
			tvUpcoming.Text = GetString (Resource.String._2_weeks).ToUpper ();

			// The header is added before the adapter is set, which older Android versions require;
			// the false argument makes it unselectable.
			lvFlinqboard.AddHeaderView (header, null, false);

			FlinqboardBaseAdapter flinqboardAdapter = new FlinqboardBaseAdapter (Activity);
			// A height of zero removes the dividers between rows.
			lvFlinqboard.DividerHeight = 0;
			lvFlinqboard.Adapter = flinqboardAdapter;

			return view;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			((MainActivity)Activity).SetTopButtons (Resource.Drawable.button_back_right, 0);
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			// An activity that does not implement the interface leaves listener null.
			var a = activity as IFlinqboardFragmentListener;
			if (a != null) {
				listener = a;
			}
		}

		public override void OnDetach ()
		{
			listener = null;

			base.OnDetach ();
		}

		/// <summary>
		/// This is only valid while the fragment is attached to an activity implementing the
		/// interface, because listener is null otherwise.
		/// </summary>
		public void OnButtonBackClicked () {
			listener.OnFlinqboardButtonBackClicked ();
		}

		public void ShowButtons () {
		}

		public void HideButtons () {
		}
	}
}

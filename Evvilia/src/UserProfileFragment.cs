/*
 * Shows the current user's profile: name, level, experience progress within the level, counts of
 * completed, rejected and sent tasks next to totals, and a board row for the first user returned
 * by GetFlinqboardUsers. OnCreate reads the user, their picture bytes, their stats and the
 * accepted friends from local storage. OnCreateView finds the views, wires the click handlers, and
 * then calls BindFonts before BindUserInfo. Each tappable section calls the hosting activity's
 * listener only when its count is above zero, using counters that BindUserInfo copies from the
 * stats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Dranerel.Pulltorefresh.Library;
using Fenverel.Wheel.Widget;
using Xamarin.Facebook;

namespace cz.evvilia.Evvilia
{
	public class UserProfileFragment : Android.Support.V4.App.Fragment
	{
		private Typeface tf_text;
		private Typeface tf_text_bold;

		private TextView tvPageHeader;
		private ImageView ivProfilePic;
		private TextView tvUserName;
		private TextView tvLevelName;
		private TextView tvExpHeader;
		private TextView tvExperiences;
		private LinearLayout llCompleted;
		private TextView tvCompletedHeader;
		private TextView tvCompletedUser;
		private TextView tvCompletedTotal;
		private LinearLayout llRejected;
		private TextView tvRejectedHeader;
		private TextView tvRejectedUser;
		private TextView tvRejectedTotal;
		private LinearLayout llSent;
		private TextView tvSentHeader;
		private TextView tvSentUser;
		private TextView tvSentTotal;
		private TextView tvBoardHeader;
		private LinearLayout llBoard;
		private TextView tvPosition;
		private TextView tvPositionUser;
		private ImageView ivPositionUserPic;
		private TextView tvPositionCount;

		/// <summary>
		/// These copies of the stats counts gate the section clicks. They stay zero until
		/// BindUserInfo runs, so the handlers ignore taps before then.
		/// </summary>
		private int completed;
		private int rejected;
		private int sent;
		
		private View view;
		private IUserProfileFragmentListener listener;

		private User user;
		private List<User> users;
		/// <summary>
		/// Raw bytes of the user's profile picture, read from a local file named after their
		/// facebookid. BindUserInfo decodes them only when they are not null.
		/// </summary>
		private byte[] image;
		private UserInfo user_info;
		
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// The current user's id is read from storage under the CurrentUserId key, and the
			// picture file name is that user's facebookid plus ".jpg".
			user = DataObjects.GetUser(DataStorage.GetLong("CurrentUserId", Activity), Activity);
			image = DataStorage.LoadFile(user.facebookid + ".jpg", Activity);
			user_info = DataObjects.GetUserInfo(user.id, Activity);
			// Only friends with status ACCEPTED are loaded. An empty list hides the board section
			// in BindUserInfo.
			users = DataObjects.GetUsers (new string[] { "ACCEPTED" }, Activity);
		}
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.UserProfileFragment, container, false);

			tf_text = Typeface.CreateFromAsset(this.Activity.Assets, "Fonts/OpenSans-Light.ttf");

			ivProfilePic = (ImageView)view.FindViewById(Resource.Id.ivProfilePic);
			tvUserName = (TextView)view.FindViewById(Resource.Id.tvUserName);
			tvLevelName = (TextView)view.FindViewById(Resource.Id.tvLevelName);
			tvExpHeader = (TextView)view.FindViewById(Resource.Id.tvExpHeader);
			tvExperiences = (TextView)view.FindViewById(Resource.Id.tvExperiences);

			llCompleted = (LinearLayout)view.FindViewById(Resource.Id.llCompleted);
			tvCompletedHeader = (TextView)view.FindViewById(Resource.Id.tvCompletedHeader);
			tvCompletedUser = (TextView)view.FindViewById(Resource.Id.tvCompletedUser);
			tvCompletedTotal = (TextView)view.FindViewById(Resource.Id.tvCompletedTotal);

			llRejected = (LinearLayout)view.FindViewById(Resource.Id.llRejected);
			tvRejectedHeader = (TextView)view.FindViewById(Resource.Id.tvRejectedHeader);
			tvRejectedUser = (TextView)view.FindViewById(Resource.Id.tvRejectedUser);
			tvRejectedTotal = (TextView)view.FindViewById(Resource.Id.tvRejectedTotal);

			llSent = (LinearLayout)view.FindViewById(Resource.Id.llSent);
			tvSentHeader = (TextView)view.FindViewById(Resource.Id.tvSentHeader);
			tvSentUser = (TextView)view.FindViewById(Resource.Id.tvSentUser);
			tvSentTotal = (TextView)view.FindViewById(Resource.Id.tvSentTotal);

			tvBoardHeader = (TextView)view.FindViewById(Resource.Id.tvBoardHeader);

			tvPageHeader = (TextView)view.FindViewById(Resource.Id.tvPageHeader);

			llBoard = (LinearLayout)view.FindViewById(Resource.Id.llBoard);
			tvPosition = (TextView)view.FindViewById(Resource.Id.tvPosition);
			tvPositionUser = (TextView)view.FindViewById(Resource.Id.tvPositionUser);
			ivPositionUserPic = (ImageView)view.FindViewById(Resource.Id.ivPositionUserPic);
			tvPositionCount = (TextView)view.FindViewById(Resource.Id.tvPositionCount);

			llCompleted.Click += CompletedClicked;
			llCompleted.Clickable = true;

			llRejected.Click += RejectedClicked;
			llRejected.Clickable = true;

			llSent.Click += SentClicked;
			llSent.Clickable = true;

			// The board handler checks visibility itself, because BindUserInfo may hide this
			// layout.
			llBoard.Click += FlinqboardClicked;
			
			BindFonts();
			BindUserInfo();

			((MainActivity)Activity).SetMenuButton();
			
			return view;
		}
		
		public override void OnAttach (Activity activity)
		{
			base.OnAttach(activity);
			
			// The listener is kept only if the activity implements the interface. The click
			// handlers call it without a null check.
			var listener = activity as IUserProfileFragmentListener;
			if (listener != null)
			{
				this.listener = listener;
			}
		}

		public override void OnDetach ()
		{
			this.listener = null;
			
			base.OnDetach();
		}

		private void BindUserInfo()
		{
			tvUserName.Text = user.firstname + " " + user.lastname;
			tvLevelName.Text = Resources.GetString(Resource.String.UserProfileLevel).ToUpper() + " " + user.level;

			if (this.image != null)
			{
				ivProfilePic.SetImageBitmap(BitmapFactory.DecodeByteArray(this.image, 0, this.image.Length, Utils.GetBitmapFactoryOptions()));
			}

			// Shows progress within the current level, with both experience and the next-level
			// threshold measured from prev. N0 adds group separators, and commas and dots are then
			// turned into spaces. For example, with experience 2500, prev 1000 and next 3000, a
			// culture that uses commas gives "1 500/2 000".
			tvExperiences.Text = (user.experience - user.prev).ToString("N0").Replace(",", " ").Replace(".", " ") + "/" + (user.next - user.prev).ToString("N0").Replace(",", " ").Replace(".", " ");
			tvCompletedUser.Text = user_info.completed.ToString();
			tvCompletedTotal.Text = "/" + user_info.completed_total.ToString();
			tvRejectedUser.Text = user_info.rejected.ToString();
			tvRejectedTotal.Text = "/" + user_info.completed_total.ToString();
			tvSentUser.Text = user_info.send.ToString();
			tvSentTotal.Text = "/" + user_info.send_total.ToString();

			// A colon is appended to the header text taken from the layout. The views are inflated
			// fresh in OnCreateView, so each header gets one colon.
			tvExpHeader.Text += ":";
			tvCompletedHeader.Text += ":";
			tvRejectedHeader.Text += ":";
			tvSentHeader.Text += ":";

			completed = user_info.completed;
			rejected = user_info.rejected;
			sent = user_info.send;

			// The board section is hidden and the rest of the binding is skipped when there are no
			// accepted friends or when the user has sent nothing.
			if (users.Count == 0)
			{
				llBoard.Visibility = ViewStates.Gone;
				return;
			}

			if (user_info.send == 0)
			{
				llBoard.Visibility = ViewStates.Gone;
				return;
			}

			// Only the first entry returned for this user is shown. Its picture is loaded the same
			// way as the profile picture, from facebookid plus ".jpg", and drawn only if bytes
			// came back.
			var first = DataObjects.GetFlinqboardUsers(user.id, Activity).FirstOrDefault();

			var image = DataStorage.LoadFile (first.facebookid+".jpg", this.Activity);
			
			tvPositionCount.Text = first.count.ToString();

			if (image != null)
			{
				ivPositionUserPic.SetImageBitmap (BitmapFactory.DecodeByteArray (image, 0, image.Length, Utils.GetBitmapFactoryOptions ()));
			}

			tvPositionUser.Text = first.firstname + " " + first.lastname;
			tvPositionCount.Visibility = ViewStates.Gone;
		}

		private void FlinqboardClicked(object sender, EventArgs e)
		{
			// Taps on a hidden board are ignored. Otherwise the layout is disabled before the
			// listener is called, so a second tap does not fire the callback again.
			if (llBoard.Visibility == ViewStates.Visible)
			{
				llBoard.Enabled = false;
				listener.OnUserProfileButtonFlinqboardClicked ();
			}
		}

		private void CompletedClicked(object sender, EventArgs e)
		{
			// Like the rejected and sent handlers, this calls the listener only when the stored
			// count is positive.
			if (completed > 0)
			{
				listener.OnUserProfileCompletedClicked ();
			}
		}

		private void RejectedClicked(object sender, EventArgs e)
		{
			if (rejected > 0)
			{
				listener.OnUserProfileRejectedClicked ();
			}
		}

		private void SentClicked(object sender, EventArgs e)
		{
			if (sent > 0)
			{
				listener.OnUserProfileSentClicked ();
			}
		}

		private void BindFonts()
		{
			// Upper-cases the page header text from the layout. Every text view then gets the
			// light font loaded in OnCreateView: bold for the header, the name and the level, and
			// normal for the rest.
			tvPageHeader.Text = tvPageHeader.Text.ToUpper();
			tvPageHeader.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Bold);

			tvUserName.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Bold);
			tvLevelName.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Bold);
			tvExpHeader.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvExperiences.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);

			tvCompletedHeader.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvCompletedUser.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvCompletedTotal.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);

			tvRejectedHeader.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvRejectedUser.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvRejectedTotal.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);

			tvSentHeader.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvSentUser.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvSentTotal.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);

			tvBoardHeader.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvPosition.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvPositionUser.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
			tvPositionCount.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);

			// Every label on the page, headers and values alike, gets the underline flag OR-ed
			// into its existing paint flags, so any flags already set are kept.
			tvPageHeader.PaintFlags = tvPageHeader.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;

			tvUserName.PaintFlags = tvUserName.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvLevelName.PaintFlags = tvLevelName.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvExpHeader.PaintFlags = tvExpHeader.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvExperiences.PaintFlags = tvExperiences.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;

			tvCompletedHeader.PaintFlags = tvCompletedHeader.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvCompletedUser.PaintFlags = tvCompletedUser.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvCompletedTotal.PaintFlags = tvCompletedTotal.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;

			tvRejectedHeader.PaintFlags = tvRejectedHeader.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvRejectedUser.PaintFlags = tvRejectedUser.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvRejectedTotal.PaintFlags = tvRejectedTotal.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;

			tvSentHeader.PaintFlags = tvSentHeader.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvSentUser.PaintFlags = tvSentUser.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvSentTotal.PaintFlags = tvSentTotal.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;

			tvBoardHeader.PaintFlags = tvBoardHeader.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvPosition.PaintFlags = tvPosition.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvPositionUser.PaintFlags = tvPositionUser.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
			tvPositionCount.PaintFlags = tvPositionCount.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
		}
		
		/// <summary>
		/// Implemented by the hosting activity and picked up in OnAttach. This fragment calls only
		/// the section and board callbacks on it.
		/// </summary>
		public interface IUserProfileFragmentListener
		{
			void OnUserProfileButtonBackClicked();

			void OnUserProfileCompletedClicked();
			void OnUserProfileRejectedClicked();
			void OnUserProfileSentClicked();

			void OnUserProfileButtonFlinqboardClicked();

			void OnTaskCreate(DateTime? time = null, string text = null);
			EditText TopEditText { get; }
			ImageButton ActionButton { get; }
		}

		public enum UserProfileClickType
		{
			Completed,
			Rejected,
			Sent,
			Friends,
			Flinqboard
		}
	}
}

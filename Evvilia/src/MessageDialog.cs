/*
 * Shows a full-screen, title-less message dialog with a transparent, undimmed background and a
 * custom window animation. The title comes from a string resource. The message is put in an
 * inflated text cell inside a ScrollView that the constructor adds to the layout's main content
 * area, so long text can scroll. The constructor only styles the two buttons, the root layout and
 * the image. The properties expose them so callers can attach handlers and adjust them before
 * showing the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using Android.Text;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace cz.evvilia.Evvilia
{
	public class MessageDialog : Dialog
	{
		private ImageView ivImage;
		
		private Button btnSet;
		private Button btnCancel;
		
		private LinearLayout llDialog;
		
		/// <summary>
		/// Resolves the message resource id to text and delegates to the string constructor.
		/// </summary>
		public MessageDialog(Context context, int title, int message) : this(context, title, context.GetString(message))
		{
			
		}
		
		public MessageDialog(Context context, int title, string message) : base(context)
		{
			// The window feature must be requested before SetContentView; Android rejects feature
			// requests once content has been added.
			RequestWindowFeature((int)WindowFeatures.NoTitle);
			
			SetContentView(Resource.Layout.MessageDialogLayout);
			
			// Removing the dim, stretching the window to match its parent and making it
			// transparent lets the layout's own background act as the whole visual frame.
			Window.ClearFlags(WindowManagerFlags.DimBehind);
			Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
			Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;
			
			Typeface tf_text = Typeface.CreateFromAsset(context.Assets, "Fonts/OpenSans-Light.ttf");
			
			llDialog = FindViewById<LinearLayout>(Resource.Id.llDialog);
			LinearLayout llMessageCell = FindViewById<LinearLayout>(Resource.Id.mainContentLayout);
			ScrollView scrollview = new ScrollView(context);
			TextView tvTitle = FindViewById<TextView>(Resource.Id.tvTitle);
			ivImage = FindViewById<ImageView>(Resource.Id.ivEvvilia);
			
			tvTitle.Text = context.GetString(title);
			tvTitle.SetTypeface(tf_text, TypefaceStyle.Bold);
			tvTitle.PaintFlags |= PaintFlags.SubpixelText;
			
			// The cell is inflated without a parent; the layout params it uses come from the
			// AddView call below.
			TextView tvGreeting = (TextView)LayoutInflater.Inflate(Resource.Layout.TextGreetingCell, null);
			tvGreeting.Text = message;
			tvGreeting.SetTypeface(tf_text, TypefaceStyle.Normal);
			// Adds 4 dp of extra spacing between lines, converted to pixels for this screen, with
			// the line-height multiplier left at 1.0.
			tvGreeting.SetLineSpacing(Utils.ConvertToPixelFromDp(4, context.Resources), 1.0f);
			tvGreeting.PaintFlags |= PaintFlags.SubpixelText;
			
			// The same match-parent params are applied both to the ScrollView inside the content
			// cell and to the text inside the ScrollView.
			LinearLayout.LayoutParams scrollViewParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			llMessageCell.AddView(scrollview, scrollViewParams);
			scrollview.AddView(tvGreeting, scrollViewParams);
			
			btnSet = FindViewById<Button>(Resource.Id.btnSet);
			btnCancel = FindViewById<Button>(Resource.Id.btnCancel);
			
			btnSet.SetTypeface(tf_text, TypefaceStyle.Normal);
			btnSet.PaintFlags |= PaintFlags.SubpixelText;
			
			btnCancel.SetTypeface(tf_text, TypefaceStyle.Normal);
			btnCancel.PaintFlags |= PaintFlags.SubpixelText;
		}
		
		/// <summary>
		/// Callers wire up click handlers on this button; the dialog sets none itself.
		/// </summary>
		public Button PositiveButton
		{
			get { return btnSet; }
		}
		
		public Button NegativeButton
		{
			get { return btnCancel; }
		}
		
		public LinearLayout Layout
		{
			get { return llDialog; }
		}
		
		public ImageView Image
		{
			get { return ivImage; }
		}
	}
}

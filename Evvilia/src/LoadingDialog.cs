/*
 * Builds a full-screen loading dialog with no title, no dimming and a transparent window, showing
 * a message and a frame animation. Taps on the content layout are forwarded to the DialogClicked
 * event with the dialog as sender. InfoText hands out the message view so callers can change its
 * text while the dialog is shown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Provider;

namespace cz.evvilia.Evvilia
{
    public class LoadingDialog : Dialog
    {
        TextView tvLoading;   
        ImageView ivLoadingAnim;
        LinearLayout llLoading;

        public LoadingDialog(Context context) : base(context)
        {
            // The title feature has to be requested before SetContentView, otherwise Android
            // throws when the window feature is requested.
            RequestWindowFeature((int)WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.DialogLoading);

            // With dimming cleared and a transparent background, the screen behind stays visible
            // around the layout even though the window is set to fill the screen.
            Window.ClearFlags(WindowManagerFlags.DimBehind);
            Window.SetLayout(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.MatchParent);

            Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;

            Typeface tf_text = Android.Graphics.Typeface.CreateFromAsset(context.Assets, "Fonts/OpenSans-Light.ttf");
            ivLoadingAnim = (ImageView)FindViewById(Resource.Id.ivLoadingAnim);
            tvLoading = (TextView)FindViewById(Resource.Id.tvLoading);
            tvLoading.SetTypeface(tf_text, TypefaceStyle.Normal);
            tvLoading.PaintFlags = tvLoading.PaintFlags | PaintFlags.SubpixelText;
            llLoading = (LinearLayout)FindViewById(Resource.Id.llLoading);
            // Making the layout clickable lets it take taps over the whole window, and each tap
            // raises DialogClicked.
            llLoading.Clickable = true;
            llLoading.Click += delegate(object sender, EventArgs e)
                {
                    OnDialogClicked(this, new EventArgs());
                };
            // The frame animation is attached and started 300 ms after construction, through a
            // handler bound to the constructing thread's looper.
            new Handler().PostDelayed(delegate()
                {
                    ivLoadingAnim.SetBackgroundResource(Resource.Drawable.loading_anim);
                    AnimationDrawable loadingAnimation = (AnimationDrawable)ivLoadingAnim.Background;
                    loadingAnimation.Start();
                }
                , 300);
        }

        public delegate void DialogClickedHandler(object sender, EventArgs data);

        public event DialogClickedHandler DialogClicked;

        /// <summary>
        /// Raises DialogClicked only when at least one handler is attached; with none, a tap does
        /// nothing.
        /// </summary>
        protected void OnDialogClicked(object sender, EventArgs data)
        {
            if (DialogClicked != null)
                DialogClicked(sender, data);
        }

        public TextView InfoText
        {
            get
            {
                return tvLoading;
            }
        }
    }
}

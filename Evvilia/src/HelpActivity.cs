/*
 * Shows a seven-page help walkthrough in a ViewPager and closes it when the user taps the skip
 * label on a page or swipes to the last page. HelpActivity owns the pager and passes a callback
 * that calls Finish into HelpPagerAdapter. The adapter inflates and styles all seven pages once,
 * in its constructor, and keeps them in a list. The pager then only attaches and detaches those
 * same View instances as pages enter and leave its range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Locations;
using Android.Util;
using Android.Gms.Maps;
using Android.Support.V4.View;

namespace cz.evvilia.Evvilia
{
    [Activity(Label = "HelpActivity")]
    public class HelpActivity : Activity
    {
        ViewPager vpHelp;
        private HelpPagerAdapter pager_adapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.help);

            // The anonymous delegate converts to the adapter's EventHandler parameter, which the
            // adapter attaches to the skip label of each page.
            pager_adapter = new HelpPagerAdapter(this, delegate
            {
                Finish();
            });

            vpHelp = FindViewById<ViewPager>(Resource.Id.vpHelp);
            vpHelp.Adapter = pager_adapter;
            vpHelp.PageSelected += delegate(object sender, ViewPager.PageSelectedEventArgs e)
            {
                // P0 is the selected page index, and 6 is the last page (Count - 1), which shows
                // no help text, so reaching it closes the help. Changing the page count means
                // changing this number too.
                if (e.P0 == 6)
                {
                    Finish();
                }
            };
        }
    }

    class HelpPagerAdapter : PagerAdapter
    {
        public Delegate OnSkip;
        /// <summary>
        /// Holds the seven prebuilt pages by position; InstantiateItem and DestroyItem add and
        /// remove these same views rather than creating new ones.
        /// </summary>
        private List<View> views = new List<View>();

        private Typeface tf_label;
        private Typeface tf_text;

        public HelpPagerAdapter(Context context, EventHandler on_skip)
            : base()
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            tf_label = Typeface.CreateFromAsset(context.Assets, "Fonts/Archive.ttf");
            tf_text = Typeface.CreateFromAsset(context.Assets, "Fonts/Casper.ttf");

            // The loop bound matches Count, which also returns 7. InstantiateItem indexes this
            // list by position, so the two must agree.
            for (int i = 0; i < 7; i++)
            {
                View view;
                // Pages 0 and 5 use the main layout and the rest use the image layout. Both
                // layouts must provide lbPage, lbSkip, lbMainText and lbActionText, because every
                // page styles them before the switch.
                if (i == 0 || i == 5)
                    view = inflater.Inflate(Resource.Layout.fragment_help_main, null);
                else
                    view = inflater.Inflate(Resource.Layout.fragment_help, null);

                TextView lbPage = view.FindViewById<TextView>(Resource.Id.lbPage);
                TextView lbSkip = view.FindViewById<TextView>(Resource.Id.lbSkip);
                ImageView ivImage = view.FindViewById<ImageView>(Resource.Id.ivImage);
                TextView lbMainText = view.FindViewById<TextView>(Resource.Id.lbMainText);
                TextView lbActionText = view.FindViewById<TextView>(Resource.Id.lbActionText);
                View vLine = view.FindViewById<View>(Resource.Id.iwLine);

                lbPage.SetTypeface(tf_label, TypefaceStyle.Normal);
                lbSkip.SetTypeface(tf_label, TypefaceStyle.Normal);
                lbMainText.SetTypeface(tf_text, TypefaceStyle.Normal);

                // OR-ing in UnderlineText keeps any paint flags already set and adds underlining.
                lbPage.PaintFlags = lbPage.PaintFlags | PaintFlags.UnderlineText;
                lbSkip.PaintFlags = lbSkip.PaintFlags | PaintFlags.UnderlineText;
                lbMainText.PaintFlags = lbMainText.PaintFlags | PaintFlags.UnderlineText;
                lbActionText.PaintFlags = lbActionText.PaintFlags | PaintFlags.UnderlineText;

                lbActionText.SetTypeface(tf_text, TypefaceStyle.Normal);

                // The same handler is attached to the skip label of all seven pages; page 6 hides
                // its label, so there it cannot be tapped.
                if (on_skip != null)
                    lbSkip.Click += on_skip;

                switch (i)
                {
                    case 0:
                        lbMainText.SetTypeface(tf_label, TypefaceStyle.Normal);

                        // The page_number string has [page] and [page_max] placeholders. Here i =
                        // 0 gives page 1, and Count - 1 = 6 gives the maximum, so the last page is
                        // left out of the numbering. Count returns a constant, so it can be read
                        // here before the pager exists.
                        lbPage.Text = context.GetString(Resource.String.page_number).Replace("[page]", (i+1).ToString()).Replace("[page_max]", (Count-1).ToString());
                        lbMainText.Text = context.GetString(Resource.String.help_welcome_text_welcome);
                        lbActionText.Text = context.GetString(Resource.String.help_welcome_text_info);
                        break;
                    case 1:
                        lbPage.Text = context.GetString(Resource.String.page_number).Replace("[page]", (i + 1).ToString()).Replace("[page_max]", (Count - 1).ToString());
                        // ivImage is set only on pages 1 to 4, which use the image layout. Cases
                        // that leave lbMainText unset keep whatever text the layout defines.
                        ivImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.help_location));
                        lbActionText.Text = context.GetString(Resource.String.help_welcome_text_step1);
                        break;
                    case 2:
                        lbPage.Text = context.GetString(Resource.String.page_number).Replace("[page]", (i + 1).ToString()).Replace("[page_max]", (Count - 1).ToString());
                        ivImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.help_find));
                        lbMainText.Text = context.GetString(Resource.String.help_welcome_find);
                        lbActionText.Text = context.GetString(Resource.String.help_welcome_text_step2);
                        break;
                    case 3:
                        lbPage.Text = context.GetString(Resource.String.page_number).Replace("[page]", (i + 1).ToString()).Replace("[page_max]", (Count - 1).ToString());
                        ivImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.help_date));
                        lbActionText.Text = context.GetString(Resource.String.help_welcome_text_step3);
                        break;
                    case 4:
                        lbPage.Text = context.GetString(Resource.String.page_number).Replace("[page]", (i + 1).ToString()).Replace("[page_max]", (Count - 1).ToString());
                        ivImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.help_park));
                        lbActionText.Text = context.GetString(Resource.String.help_welcome_text_step4);
                        break;
                    case 5:
                        lbMainText.SetTypeface(tf_label, TypefaceStyle.Normal);

                        lbPage.Text = context.GetString(Resource.String.page_number).Replace("[page]", (i + 1).ToString()).Replace("[page_max]", (Count - 1).ToString());
                        lbMainText.Text = context.GetString(Resource.String.help_welcome_nextstep);
                        lbActionText.Text = context.GetString(Resource.String.help_welcome_nextstep2);
                        break;
                    // The final page sets no text; only its divider and skip label are hidden.
                    // Selecting it in HelpActivity closes the activity.
                    case 6:
                        vLine.Visibility = ViewStates.Gone;
                        lbSkip.Visibility = ViewStates.Gone;
                        break;
                }

                views.Add(view);
            }
        }

        #region implemented abstract members of PagerAdapter

        /// <summary>
        /// The pager passes itself as collection. The cached page view is attached and returned as
        /// the key that IsViewFromObject later matches.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(View collection, int position)
        {
            ((ViewPager)collection).AddView(views[position]);
            return views[position];
        }

        public override int Count
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Removes the page view from the pager but keeps it in views, so it is reattached
        /// unchanged if the page comes back into range.
        /// </summary>
        public override void DestroyItem(View arg0, int arg1, Java.Lang.Object arg2)
        {
            ((ViewPager)arg0).RemoveView((View)arg2);
        }

        public override bool IsViewFromObject(View arg0, Java.Lang.Object arg1)
        {
            // Pages are keyed by the views themselves, so reference equality identifies them.
            return arg0 == (View)arg1;
        }

        public override IParcelable SaveState()
        {
            // Returning null means the pager stores no adapter state; the pages are rebuilt by the
            // constructor whenever a new adapter is created.
            return null;
        }

        #endregion
    }
}

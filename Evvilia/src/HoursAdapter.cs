/*
 * Shows the hour numbers of a wheel picker. The base numeric adapter creates each item from min,
 * max and the format string. GetItem then restyles the item's time text in a bold light font,
 * which is loaded once per adapter.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Fenverel.Wheel.Widget.Adapters;

namespace cz.evvilia.Evvilia
{
    /// Implementation of NumericWheelAdapter with formated number in TextView
    public class HoursAdapter : NumericWheelAdapter
    {
        private Typeface tf;

        public HoursAdapter(Context context, int min, int max, string format)
            : base(context, min, max, format)
        {
            tf = Typeface.CreateFromAsset(context.Assets, "Fonts/OpenSans-Light.ttf");
        }

        public override Android.Views.View GetItem(int p0, Android.Views.View p1, Android.Views.ViewGroup p2)
        {
            // The font and subpixel flag are applied again on every call, because the base may
            // return a recycled view. OR-ing the flag keeps the existing paint flags.
            Android.Views.View view = base.GetItem(p0, p1, p2);
            TextView textView = (TextView)view.FindViewById(Resource.Id.tv_text_chooser_item_time);
            textView.SetTypeface(tf, TypefaceStyle.Bold);
            textView.PaintFlags = textView.PaintFlags | PaintFlags.SubpixelText;
            return view;
        }
    }
}

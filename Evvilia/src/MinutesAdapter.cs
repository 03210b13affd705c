/*
 * Shows the given array of minute values in a wheel picker. The base array adapter creates each
 * item, and GetItem restyles its time text in a bold light font loaded once in the constructor.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Fenverel.Wheel.Widget.Adapters;

namespace cz.evvilia.Evvilia
{
    /// Implementation of ArrayWheelAdapter with formated number in TextView
    public class MinutesAdapter : ArrayWheelAdapter
    {
        private Typeface tf;

        public MinutesAdapter(Context context, Object[] array)
            : base(context, array)
        {
            tf = Typeface.CreateFromAsset(context.Assets, "Fonts/OpenSans-Light.ttf");
        }

        public override Android.Views.View GetItem(int p0, Android.Views.View p1, Android.Views.ViewGroup p2)
        {
            // The styling is repeated on every call, because the base may return a recycled view.
            // OR-ing the flag keeps the paint flags already set.
            Android.Views.View view = base.GetItem(p0, p1, p2);
            TextView textView = (TextView)view.FindViewById(Resource.Id.tv_text_chooser_item_time);
            textView.SetTypeface(tf, TypefaceStyle.Bold);
            textView.PaintFlags = textView.PaintFlags | PaintFlags.SubpixelText;
            return view;
        }
    }
}

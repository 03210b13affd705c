/*
 * Supplies the rows of the alarm choice list, turning each string of the given list into one text
 * row in a light font that is loaded once in the constructor. GetView reuses recycled rows through
 * a holder kept in the row's Tag, so the lookup and font setup run only when a row is first
 * inflated.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
    public class AlarmSelectBaseAdapter : BaseAdapter
    {

        private List<string> data;
        private Typeface tf_text;
        private LayoutInflater mInflater;

        public AlarmSelectBaseAdapter(Activity activity, List<string> data)
        {
            this.data = data;

            mInflater = LayoutInflater.From(activity);
            tf_text = Typeface.CreateFromAsset(activity.Assets, "Fonts/OpenSans-Light.ttf");
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder vh;
            // A null convertView means no recycled row is available; the holder built here is
            // stored in Tag so later calls that get this row back take the else branch.
            if (convertView == null)
            {
                convertView = mInflater.Inflate(Resource.Layout.alarm_select_list_item, null);

                vh = new ViewHolder();
                vh.tvValue = (TextView)convertView.FindViewById(Resource.Id.tv_value);
                vh.tvValue.SetTypeface(tf_text, TypefaceStyle.Normal);
                vh.tvValue.PaintFlags = vh.tvValue.PaintFlags | PaintFlags.SubpixelText;

                convertView.Tag = vh;
            }
            else
            {
                vh = (ViewHolder)convertView.Tag;
            }

            // Text is set on every call, for new and recycled rows alike, so a reused row never
            // keeps the text of its previous position.
            vh.tvValue.Text = data[position];

            return convertView;
        }

        public override int Count
        {
            get
            {
                return data.Count;
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object because a view's Tag only holds Java objects.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView tvValue;
        }
    }
}

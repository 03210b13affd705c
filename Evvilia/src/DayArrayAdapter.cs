/*
 * Feeds a wheel picker with one row for each calendar day from min to max, both included. GetItem
 * builds each row from min plus the row index. The current date shows the localized word for today
 * in red. Any other day shows the current culture's lowercased short weekday name followed by the
 * date. Text, font and colour are set on every call, because the base adapter may hand back a
 * recycled view.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Fenverel.Wheel.Widget.Adapters;

namespace cz.evvilia.Evvilia
{
    public class DayArrayAdapter : AbstractWheelTextAdapter
    {

        Dictionary<string, string> month_czech_correction = new Dictionary<string,string>()
        {
            {"1.", "LED"},
            {"2.", "ÚNO"},
            {"3.", "BŘE"},
            {"4.", "DUB"},
            {"5.", "KVĚ"},
            {"6.", "ČER"},
            {"7.", "ČVC"},
            {"8.", "SRP"},
            {"9.", "ZÁŘ"},
            {"10.", "ŘÍJ"},
            {"11.", "LIS"},
            {"12.", "PRO"}
        };

        private int daysCount;
        private Typeface tf;
        private DateTime min;
        private DateTime max;
        private Context context;


        public DayArrayAdapter(Android.Content.Context context, DateTime min, DateTime max)
            : base(context, Resource.Layout.picker_item_day, 0)
        {
            this.context = context;
            this.min = min;
            this.max = max;
            // Calendar days between the two dates, whatever their times of day: min on the 1st at
            // 15:00 and max on the 8th at 10:00 give 7.
            daysCount = (int)(max.Date - min.Date).TotalDays;

            ItemTextResource = Resource.Id.tv_text_chooser_item;

            tf = Typeface.CreateFromAsset(context.Assets, "Fonts/OpenSans-Light.ttf");
        }

        public override int ItemsCount
        {
            get
            {
                // Both ends count: the 7-day example above gives 8 rows, and min and max on the
                // same day give one.
                return daysCount + 1;
            }
        }

        public override View GetItem(int index, View cachedView, ViewGroup parent)
        {
            // Adds whole days to min and keeps its time of day; only the Date parts are compared
            // below.
            DateTime currentDay = min.AddDays(index);

            View itemView = base.GetItem(index, cachedView, parent);

            string dayName = string.Empty;

            if (currentDay.Date != DateTime.Now.Date)
            {
                // AbbreviatedDayNames starts at Sunday, the same numbering DayOfWeek uses, so the
                // cast indexes the right name.
                dayName = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[(int)currentDay.DayOfWeek].ToLower() + " ";
            }

            TextView textView = (TextView)itemView.FindViewById(Resource.Id.tv_text_chooser_item);
            textView.SetTypeface(tf, TypefaceStyle.Bold);
            textView.PaintFlags = textView.PaintFlags | PaintFlags.SubpixelText;

            // Colour is set in both branches so a recycled view never keeps the colour of the day
            // it showed before.
            if (currentDay.Date == DateTime.Now.Date)
            {
                textView.Text = context.GetString(Resource.String.today).ToLower();
                textView.SetTextColor(context.Resources.GetColor(Resource.Color.evvilia_red));
            }
            else
            {
                textView.Text = dayName + currentDay.ToShortDateStringWithZeros(true);
                textView.SetTextColor(context.Resources.GetColor(Resource.Color.evvilia_top_bar_text));
            }

            return itemView;
        }

        /// <summary>
        /// Row text is written directly in GetItem rather than returned from here.
        /// </summary>
        public override Java.Lang.ICharSequence GetItemTextFormatted(int index)
        {
            return null;
        }
    }
}

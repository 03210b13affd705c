/*
 * Shows and edits two notification switches, sound and vibration. Each is stored through
 * DataStorage as the string "true" or "false". OnCreateView finds the labels and colours each pair
 * from the stored value. It then wires click handlers that recolour both labels and write the new
 * value, and finally calls BindFonts. The font is loaded in OnCreate, so it is ready when
 * BindFonts runs. The host activity must be a MainActivity, because the view setup casts Activity
 * to that type.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Android.Views;

namespace cz.evvilia.Evvilia
{
    public class SettingsFragment : Fragment
    {
        private View view;
        private Typeface tf_text;
        private TextView tvPageHeader;
        private TextView tvVibration, tvVibrationOn, tvVibrationOff;
        private TextView tvSounds, tvSoundsOn, tvSoundsOff;

        public SettingsFragment()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            tf_text = Typeface.CreateFromAsset(Activity.Assets, "Fonts/OpenSans-Light.ttf");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.settings, container, false);

            tvPageHeader = (TextView)view.FindViewById(Resource.Id.tv_page_header);
            tvVibration = (TextView)view.FindViewById(Resource.Id.tv_vibration);
            tvVibrationOn = (TextView)view.FindViewById(Resource.Id.tv_vibration_on);
            tvVibrationOff = (TextView)view.FindViewById(Resource.Id.tv_vibration_off);
            tvSounds = (TextView)view.FindViewById(Resource.Id.tv_sound);
            tvSoundsOn = (TextView)view.FindViewById(Resource.Id.tv_sound_on);
            tvSoundsOff = (TextView)view.FindViewById(Resource.Id.tv_sound_off);


            // Only the exact string "false" counts as off; any other stored value is shown as on.
            // At this point only the chosen label is coloured, and the other keeps its layout
            // colour until a click.
            if (DataStorage.GetString("NotificationSound", Activity) == "false")
                tvSoundsOff.SetTextColor(Resources.GetColor(Resource.Color.evvilia_red));
            else
                tvSoundsOn.SetTextColor(Resources.GetColor(Resource.Color.evvilia_green_alert_bar_text));

            if (DataStorage.GetString("NotificationVibration", Activity) == "false")
                tvVibrationOff.SetTextColor(Resources.GetColor(Resource.Color.evvilia_red));
            else
                tvVibrationOn.SetTextColor(Resources.GetColor(Resource.Color.evvilia_green_alert_bar_text));

            // Each handler colours both labels of its pair, so the chosen one is highlighted and
            // the other dimmed, and then persists the choice. Clicking the label that is already
            // active writes the same value again.
            tvVibrationOn.Click += delegate(object sender, EventArgs e)
            {
                tvVibrationOn.SetTextColor(Resources.GetColor(Resource.Color.evvilia_green_alert_bar_text));
                tvVibrationOff.SetTextColor(Resources.GetColor(Resource.Color.evvilia_time_bar_text));
                DataStorage.PutString("NotificationVibration", "true", Activity);
            };

            tvVibrationOff.Click += delegate(object sender, EventArgs e)
            {
                tvVibrationOn.SetTextColor(Resources.GetColor(Resource.Color.evvilia_time_bar_text));
                tvVibrationOff.SetTextColor(Resources.GetColor(Resource.Color.evvilia_red));
                DataStorage.PutString("NotificationVibration", "false", Activity);
            };

            // Sound handlers mirror the vibration pair, under the NotificationSound key.
            tvSoundsOn.Click += delegate(object sender, EventArgs e)
            {
                tvSoundsOn.SetTextColor(Resources.GetColor(Resource.Color.evvilia_green_alert_bar_text));
                tvSoundsOff.SetTextColor(Resources.GetColor(Resource.Color.evvilia_time_bar_text));
                DataStorage.PutString("NotificationSound", "true", Activity);
            };

            tvSoundsOff.Click += delegate(object sender, EventArgs e)
            {
                tvSoundsOn.SetTextColor(Resources.GetColor(Resource.Color.evvilia_time_bar_text));
                tvSoundsOff.SetTextColor(Resources.GetColor(Resource.Color.evvilia_red));
                DataStorage.PutString("NotificationSound", "false", Activity);
            };

            ((MainActivity)Activity).SetMenuButton();
            // Runs after all the FindViewById calls, since it uses every label field.
            BindFonts();

            return view;
        }

        private void BindFonts()
        {
            // Uppercases whatever header text the layout supplies.
            tvPageHeader.Text = tvPageHeader.Text.ToUpper();
            tvPageHeader.SetTypeface(tf_text, TypefaceStyle.Bold);
            tvVibration.SetTypeface(tf_text, TypefaceStyle.Normal);
            tvVibrationOn.SetTypeface(tf_text, TypefaceStyle.Normal);
            tvVibrationOff.SetTypeface(tf_text, TypefaceStyle.Normal);
            tvSounds.SetTypeface(tf_text, TypefaceStyle.Normal);
            tvSoundsOn.SetTypeface(tf_text, TypefaceStyle.Normal);
            tvSoundsOff.SetTypeface(tf_text, TypefaceStyle.Normal);

            // The subpixel flag is OR-ed in so each label keeps its existing paint flags.
            tvPageHeader.PaintFlags = tvPageHeader.PaintFlags | PaintFlags.SubpixelText;
            tvVibration.PaintFlags = tvVibration.PaintFlags | PaintFlags.SubpixelText;
            tvVibrationOn.PaintFlags = tvVibrationOn.PaintFlags | PaintFlags.SubpixelText;
            tvVibrationOff.PaintFlags = tvVibrationOff.PaintFlags | PaintFlags.SubpixelText;
            tvSounds.PaintFlags = tvSounds.PaintFlags | PaintFlags.SubpixelText;
            tvSoundsOn.PaintFlags = tvSoundsOn.PaintFlags | PaintFlags.SubpixelText;
            tvSoundsOff.PaintFlags = tvSoundsOff.PaintFlags | PaintFlags.SubpixelText;
        }
    }
}

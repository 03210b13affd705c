/*
 * Fills a list with a single row that shows a fixed message, used in place of an empty task list.
 * The count is always one and the item is always the message, whatever position is asked for.
 * GetView inflates the empty-row layout once, styles its text with the light Open Sans font, keeps
 * the TextView in a ViewHolder in the row's Tag, and rebinds the message on each call.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using Android.Content.PM;

namespace cz.evvilia.Evvilia
{
	public class TasksEmptyBaseAdapter : BaseAdapter
	{	
		private LayoutInflater	mInflater;
		
		private Android.Graphics.Typeface				tf_text;
		
		private string message;
		
		public TasksEmptyBaseAdapter(Activity activity, string message) : base()
		{
			mInflater		= LayoutInflater.From(activity);
			tf_text			= Android.Graphics.Typeface.CreateFromAsset(activity.Assets, "Fonts/OpenSans-Light.ttf");
			
			this.message	= message;
		}
		
		public override int Count
		{
			get { return 1; }
		}
		
		public int GetCount()
		{
			return 1;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// The string is returned as a Java object for every position, because the adapter has
			// only one row.
			return message;
		}
		
		public override long GetItemId(int position)
		{
			return position;
		}
		
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder = null;

			// Inflation and styling happen only for a new view; a recycled view gets its TextView
			// back from the holder in its Tag.
			if (convertView == null) {
				holder = new ViewHolder();
				
				convertView			= mInflater.Inflate(Resource.Layout.EmptyTaskRow, parent, false);
				holder.tvMessage	= convertView.FindViewById<TextView>(Resource.Id.tvMessage);
				convertView.Tag		= holder;
				
				holder.tvMessage.SetTypeface(tf_text, Android.Graphics.TypefaceStyle.Normal);
				holder.tvMessage.PaintFlags |= Android.Graphics.PaintFlags.SubpixelText;
			}
			else
				holder = (ViewHolder)convertView.Tag;
			
			holder.tvMessage.Text = message;
			
			return convertView;
		}
		
		private class ViewHolder : Java.Lang.Object
		{
			public TextView			tvMessage;
		}
	}
}

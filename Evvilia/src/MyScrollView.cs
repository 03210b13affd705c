/*
 * A ScrollView that raises HitBottom when a scroll change leaves the view exactly at the bottom of
 * its last child.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace cz.evvilia.Evvilia 
{
    public class MyScrollView : ScrollView
    {
        public MyScrollView(Context context) : base(context) {}
        public MyScrollView(Context context, IAttributeSet attrs) : base(context, attrs) {}

        public delegate void HitBottomHandler(object sender, EventArgs data);

        public event HitBottomHandler HitBottom; 

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt) {
            View view = GetChildAt(ChildCount - 1);
            // Zero only when the child's bottom edge lines up with the visible bottom. Example:
            // child bottom 1500, height 800, ScrollY 700 gives 0.
            int diff = (view.Bottom - (Height + ScrollY));

            if( diff == 0 ) 
                OnHitBottom(this, new EventArgs());
            
            base.OnScrollChanged(l, t, oldl, oldt);
        }

        /* Event fired methods */

        protected void OnHitBottom(object sender, EventArgs data)
        {
            // Does nothing when no handler is subscribed.
            if (HitBottom != null)
                HitBottom(sender, data);
        }
    }
}

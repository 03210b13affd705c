// Java half shared by the bound library views: they take the context of their Java constructor and may
// handle touches.
using System;
using Android.Content;
using Android.Views;

namespace JavaLibraries
{
	internal abstract class JavaView : JavaObject
	{
		protected Context context;

		public void _init(IntPtr context)
		{
			this.context = As<Context>(context);
			if (View != null)
				View.Context = this.context;
		}

		public void _init(IntPtr context, IntPtr attrs)
		{
			_init(context);
		}

		public void _init(IntPtr context, IntPtr attrs, int defStyle)
		{
			_init(context);
		}

		/// <summary>The managed view that this Java half belongs to.</summary>
		protected View View
		{
			get { return Peer as View; }
		}

		public virtual bool onTouchEvent(MotionEvent e)
		{
			return false;
		}
	}
}

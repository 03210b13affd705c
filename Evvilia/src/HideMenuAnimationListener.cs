/*
 * Hides a menu view and a curtain view once the animator this listener is attached to ends, using
 * the two views passed to the constructor; start, repeat and cancel callbacks do nothing.
 */
using System;

using Android.App;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

using Android.Runtime;
using Android.Content;

using Xamarin.NineOldAndroids.Views;
using Xamarin.NineOldAndroids.Animations;
using Color = Android.Graphics.Color;

using static cz.evvilia.Evvilia.Utils;

namespace cz.evvilia.Evvilia
{    
    /// <summary>
    /// Derives from Java.Lang.Object so the Java-side animator can hold and call it as a listener.
    /// </summary>
    class HideMenuAnimationListener : Java.Lang.Object, Animator.IAnimatorListener {
		private View menu, curtain;
		public HideMenuAnimationListener(View menu, View curtain) {	
			this.menu = menu;
			this.curtain = curtain;
		}

		#region IAnimatorListener implementation

		public void OnAnimationEnd (Animator animator)
		{
			// Gone, unlike Invisible, also frees the space both views took in layout.
			menu.Visibility = ViewStates.Gone;
			curtain.Visibility = ViewStates.Gone;
		}

		public void OnAnimationRepeat (Animator animator)
		{
			
		}

		public void OnAnimationCancel (Animator animator)
		{
			
		}

		public void OnAnimationStart (Animator animator)
		{
			
		}
		#endregion
    }
}

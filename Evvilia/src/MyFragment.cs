/*
 * Provides a fragment base that raises TransactionStarted and TransactionEnded around each enter
 * or exit transition. When the transaction has an animation resource, the events follow that
 * animation's start and end. Without one, both fire at once, start first. The fragment itself is
 * the sender of every event, whatever sender was passed.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace cz.evvilia.Evvilia
{
	public class MyFragment : Android.Support.V4.App.Fragment
	{
		public delegate void TransactionStartedHandler (object sender, EventArgs data);
		public delegate void TransactionEndedHandler (object sender, EventArgs data);

		public event TransactionStartedHandler TransactionStarted;
		public event TransactionEndedHandler TransactionEnded;

		protected void OnTransactionStarted (object sender, EventArgs data)
		{
			if (TransactionStarted != null) {
				TransactionStarted (this, data);
			}
		}
		protected void OnTransactionEnded (object sender, EventArgs data)
		{
			if (TransactionEnded != null) {
				TransactionEnded (this, data);
			}
		}

		/// <summary>
		/// nextAnim is an animation resource id. A value of 0 means this transition has no
		/// animation.
		/// </summary>
		public override Animation OnCreateAnimation (int transit, bool enter, int nextAnim) {
			if (nextAnim > 0) {
				Animation animation = AnimationUtils.LoadAnimation (Activity, nextAnim);

				animation.AnimationStart += (object sender, Animation.AnimationStartEventArgs e) => {
						OnTransactionStarted (this, new EventArgs ());
					};
				animation.AnimationEnd += (object sender, Animation.AnimationEndEventArgs e) => {
						OnTransactionEnded (this, new EventArgs ());
					};

				return animation;
			}

			// With no animation, both events fire back to back, and returning null leaves the
			// framework's default handling.
			OnTransactionStarted (this, new EventArgs ());
			OnTransactionEnded (this, new EventArgs ());

			return null;
		}
	}
}

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

using Com.Dranerel.Pulltorefresh.Library;

namespace cz.evvilia.Evvilia {
	/// <summary>
	/// Hosts a PullToRefreshListView that is created outside the fragment and reused across view
	/// recreations.
	/// </summary>
	class MyListViewFragment : Android.Support.V4.App.Fragment {
		PullToRefreshListView view;

		public MyListViewFragment (PullToRefreshListView view)
		{
			this.view = view;
		}

		// The framework re-creates the fragment with this one after a rotation or a restore.
		public MyListViewFragment ()
		{
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// A re-created fragment has no list handed in, so it makes its own.
			if (this.view == null) {
				this.view = new PullToRefreshListView (Activity);
			}
			return this.view;
		}

		public override void OnDestroyView ()
		{
			// The same view instance is returned by OnCreateView each time. It must be detached
			// from its old parent before it can be added again.
			ViewGroup rootView = view.Parent as ViewGroup;
			if (rootView != null) {
				rootView.RemoveView (view);
			}

			base.OnDestroyView ();
		}

		public override void OnViewStateRestored (Bundle p0)
		{
			base.OnViewStateRestored (p0);
		}

		public PullToRefreshListView GetListView ()
		{
			return this.view;
		}
	}
}

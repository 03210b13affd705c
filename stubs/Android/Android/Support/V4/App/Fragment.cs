// Stand-in for the support library's Fragment and FragmentActivity: a fragment goes through Android's lifecycle as its
// FragmentManager moves it (attach, create, create view into its container, start, resume, and back down).
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	[Register("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
		/// <summary>0 none, 1 created, 2 view and activity created, 3 started, 4 resumed.</summary>
		internal int State;
		FragmentManager child;
		/// <summary>The view hierarchy's state kept while the fragment has no view (FragmentManager.ViewState).</summary>
		internal System.Collections.Generic.Dictionary<int, string> SavedViewState;

		public Fragment()
		{
		}

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The activity while the fragment is attached (OnAttach to OnDetach), else null.</summary>
		public FragmentActivity Activity { get; internal set; }
		public FragmentManager FragmentManager { get; internal set; }
		public Fragment ParentFragment { get; internal set; }
		public View View { get; internal set; }
		public int Id { get; internal set; }
		public string Tag { get; internal set; }
		public Bundle Arguments { get; set; }

		/// <summary>Added to its manager (not removed, not only kept on the back stack).</summary>
		public bool IsAdded
		{
			get { return Activity != null && FragmentManager != null && FragmentManager.IsAdded(this); }
		}

		public bool IsResumed
		{
			get { return State == 4; }
		}

		public bool IsVisible
		{
			get { return IsAdded && View != null && View.Visibility == ViewStates.Visible; }
		}

		public FragmentManager ChildFragmentManager
		{
			get { return child ?? (child = new FragmentManager(this)); }
		}

		internal FragmentManager Child
		{
			get { return child; }
		}

		public Resources Resources
		{
			get
			{
				if (Activity == null)
					throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to Activity");
				return Activity.Resources;
			}
		}

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}

		public string GetText(int resId)
		{
			return Resources.GetText(resId);
		}

		public virtual void OnAttach(Android.App.Activity activity) { }
		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated(Bundle savedInstanceState) { }
		public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
		public virtual void OnStart() { }
		public virtual void OnResume() { }
		public virtual void OnSaveInstanceState(Bundle outState) { }
		public virtual void OnPause() { }
		public virtual void OnStop() { }
		public virtual void OnDestroyView() { }
		public virtual void OnDestroy() { }
		public virtual void OnDetach() { }
		public virtual Animation OnCreateAnimation(int transit, bool enter, int nextAnim) { return null; }

		public override string ToString()
		{
			return GetType().Name + "{" + (Tag != null ? " " + Tag : "") + " id=0x" + Id.ToString("x") + "}";
		}
	}

	[Register("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager fragments;

		public FragmentActivity()
		{
		}

		protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public FragmentManager SupportFragmentManager
		{
			get { return fragments ?? (fragments = new FragmentManager(this)); }
		}

		/// <summary>Back pops the fragment back stack; when it is empty, the activity finishes.</summary>
		public override void OnBackPressed()
		{
			if (!SupportFragmentManager.PopBackStackImmediate())
				Finish();
		}

		internal override void DispatchFragments(int fragmentState)
		{
			SupportFragmentManager.Dispatch(fragmentState);
		}

		internal override void ExecPendingFragments()
		{
			SupportFragmentManager.ExecutePendingTransactions();
		}
	}
}

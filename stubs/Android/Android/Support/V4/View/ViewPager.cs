// Stand-in for the support library's ViewPager and PagerAdapter: the pager asks its adapter for the current
// page and its neighbours (InstantiateItem), drops pages that move out of range (DestroyItem), and raises
// PageSelected when the current page changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
	[Register("android/support/v4/view/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract class PagerAdapter : Java.Lang.Object
	{
		protected PagerAdapter()
		{
		}

		protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract int Count { get; }

		public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

		public virtual void StartUpdate(Android.Views.View container)
		{
		}

		public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
		{
			throw new InvalidOperationException("Required method instantiateItem was not overridden");
		}

		public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object)
		{
			throw new InvalidOperationException("Required method destroyItem was not overridden");
		}

		public virtual void SetPrimaryItem(Android.Views.View container, int position, Java.Lang.Object @object)
		{
		}

		public virtual void FinishUpdate(Android.Views.View container)
		{
		}

		public virtual IParcelable SaveState()
		{
			return null;
		}
	}

	[Register("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
	public class ViewPager : ViewGroup
	{
		/// <summary>Pages kept on each side of the current one, as ViewPager's default offscreen page limit.</summary>
		const int OffscreenPages = 1;

		readonly SortedDictionary<int, Java.Lang.Object> items = new SortedDictionary<int, Java.Lang.Object>();
		PagerAdapter adapter;
		int current;

		public ViewPager(Context context) : base(context)
		{
		}

		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public PagerAdapter Adapter
		{
			get { return adapter; }
			set {
				if (adapter != null) {
					adapter.StartUpdate(this);
					foreach (var item in items.ToList())
						adapter.DestroyItem(this, item.Key, item.Value);
					adapter.FinishUpdate(this);
					items.Clear();
				}
				adapter = value;
				current = 0;
				Populate();
			}
		}

		public int CurrentItem
		{
			get { return current; }
			set { SetCurrentItem(value, true); }
		}

		/// <summary>Moves to a page (clamped to the adapter's pages) and raises PageSelected when it changes.</summary>
		public void SetCurrentItem(int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Max(0, Math.Min(item, adapter.Count - 1));
			if (item == current)
				return;
			current = item;
			Populate();
			PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
		}

		/// <summary>The view of the current page (the child the adapter says belongs to its object).</summary>
		public Android.Views.View CurrentPage
		{
			get {
				Java.Lang.Object item;
				if (adapter == null || !items.TryGetValue(current, out item))
					return null;
				for (int i = 0; i < ChildCount; i++)
					if (adapter.IsViewFromObject(GetChildAt(i), item))
						return GetChildAt(i);
				return null;
			}
		}

		void Populate()
		{
			if (adapter == null)
				return;
			int first = Math.Max(0, current - OffscreenPages), last = Math.Min(adapter.Count - 1, current + OffscreenPages);
			adapter.StartUpdate(this);
			foreach (var item in items.Where(i => i.Key < first || i.Key > last).ToList()) {
				items.Remove(item.Key);
				adapter.DestroyItem(this, item.Key, item.Value);
			}
			for (int i = first; i <= last; i++)
				if (!items.ContainsKey(i))
					items[i] = adapter.InstantiateItem(this, i);
			Java.Lang.Object primary;
			if (items.TryGetValue(current, out primary))
				adapter.SetPrimaryItem(this, current, primary);
			adapter.FinishUpdate(this);
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int p0)
			{
				P0 = p0;
			}

			public int P0 { get; private set; }
		}
	}
}

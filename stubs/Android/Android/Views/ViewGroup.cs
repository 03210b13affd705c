// Stand-in for android.view.ViewGroup: a view that holds child views in order.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context)
		{
		}

		protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int ChildCount
		{
			get { return children.Count; }
		}

		public View GetChildAt(int index)
		{
			return index >= 0 && index < children.Count ? children[index] : null;
		}

		public virtual void AddView(View child)
		{
			AddView(child, -1, child.LayoutParameters);
		}

		public virtual void AddView(View child, int index)
		{
			AddView(child, index, child.LayoutParameters);
		}

		public virtual void AddView(View child, LayoutParams lp)
		{
			AddView(child, -1, lp);
		}

		public virtual void AddView(View child, int index, LayoutParams lp)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			if (lp != null)
				child.LayoutParameters = lp;
			children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
		}

		public virtual void RemoveView(View view)
		{
			if (children.Remove(view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews()
		{
			foreach (View v in children)
				v.Parent = null;
			children.Clear();
		}

		public virtual void RemoveViewAt(int index)
		{
			View v = children[index];
			children.RemoveAt(index);
			v.Parent = null;
		}

		public int IndexOfChild(View child)
		{
			return children.IndexOf(child);
		}

		public override View FindFocus()
		{
			if (IsFocused)
				return this;
			foreach (View child in children) {
				View found = child.FindFocus();
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>True when children are laid out one below the other (a vertical linear layout).</summary>
		internal virtual bool StacksChildren
		{
			get { return false; }
		}

		internal int ChildTop(View child)
		{
			int top = PaddingTop;
			if (StacksChildren)
				foreach (View v in children) {
					if (v == child)
						break;
					top += v.MeasureHeight();
				}
			return top;
		}

		internal override int ContentHeight()
		{
			int height = 0;
			foreach (View v in children)
				height = StacksChildren ? height + v.MeasureHeight() : Math.Max(height, v.MeasureHeight());
			return height;
		}

		internal override View FindViewTraversal(int id)
		{
			if (Id == id)
				return this;
			foreach (View child in children) {
				View found = child.FindViewTraversal(id);
				if (found != null)
					return found;
			}
			return null;
		}

		public override bool DispatchTouchEvent(MotionEvent e)
		{
			return OnTouchEvent(e);
		}

		[Register("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}
}

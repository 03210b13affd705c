/*
 * Lets string labels be passed to an ILoadingLayout. Each non-null string is wrapped in a
 * Java.Lang.String and handed to the layout's overload that takes that Java type, and the wrapper
 * is disposed right after the call. A null label is passed as null, and nothing is disposed.
 */
using System;
using Java.Lang;
using Android.Graphics.Drawables;

namespace Com.Dranerel.Pulltorefresh.Library {
	public static class ILoadingLayoutExtensions {
		public static void SetLastUpdatedLabel (this ILoadingLayout self, string p0)
		{
			global::Java.Lang.String __p0 = p0 == null ? null : new Java.Lang.String (p0);
			self.SetLastUpdatedLabel (__p0);
			if (__p0 != null)
				__p0.Dispose ();
		}
		public static void SetPullLabel (this ILoadingLayout self, string p0)
		{
			global::Java.Lang.String __p0 = p0 == null ? null : new Java.Lang.String (p0);
			self.SetPullLabel (__p0);
			if (__p0 != null)
				__p0.Dispose ();
		}
		public static void SetRefreshingLabel (this ILoadingLayout self, string p0)
		{
			global::Java.Lang.String __p0 = p0 == null ? null : new Java.Lang.String (p0);
			self.SetRefreshingLabel (__p0);
			if (__p0 != null)
				__p0.Dispose ();
		}
		public static void SetReleaseLabel (this ILoadingLayout self, string p0)
		{
			global::Java.Lang.String __p0 = p0 == null ? null : new Java.Lang.String (p0);
			self.SetReleaseLabel (__p0);
			if (__p0 != null)
				__p0.Dispose ();
		}
	}
}

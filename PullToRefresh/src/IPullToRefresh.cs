using System;

namespace Com.Dranerel.Pulltorefresh.Library {

	/// <summary>
	/// The Java interface that every pull-to-refresh view implements. Nothing is called through
	/// it from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/dranerel/pulltorefresh/library/IPullToRefresh", "", "")]
	public interface IPullToRefresh : global::Android.Runtime.IJavaObject {
	}
}

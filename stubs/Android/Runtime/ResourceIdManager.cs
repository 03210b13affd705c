// Stand-in for Xamarin.Android's ResourceIdManager: the app's Resource class calls it in its static constructor; the
// stand-in reads the ids from that class as they are, so there is nothing to update.
using System;

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}

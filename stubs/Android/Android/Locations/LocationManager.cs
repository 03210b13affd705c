// Stand-in for android.location.LocationManager (Context.GetSystemService(LocationService)): the last known
// location is the device's position (StandIn.Device.Location), whatever the provider.
using System;
using Android.Runtime;

namespace Android.Locations
{
	[Register("android/location/LocationManager", DoNotGenerateAcw = true)]
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public const string PassiveProvider = "passive";

		internal LocationManager()
		{
		}

		public Location GetLastKnownLocation(string provider)
		{
			if (provider == null)
				throw new Java.Lang.IllegalArgumentException("invalid provider: null");
			return StandIn.Device.Fix(provider);
		}
	}
}

// Stand-in for the device's position fix (GPS/network), which the device program sets: the source of
// LocationManager.GetLastKnownLocation and LocationClient.LastLocation.
using System;

namespace StandIn
{
	internal static partial class Device
	{
		static readonly object locationSync = new object();
		static Tuple<double, double> location;
		static long locationTime;

		/// <summary>The device's position (latitude, longitude in degrees), or null while it has no fix.
		/// Setting it stamps the fix with the current wall-clock time.</summary>
		internal static Tuple<double, double> Location
		{
			get { lock (locationSync) return location; }
			set
			{
				lock (locationSync) {
					location = value;
					locationTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
				}
			}
		}

		/// <summary>A new Location for the current fix from the given provider, or null without a fix.</summary>
		internal static Android.Locations.Location Fix(string provider)
		{
			lock (locationSync) {
				if (location == null)
					return null;
				return new Android.Locations.Location(provider) { Latitude = location.Item1, Longitude = location.Item2, Time = locationTime };
			}
		}
	}
}

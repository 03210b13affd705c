// Stand-in for Google Play services' LocationClient: Connect reports OnConnected on the UI thread (posted to
// the main looper), and LastLocation is the device's position (StandIn.Device.Location).
using System;
using Android.Content;
using Android.Gms.Common;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register("com/google/android/gms/location/LocationClient", DoNotGenerateAcw = true)]
	public class LocationClient : Java.Lang.Object
	{
		readonly IGooglePlayServicesClientConnectionCallbacks callbacks;
		bool connecting, connected;

		public LocationClient(Context context, IGooglePlayServicesClientConnectionCallbacks connectionCallbacks, IGooglePlayServicesClientOnConnectionFailedListener connectionFailedListener)
		{
			callbacks = connectionCallbacks;
		}

		public bool IsConnected
		{
			get { return connected; }
		}

		public bool IsConnecting
		{
			get { return connecting; }
		}

		public void Connect()
		{
			if (connected || connecting)
				return;
			connecting = true;
			new Handler(Looper.MainLooper).Post(() => {
				if (!connecting)
					return;
				connecting = false;
				connected = true;
				callbacks.OnConnected(null);
			});
		}

		public void Disconnect()
		{
			connecting = false;
			connected = false;
		}

		/// <summary>The device's current position, null while it has none; throws when not connected, as
		/// Google Play services does.</summary>
		public Android.Locations.Location LastLocation
		{
			get
			{
				if (!connected)
					throw new Java.Lang.IllegalStateException("Not connected. Call connect() and wait for onConnected() to be called.");
				return StandIn.Device.Fix("fused");
			}
		}
	}
}

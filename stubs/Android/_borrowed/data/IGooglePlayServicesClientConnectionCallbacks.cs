// Borrowed from helper "host" (Google Play services' connection callbacks): only what LocationClient calls.
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
	public interface IGooglePlayServicesClientConnectionCallbacks : IJavaObject
	{
		void OnConnected(Bundle connectionHint);
	}
}

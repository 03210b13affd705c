// Borrowed from helper "host" (Google Play services' connection-failed listener): the type only.
using Android.Runtime;

namespace Android.Gms.Common
{
	public interface IGooglePlayServicesClientOnConnectionFailedListener : IJavaObject
	{
	}
}

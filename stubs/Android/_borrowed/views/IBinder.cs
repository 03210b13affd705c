// Borrowed (owner: host) minimal android.os.IBinder for View.WindowToken; the owner's type replaces it.
using Android.Runtime;

namespace Android.OS
{
	public interface IBinder : IJavaObject
	{
	}
}

// Borrowed (owner: host) minimal android.os.IParcelable for PagerAdapter.SaveState; the owner's type replaces it.
using Android.Runtime;

namespace Android.OS
{
	public interface IParcelable : IJavaObject
	{
	}
}

// Borrowed from helper "host" (android.os.Bundle): the type only.
namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}
}

// Stand-in for android.text.format: the app only imports the namespace.
using Android.Runtime;

namespace Android.Text.Format
{
	[Register("android/text/format/DateUtils", DoNotGenerateAcw = true)]
	public class DateUtils : Java.Lang.Object
	{
	}
}

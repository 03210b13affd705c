// Borrowed from helper "data" (java.util.Locale): only what the host code uses.
namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		public static Locale Default { get; set; }
	}
}

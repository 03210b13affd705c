// Borrowed from helper "data" (java.lang.Long): only what the host code uses.
namespace Java.Lang
{
	public sealed class Long : Object
	{
		public Long(long value)
		{
		}
	}
}

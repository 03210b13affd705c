// Borrowed from helper "data" (java.lang.Boolean): only what the host code uses.
namespace Java.Lang
{
	public sealed class Boolean : Object
	{
		public Boolean(bool value)
		{
		}
	}
}

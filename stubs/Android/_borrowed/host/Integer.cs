// Borrowed from helper "data" (java.lang.Integer): only what the host code uses.
namespace Java.Lang
{
	public sealed class Integer : Object
	{
		public Integer(int value)
		{
		}
	}
}

// Borrowed from helper "data" (java.lang.IllegalArgumentException): only what the host code uses.
namespace Java.Lang
{
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException(string message) : base(message)
		{
		}
	}
}

// Borrowed from helper "data" (java.lang.IllegalStateException): only what the host code uses.
namespace Java.Lang
{
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message)
		{
		}
	}
}

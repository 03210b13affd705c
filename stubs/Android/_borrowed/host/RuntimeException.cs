// Borrowed from helper "data" (java.lang.RuntimeException): only what the host code uses.
namespace Java.Lang
{
	public class RuntimeException : System.Exception
	{
		public RuntimeException(string message) : base(message)
		{
		}
	}
}

// Borrowed from helper "data" (java.io.FileNotFoundException): only what the host code uses.
namespace Java.IO
{
	public class FileNotFoundException : System.Exception
	{
		public FileNotFoundException(string message) : base(message)
		{
		}
	}
}

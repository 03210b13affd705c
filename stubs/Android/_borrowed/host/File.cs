// Borrowed from helper "data" (java.io.File): only what the host code uses.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
		}
	}
}

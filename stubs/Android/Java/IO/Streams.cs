// Stand-in for java.io.FileInputStream, FileOutputStream and IOException: streams over this machine's
// files, each with its FileChannel.
using System;
using System.IO;
using Android.Runtime;
using Java.Nio.Channels;

namespace Java.IO
{
	[Register("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
	}

	[Register("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
	public class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}

	[Register("java/io/FileInputStream", DoNotGenerateAcw = true)]
	public class FileInputStream : Java.Lang.Object
	{
		readonly FileChannel channel;

		public FileInputStream(File file)
		{
			channel = new FileChannel(Open(file, FileMode.Open, FileAccess.Read));
		}

		internal static FileStream Open(File file, FileMode mode, FileAccess access)
		{
			try {
				return new FileStream(file.AbsolutePath, mode, access, FileShare.ReadWrite | FileShare.Delete);
			} catch (System.IO.IOException e) {
				throw new FileNotFoundException(file.Path + ": open failed: " + e.Message);
			} catch (UnauthorizedAccessException e) {
				throw new FileNotFoundException(file.Path + ": open failed: EACCES (" + e.Message + ")");
			}
		}

		public FileChannel Channel
		{
			get { return channel; }
		}

		public void Close()
		{
			channel.Close();
		}
	}

	[Register("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public class FileOutputStream : Java.Lang.Object
	{
		readonly FileChannel channel;

		public FileOutputStream(File file)
		{
			channel = new FileChannel(FileInputStream.Open(file, FileMode.Create, FileAccess.Write));
		}

		public FileChannel Channel
		{
			get { return channel; }
		}

		public void Close()
		{
			channel.Close();
		}
	}
}

// Stand-in for java.lang.Throwable and the java.lang exceptions the stand-in throws; as in Xamarin.Android,
// Throwable is a System.Exception that is also a Java object.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		readonly IntPtr handle;

		public Throwable() : this(null)
		{
		}

		public Throwable(string message) : base(message)
		{
			handle = JavaVM.AddPeer(this);
		}

		public Throwable(string message, System.Exception cause) : base(message, cause)
		{
			handle = JavaVM.AddPeer(this);
		}

		public IntPtr Handle
		{
			get { return handle; }
		}

		public void PrintStackTrace()
		{
			Console.Error.WriteLine(ToString());
		}

		public void Dispose()
		{
		}
	}

	[Register("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		public Exception(string message, System.Exception cause) : base(message, cause) { }
	}

	[Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
		public RuntimeException(string message, System.Exception cause) : base(message, cause) { }
	}

	[Register("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message) { }
	}

	[Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException(string message) : base(message) { }
	}

	[Register("java/lang/IllegalThreadStateException", DoNotGenerateAcw = true)]
	public class IllegalThreadStateException : IllegalArgumentException
	{
		public IllegalThreadStateException(string message) : base(message) { }
	}

	[Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public class NullPointerException : RuntimeException
	{
		public NullPointerException() { }
		public NullPointerException(string message) : base(message) { }
	}

	[Register("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException(string message) : base(message) { }
	}
}

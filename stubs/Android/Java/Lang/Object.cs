// Stand-in for Xamarin.Android's Java.Lang.Object: every instance has a Java handle; the stand-in VM maps
// handles to managed peers, and GetObject returns the existing peer of a handle.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		public Object()
		{
			handle = JavaVM.AddPeer(this);
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		public IntPtr Handle
		{
			get { return handle; }
		}

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JavaVM.Attach(value, this);
		}

		protected virtual IntPtr ThresholdClass
		{
			get { return JNIEnv.FindClass(JavaVM.JavaNameOf(GetType())); }
		}

		protected virtual Type ThresholdType
		{
			get { return typeof(Object); }
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T)JavaVM.GetObject(handle, typeof(T));
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T)JavaVM.GetObject(handle, typeof(T));
		}

		public static Object GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return (Object)JavaVM.GetObject(handle, typeof(Object));
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	[Register("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override string ToString()
		{
			return JavaVM.JavaOf(Handle).ToString();
		}
	}

	[Register("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public interface ICharSequence : IJavaObject
	{
		string ToString();
	}

	[Register("java/lang/Runnable", "", "")]
	public interface IRunnable : IJavaObject
	{
		void Run();
	}

	[Register("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String(string value)
		{
			this.value = value;
		}

		public String(char[] value)
		{
			this.value = new string(value);
		}

		public int Length()
		{
			return value.Length;
		}

		public override string ToString()
		{
			return value;
		}
	}
}

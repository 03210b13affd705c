// Stand-in for Xamarin.Android's Android.Runtime types that bindings use: Register, handle ownership,
// IJavaObject, JValue, JNINativeWrapper and CharSequence.
using System;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }
		public string Signature { get; private set; }
		public string Connector { get; private set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }
		public bool IsApplication { get; set; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>One JNI argument: a primitive or an object handle.</summary>
	public struct JValue
	{
		internal long j;
		internal double d;
		internal IntPtr l;

		public JValue(bool value) : this() { j = value ? 1 : 0; }
		public JValue(int value) : this() { j = value; }
		public JValue(long value) : this() { j = value; }
		public JValue(float value) : this() { d = value; }
		public JValue(double value) : this() { d = value; }
		public JValue(IntPtr value) : this() { l = value; }
		public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		// The stand-in calls managed members directly, so the delegate is used as it is.
		public static Delegate CreateDelegate(Delegate dlg)
		{
			return dlg;
		}
	}

	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr ToLocalJniHandle(string value)
		{
			return value == null ? IntPtr.Zero : new Java.Lang.String(value).Handle;
		}
	}
}

// Stand-in for Xamarin.Android's JNIEnv: the JNI calls that bindings make, carried out by the stand-in VM.
using System;
using System.Linq;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr FindClass(string classname)
		{
			return JavaVM.FindClass(classname);
		}

		public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = JavaVM.FindClass(classname);
			return cachedJniClassHandle;
		}

		public static IntPtr FindClass(Type type)
		{
			return JavaVM.FindClass(JavaVM.JavaNameOf(type));
		}

		public static string GetJniName(Type type)
		{
			return JavaVM.JavaNameOf(type);
		}

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
		{
			return JavaVM.AddMember(kls, name, signature);
		}

		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature)
		{
			return JavaVM.AddMember(kls, name, signature);
		}

		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature)
		{
			return JavaVM.AddMember(kls, name, signature);
		}

		public static IntPtr GetStaticObjectField(IntPtr kls, IntPtr fieldId)
		{
			return JavaVM.GetStaticField(kls, fieldId);
		}

		public static void SetStaticField(IntPtr kls, IntPtr fieldId, IntPtr value)
		{
			throw new InvalidOperationException("Enum constants are final fields");
		}

		// Virtual calls
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);
		}

		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (bool)JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);
		}

		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (int)JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);
		}

		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (long)JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);
		}

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (IntPtr)JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);
		}

		// Non-virtual calls
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			JavaVM.Call(jobject, jclass, jmethod, parms);
		}

		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (bool)JavaVM.Call(jobject, jclass, jmethod, parms);
		}

		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (int)JavaVM.Call(jobject, jclass, jmethod, parms);
		}

		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (IntPtr)JavaVM.Call(jobject, jclass, jmethod, parms);
		}

		// Static calls
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (IntPtr)JavaVM.CallStatic(jclass, jmethod, parms);
		}

		// Object creation: Start allocates, Finish runs the Java constructor once the peer is attached.
		public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
		{
			return JavaVM.Allocate(jniClassName, null);
		}

		public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] constructorParameters)
		{
			return JavaVM.Allocate(JavaVM.JavaNameOf(type), type);
		}

		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return JavaVM.Allocate(JavaVM.ClassName(jclass), null);
		}

		public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
		{
			JavaVM.Construct(instance, signature, constructorParameters);
		}

		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			JavaVM.Construct(instance, JavaVM.SignatureOf(constructorId), constructorParameters);
		}

		// References: the stand-in keeps every object alive, so a reference is the handle itself.
		public static IntPtr ToLocalJniHandle(IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static void DeleteLocalRef(IntPtr jobject)
		{
		}

		public static IntPtr NewGlobalRef(IntPtr jobject)
		{
			return jobject;
		}

		public static void DeleteGlobalRef(IntPtr jobject)
		{
		}

		public static IntPtr GetObjectClass(IntPtr jobject)
		{
			return JavaVM.FindClass(JavaVM.Get(jobject).Class);
		}

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
		{
			return JavaVM.IsInstanceOf(obj, JavaVM.ClassName(clazz));
		}

		public static string GetClassNameFromInstance(IntPtr jobject)
		{
			return JavaVM.Get(jobject).Class.Replace('/', '.');
		}

		public static IntPtr NewString(string text)
		{
			return JavaVM.ToHandle(text);
		}

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			return JavaVM.GetString(value);
		}

		public static IntPtr NewArray<T>(T[] array) where T : IJavaObject
		{
			if (array == null)
				return IntPtr.Zero;
			return JavaVM.NewArray(array.Select(item => item == null ? IntPtr.Zero : item.Handle), JavaVM.JavaNameOf(typeof(T)));
		}

		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var items = (IntPtr[])JavaVM.JavaOf(array_ptr);
			Array result = Array.CreateInstance(element_type, items.Length);
			for (int i = 0; i < items.Length; i++)
				result.SetValue(JavaVM.GetObject(items[i], element_type), i);
			return result;
		}
	}
}

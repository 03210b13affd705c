// Base of the Java halves of the bound libraries: what the JVM would run behind the bindings' JNI calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace JavaLibraries
{
	/// <summary>Names the Java class (and the interfaces it implements) that a Java half carries out.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	internal sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute(string name, params string[] implements)
		{
			Name = name;
			Implements = implements;
		}

		public string Name { get; private set; }
		public string[] Implements { get; private set; }
	}

	/// <summary>Tells apart Java overloads whose parameters only differ in their object types: the method
	/// carries out the Java method of this signature (and of this name, where its C# name differs).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class JavaSignatureAttribute : Attribute
	{
		public JavaSignatureAttribute(string signature)
		{
			Signature = signature;
		}

		public JavaSignatureAttribute(string name, string signature)
		{
			Name = name;
			Signature = signature;
		}

		public string Name { get; private set; }
		public string Signature { get; private set; }
	}

	internal abstract class JavaObject
	{
		protected JavaObject()
		{
			var jc = (JavaClassAttribute)Attribute.GetCustomAttribute(GetType(), typeof(JavaClassAttribute), false);
			Handle = JavaVM.AddJava(this, jc == null ? "java/lang/Object" : JavaVM.Normalize(jc.Name));
		}

		public IntPtr Handle { get; private set; }

		/// <summary>The managed peer of this object, if C# made it or wraps it.</summary>
		public object Peer
		{
			get { return JavaVM.PeerOf(Handle); }
		}

		public void _init()
		{
		}

		/// <summary>A virtual call on this object, reaching a managed override first.</summary>
		protected object Self(string name, string signature, params object[] args)
		{
			return JavaVM.Invoke(Handle, null, name, signature, args);
		}

		/// <summary>A virtual call on another Java object (a listener, an adapter).</summary>
		protected static object Call(IntPtr target, string name, string signature, params object[] args)
		{
			return JavaVM.Invoke(target, null, name, signature, args);
		}

		protected static T As<T>(IntPtr handle) where T : class
		{
			return (T)JavaVM.GetObject(handle, typeof(T));
		}

		protected static string Text(IntPtr handle)
		{
			return JavaVM.GetString(handle);
		}
	}

	/// <summary>A Java enum constant.</summary>
	internal abstract class JavaEnum : JavaObject
	{
		protected JavaEnum(string name, int ordinal)
		{
			Name = name;
			Ordinal = ordinal;
		}

		public string Name { get; private set; }
		public int Ordinal { get; private set; }

		public override string ToString()
		{
			return Name;
		}

		internal static IntPtr ValueOf<T>(IntPtr name) where T : JavaEnum
		{
			string wanted = JavaVM.GetString(name);
			T found = Values<T>().FirstOrDefault(e => e.Name == wanted);
			if (found == null)
				throw new ArgumentException("No enum constant " + typeof(T).Name + "." + wanted);
			return found.Handle;
		}

		internal static IntPtr ValuesArray<T>() where T : JavaEnum
		{
			var jc = (JavaClassAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(JavaClassAttribute), false);
			return JavaVM.NewArray(Values<T>().Select(e => e.Handle), jc.Name);
		}

		internal static IEnumerable<T> Values<T>() where T : JavaEnum
		{
			return typeof(T).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
				.Where(f => f.FieldType == typeof(T)).Select(f => (T)f.GetValue(null)).OrderBy(e => e.Ordinal);
		}
	}

	/// <summary>A Java enum class: its constants are its public static fields; valueOf and values() as Java has them.</summary>
	internal abstract class JavaEnum<T> : JavaEnum where T : JavaEnum<T>
	{
		protected JavaEnum(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static IntPtr valueOf(IntPtr name)
		{
			return ValueOf<T>(name);
		}

		public static IntPtr values()
		{
			return ValuesArray<T>();
		}
	}
}

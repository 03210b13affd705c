// Stand-in for the Java VM behind Xamarin.Android: it keeps Java handles, classes, method and field ids,
// and dispatches JNI calls either to a managed peer's override or to the Java half of a bound class
// (a C# class in JavaLibraries/ marked [JavaClass]).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JavaLibraries;

namespace Android.Runtime
{
	internal static class JavaVM
	{
		internal sealed class Instance
		{
			public string Class;
			public object Java;
			public object Peer;
		}

		sealed class Member
		{
			public string Class;
			public string Name;
			public string Signature;
		}

		static readonly object sync = new object();
		static long next = 0x10000;
		static readonly Dictionary<IntPtr, Instance> instances = new Dictionary<IntPtr, Instance>();
		static readonly Dictionary<string, IntPtr> classHandles = new Dictionary<string, IntPtr>();
		static readonly Dictionary<IntPtr, string> classNames = new Dictionary<IntPtr, string>();
		static readonly Dictionary<IntPtr, Member> members = new Dictionary<IntPtr, Member>();
		static readonly Dictionary<string, MethodInfo> javaMethods = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, MethodInfo> managedMethods = new Dictionary<string, MethodInfo>();
		static Dictionary<string, Type> javaTypes;
		static Dictionary<string, List<Type>> boundTypes;
		static int scannedAssemblies;

		static IntPtr NewHandle()
		{
			return new IntPtr(System.Threading.Interlocked.Increment(ref next));
		}

		/// <summary>Java names as the bindings write them: "a.b.C" and "a/b/C" are one class, and the wheel's
		/// signatures name its package kankan/ where its classes say fenverel/.</summary>
		internal static string Normalize(string name)
		{
			return name == null ? null : name.Replace('.', '/').Replace("kankan/wheel/", "fenverel/wheel/");
		}

		// ---- instances ----

		internal static IntPtr AddJava(object java, string className)
		{
			IntPtr h = NewHandle();
			lock (sync)
				instances[h] = new Instance { Class = className, Java = java };
			return h;
		}

		internal static IntPtr AddPeer(object peer)
		{
			IntPtr h = NewHandle();
			lock (sync)
				instances[h] = new Instance { Class = JavaNameOf(peer.GetType()), Peer = peer };
			return h;
		}

		internal static void Attach(IntPtr handle, object peer)
		{
			lock (sync) {
				Instance o;
				if (!instances.TryGetValue(handle, out o))
					instances[handle] = o = new Instance { Class = JavaNameOf(peer.GetType()) };
				if (o.Peer == null)
					o.Peer = peer;
			}
		}

		internal static Instance Get(IntPtr handle)
		{
			return Lookup(instances, handle, "Java handle");
		}

		static T Lookup<T>(Dictionary<IntPtr, T> table, IntPtr key, string what)
		{
			lock (sync) {
				T value;
				if (!table.TryGetValue(key, out value))
					throw new ArgumentException("Not a " + what + ": 0x" + key.ToString("x"));
				return value;
			}
		}

		internal static object JavaOf(IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : Get(handle).Java;
		}

		internal static object PeerOf(IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : Get(handle).Peer;
		}

		internal static string GetString(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			Instance o = Get(handle);
			return (o.Peer ?? o.Java).ToString();
		}

		internal static IntPtr ToHandle(object value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (value is IntPtr)
				return (IntPtr)value;
			if (value is IJavaObject)
				return ((IJavaObject)value).Handle;
			if (value is JavaObject)
				return ((JavaObject)value).Handle;
			if (value is string)
				return new Java.Lang.String((string)value).Handle;
			throw new ArgumentException("Not a Java value: " + value.GetType());
		}

		internal static IntPtr NewArray(IEnumerable<IntPtr> items, string elementClass)
		{
			return AddJava(items.ToArray(), "[L" + elementClass + ";");
		}

		/// <summary>The managed object for a handle: its peer where it has one, else a new wrapper of the bound
		/// type that fits, which becomes its peer.</summary>
		internal static object GetObject(IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			Instance o = Get(handle);
			if (o.Peer != null && type.IsInstanceOfType(o.Peer))
				return o.Peer;
			if (type == typeof(string))
				return GetString(handle);
			Type wrapper = WrapperType(o, type);
			if (wrapper == null)
				throw new InvalidCastException("Unable to convert instance of type '" + o.Class + "' to type '" + type.FullName + "'.");
			return Activator.CreateInstance(wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		static Type WrapperType(Instance o, Type wanted)
		{
			foreach (string cls in ClassChain(o)) {
				List<Type> types;
				if (!BoundTypes().TryGetValue(cls, out types))
					continue;
				foreach (Type t in types) {
					if (t.IsInterface || !wanted.IsAssignableFrom(t))
						continue;
					return t.IsAbstract ? InvokerOf(t) : t;
				}
			}
			if (wanted.IsInterface || wanted.IsAbstract)
				return InvokerOf(wanted);
			return wanted;
		}

		static Type InvokerOf(Type t)
		{
			var reg = t.GetCustomAttribute<RegisterAttribute>(false);
			if (t.IsInterface && reg != null && !string.IsNullOrEmpty(reg.Connector))
				return t.Assembly.GetType(reg.Connector.Split(',')[0].Trim()) ?? FindType(reg.Connector);
			return t.Assembly.GetType(t.FullName + "Invoker");
		}

		static Type FindType(string name)
		{
			name = name.Split(',')[0].Trim();
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
		}

		/// <summary>The object's Java class and its Java superclasses, as far as the Java half knows them.</summary>
		static IEnumerable<string> ClassChain(Instance o)
		{
			yield return o.Class;
			if (o.Java is JavaObject)
				for (Type t = o.Java.GetType().BaseType; t != null && t != typeof(JavaObject); t = t.BaseType) {
					var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
					if (jc != null)
						yield return jc.Name;
				}
		}

		// ---- classes, registries ----

		internal static IntPtr FindClass(string name)
		{
			name = Normalize(name);
			lock (sync) {
				IntPtr h;
				if (!classHandles.TryGetValue(name, out h)) {
					h = NewHandle();
					classHandles[name] = h;
					classNames[h] = name;
				}
				return h;
			}
		}

		internal static string ClassName(IntPtr klass)
		{
			return Lookup(classNames, klass, "Java class");
		}

		internal static Type JavaType(string className)
		{
			if (javaTypes == null) {
				var map = new Dictionary<string, Type>();
				foreach (Type t in typeof(JavaVM).Assembly.GetTypes()) {
					var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
					if (jc != null)
						map[jc.Name] = t;
				}
				javaTypes = map;
			}
			Type type;
			javaTypes.TryGetValue(Normalize(className), out type);
			return type;
		}

		static Dictionary<string, List<Type>> BoundTypes()
		{
			Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
			lock (sync) {
				if (boundTypes != null && scannedAssemblies == all.Length)
					return boundTypes;
				var map = new Dictionary<string, List<Type>>();
				foreach (Assembly a in all) {
					if (a.IsDynamic)
						continue;
					Type[] types;
					try {
						types = a.GetTypes();
					} catch (ReflectionTypeLoadException e) {
						types = e.Types.Where(t => t != null).ToArray();
					}
					foreach (Type t in types) {
						var reg = t.GetCustomAttribute<RegisterAttribute>(false);
						if (reg == null)
							continue;
						string name = Normalize(reg.Name);
						List<Type> list;
						if (!map.TryGetValue(name, out list))
							map[name] = list = new List<Type>();
						list.Add(t);
					}
				}
				boundTypes = map;
				scannedAssemblies = all.Length;
				return map;
			}
		}

		/// <summary>A bound type wraps a Java class; its members call Java. Stand-in framework types are their
		/// own Java half. Neither is a managed override.</summary>
		static bool IsBoundOrStandIn(Type t)
		{
			if (t.Assembly == typeof(JavaVM).Assembly)
				return true;
			var reg = t.GetCustomAttribute<RegisterAttribute>(false);
			return reg != null && reg.DoNotGenerateAcw;
		}

		internal static string JavaNameOf(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType) {
				var reg = t.GetCustomAttribute<RegisterAttribute>(false);
				if (reg != null)
					return Normalize(reg.Name);
			}
			return type.FullName;
		}

		internal static bool IsInstanceOf(IntPtr handle, string className)
		{
			className = Normalize(className);
			Instance o = Get(handle);
			if (ClassChain(o).Contains(className) || className == "java/lang/Object")
				return true;
			if (o.Java is JavaObject && o.Java.GetType().GetCustomAttributes<JavaClassAttribute>(true).Any(a => a.Implements.Select(Normalize).Contains(className)))
				return true;
			List<Type> types;
			return o.Peer != null && BoundTypes().TryGetValue(className, out types) && types.Any(t => t.IsInstanceOfType(o.Peer));
		}

		// ---- members ----

		internal static IntPtr AddMember(IntPtr klass, string name, string signature)
		{
			IntPtr h = NewHandle();
			lock (sync)
				members[h] = new Member { Class = ClassName(klass), Name = name, Signature = Normalize(signature) };
			return h;
		}

		static Member GetMember(IntPtr id)
		{
			return Lookup(members, id, "method or field id");
		}

		// ---- signatures ----

		internal static char[] ParameterKinds(string signature, out char returnKind)
		{
			var kinds = new List<char>();
			int i = signature.IndexOf('(') + 1;
			while (signature[i] != ')')
				kinds.Add(ReadKind(signature, ref i));
			i++;
			returnKind = ReadKind(signature, ref i);
			return kinds.ToArray();
		}

		static char ReadKind(string s, ref int i)
		{
			char c = s[i];
			if (c == '[') {
				i++;
				ReadKind(s, ref i);
				return '[';
			}
			if (c == 'L')
				i = s.IndexOf(';', i);
			i++;
			return c;
		}

		static object FromJValue(JValue v, char kind)
		{
			switch (kind) {
			case 'Z': return v.j != 0;
			case 'B': return (sbyte)v.j;
			case 'C': return (char)v.j;
			case 'S': return (short)v.j;
			case 'I': return (int)v.j;
			case 'J': return v.j;
			case 'F': return (float)v.d;
			case 'D': return v.d;
			default: return v.l;
			}
		}

		internal static object[] Arguments(string signature, JValue[] args)
		{
			char ret;
			char[] kinds = ParameterKinds(signature, out ret);
			args = args ?? new JValue[0];
			if (args.Length != kinds.Length)
				throw new ArgumentException(signature + " takes " + kinds.Length + " arguments, not " + args.Length);
			var result = new object[kinds.Length];
			for (int i = 0; i < kinds.Length; i++)
				result[i] = FromJValue(args[i], kinds[i]);
			return result;
		}

		static Type KindType(char kind)
		{
			switch (kind) {
			case 'Z': return typeof(bool);
			case 'B': return typeof(sbyte);
			case 'C': return typeof(char);
			case 'S': return typeof(short);
			case 'I': return typeof(int);
			case 'J': return typeof(long);
			case 'F': return typeof(float);
			case 'D': return typeof(double);
			case 'V': return typeof(void);
			default: return typeof(IntPtr);
			}
		}

		// ---- dispatch ----

		/// <summary>Calls a Java method on an object. A virtual call reaches a managed override first; a
		/// non-virtual call (javaClass given) runs that class's Java half.</summary>
		internal static object Invoke(IntPtr self, string javaClass, string name, string signature, object[] args)
		{
			signature = Normalize(signature);
			Instance o = Get(self);
			if (javaClass == null && o.Peer != null) {
				MethodInfo managed = ManagedOverride(o.Peer.GetType(), name, signature);
				if (managed != null)
					return CallManaged(o.Peer, managed, signature, args);
			}
			if (o.Java == null)
				throw new MissingMethodException(o.Class + "." + name + signature + " has no Java half in the stand-in");
			Type type = javaClass == null ? o.Java.GetType() : (JavaType(javaClass) ?? o.Java.GetType());
			return ReturnValue(Run(JavaMethod(type, name, signature, false), o.Java, args), signature);
		}

		internal static object InvokeStatic(string javaClass, string name, string signature, object[] args)
		{
			signature = Normalize(signature);
			Type type = JavaType(javaClass);
			if (type == null)
				throw new MissingMethodException(javaClass + " has no Java half in the stand-in");
			return ReturnValue(Run(JavaMethod(type, name, signature, true), null, args), signature);
		}

		static object ReturnValue(object value, string signature)
		{
			char ret;
			ParameterKinds(signature, out ret);
			if (ret == 'L' || ret == '[')
				return ToHandle(value);
			return value;
		}

		static MethodInfo JavaMethod(Type type, string name, string signature, bool isStatic)
		{
			string key = type.FullName + " " + name + signature;
			lock (sync) {
				MethodInfo found;
				if (javaMethods.TryGetValue(key, out found))
					return found;
			}
			char ret;
			char[] kinds = ParameterKinds(signature, out ret);
			string csName = name == "<init>" ? "_init" : name;
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
			// The most derived declaration first: a Java half's own constructor or method before its base's.
			var candidates = type.GetMethods(flags).Where(m => (m.GetCustomAttribute<JavaSignatureAttribute>()?.Name == null ? m.Name == csName : m.GetCustomAttribute<JavaSignatureAttribute>().Name == name)
					&& m.GetParameters().Length == kinds.Length)
				.OrderByDescending(m => Depth(m.DeclaringType)).ToList();
			MethodInfo match = candidates.FirstOrDefault(m => Normalize(m.GetCustomAttribute<JavaSignatureAttribute>()?.Signature) == signature);
			if (match == null)
				match = candidates.Where(m => m.GetCustomAttribute<JavaSignatureAttribute>() == null)
					.FirstOrDefault(m => m.GetParameters().Select(p => p.ParameterType).SequenceEqual(kinds.Select(KindType)));
			if (match == null)
				throw new MissingMethodException(type.Name + " (Java half) has no " + name + signature);
			lock (sync)
				javaMethods[key] = match;
			return match;
		}

		static int Depth(Type t)
		{
			int depth = 0;
			for (; t != null; t = t.BaseType)
				depth++;
			return depth;
		}

		/// <summary>The managed member, written in the peer's own (non-bound) code, that carries or overrides
		/// the [Register] of this Java method.</summary>
		static MethodInfo ManagedOverride(Type type, string name, string signature)
		{
			string key = type.AssemblyQualifiedName + " " + name + signature;
			lock (sync) {
				MethodInfo cached;
				if (managedMethods.TryGetValue(key, out cached))
					return cached;
			}
			MethodInfo found = null;
			for (Type t = type; t != null && found == null && !IsBoundOrStandIn(t); t = t.BaseType)
				found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => Registered(m, name, signature) || Registered(m.GetBaseDefinition(), name, signature));
			if (found == null)
				foreach (Type iface in type.GetInterfaces()) {
					if (iface.GetCustomAttribute<RegisterAttribute>(false) == null)
						continue;
					InterfaceMapping map = type.GetInterfaceMap(iface);
					for (int i = 0; i < map.InterfaceMethods.Length && found == null; i++)
						if (Registered(map.InterfaceMethods[i], name, signature) && !IsBoundOrStandIn(map.TargetMethods[i].DeclaringType))
							found = map.TargetMethods[i];
				}
			lock (sync)
				managedMethods[key] = found;
			return found;
		}

		static bool Registered(MethodInfo m, string name, string signature)
		{
			var reg = m.GetCustomAttribute<RegisterAttribute>(false);
			return reg != null && reg.Name == name && Normalize(reg.Signature) == signature;
		}

		static object CallManaged(object peer, MethodInfo m, string signature, object[] args)
		{
			ParameterInfo[] ps = m.GetParameters();
			var values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++) {
				Type pt = ps[i].ParameterType;
				if (args[i] is IntPtr && pt != typeof(IntPtr))
					values[i] = GetObject((IntPtr)args[i], pt);
				else
					values[i] = args[i];
			}
			return ReturnValue(Run(m, peer, values), signature);
		}

		static object Run(MethodInfo m, object target, object[] args)
		{
			try {
				return m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		// ---- the JNIEnv entry points ----

		internal static object Call(IntPtr self, IntPtr klass, IntPtr methodId, JValue[] args)
		{
			Member m = GetMember(methodId);
			return Invoke(self, klass == IntPtr.Zero ? null : ClassName(klass), m.Name, m.Signature, Arguments(m.Signature, args));
		}

		internal static object CallStatic(IntPtr klass, IntPtr methodId, JValue[] args)
		{
			Member m = GetMember(methodId);
			return InvokeStatic(ClassName(klass), m.Name, m.Signature, Arguments(m.Signature, args));
		}

		internal static IntPtr GetStaticField(IntPtr klass, IntPtr fieldId)
		{
			Member f = GetMember(fieldId);
			Type type = JavaType(f.Class);
			MemberInfo member = type == null ? null : (MemberInfo)type.GetField(f.Name, BindingFlags.Public | BindingFlags.Static) ?? type.GetProperty(f.Name, BindingFlags.Public | BindingFlags.Static);
			if (member == null)
				throw new MissingFieldException(f.Class + "." + f.Name + " has no Java half in the stand-in");
			object value = member is FieldInfo ? ((FieldInfo)member).GetValue(null) : ((PropertyInfo)member).GetValue(null);
			return ToHandle(value);
		}

		/// <summary>Allocates the Java half of a new object; its constructor runs in FinishCreateInstance, after
		/// the managed peer has been attached.</summary>
		internal static IntPtr Allocate(string className, Type managedType)
		{
			className = Normalize(className);
			Type java = JavaType(className);
			for (Type t = managedType; java == null && t != null; t = t.BaseType) {
				var reg = t.GetCustomAttribute<RegisterAttribute>(false);
				if (reg != null)
					java = JavaType(reg.Name);
			}
			if (java == null)
				return AddJava(null, className);
			var obj = (JavaObject)Activator.CreateInstance(java, true);
			lock (sync)
				instances[obj.Handle].Class = className;
			return obj.Handle;
		}

		internal static void Construct(IntPtr self, string signature, JValue[] args)
		{
			object java = Get(self).Java;
			if (java != null)
				Run(JavaMethod(java.GetType(), "<init>", Normalize(signature), false), java, Arguments(signature, args));
		}

		internal static string SignatureOf(IntPtr methodId)
		{
			return GetMember(methodId).Signature;
		}
	}
}

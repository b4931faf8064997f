// Stand-in for java.lang.Class, java.lang.Enum, java.lang.Package and java.lang.reflect (IKVM shapes), over System.Reflection.
using System.Runtime.Serialization;
using IKVM.Attributes;
using SysType = global::System.Type;
using BF = global::System.Reflection.BindingFlags;

namespace java.lang
{
	/// <summary>java.lang.Class over a System.Type; Java names are the .NET full names (nested types with '$').</summary>
	public sealed class Class : Object
	{
		private static readonly global::System.Collections.Concurrent.ConcurrentDictionary<SysType, Class> cache =
			new global::System.Collections.Concurrent.ConcurrentDictionary<SysType, Class>();
		private readonly SysType type;

		private Class(SysType t) { type = t; }

		/// <summary>The Class for a .NET type (java.lang.String stands for System.String).</summary>
		public static Class getClassFromType(SysType t)
		{
			if (t == null) return null;
			if (t == typeof(String)) t = typeof(string);
			return cache.GetOrAdd(t, x => new Class(x));
		}

		/// <summary>IKVM lets a System.Type be cast to the Class it stands for.</summary>
		public static explicit operator Class(SysType t) { return getClassFromType(t); }

		/// <summary>The .NET type behind this Class.</summary>
		public SysType type_() { return type; }

		private static readonly string[][] primitives =
		{
			new[] { "boolean", "Z" }, new[] { "byte", "B" }, new[] { "char", "C" }, new[] { "short", "S" },
			new[] { "int", "I" }, new[] { "long", "J" }, new[] { "float", "F" }, new[] { "double", "D" }, new[] { "void", "V" },
		};
		private static readonly SysType[] primTypes = { typeof(bool), typeof(byte), typeof(char), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(void) };

		private static string javaName(SysType t)
		{
			if (t == typeof(string)) return "java.lang.String";
			if (t == typeof(sbyte)) return "byte";
			int p = global::System.Array.IndexOf(primTypes, t);
			if (p >= 0) return primitives[p][0];
			if (t.IsArray) return "[" + descriptor(t.GetElementType());
			string n = t.FullName ?? t.Name;
			int g = n.IndexOf('`');
			if (g >= 0) n = n.Substring(0, g);
			return n.Replace('+', '$');
		}

		private static string descriptor(SysType t)
		{
			if (t == typeof(sbyte)) return "B";
			int p = global::System.Array.IndexOf(primTypes, t);
			if (p >= 0) return primitives[p][1];
			if (t.IsArray) return "[" + descriptor(t.GetElementType());
			return "L" + javaName(t) + ";";
		}

		public string getName() { return javaName(type); }

		public string getSimpleName()
		{
			if (type.IsArray) return getComponentType().getSimpleName() + "[]";
			string n = javaName(type);
			int i = global::System.Math.Max(n.LastIndexOf('.'), n.LastIndexOf('$'));
			return i >= 0 ? n.Substring(i + 1) : n;
		}

		public string getCanonicalName() { return getName().Replace('$', '.'); }
		public string getTypeName() { return getName(); }

		public override string toString()
		{
			if (type.IsPrimitive || type == typeof(void)) return getName();
			return (type.IsInterface ? "interface " : "class ") + getName();
		}

		public override bool equals(object o) { return o is Class c && c.type == type; }
		public override int hashCode() { return type.GetHashCode(); }

		public bool desiredAssertionStatus() { return false; }
		public bool isInstance(object o) { return o != null && type.IsInstanceOfType(o); }
		public bool isAssignableFrom(Class c) { return type.IsAssignableFrom(c.type); }
		public bool isInterface() { return type.IsInterface; }
		public bool isArray() { return type.IsArray; }
		public bool isPrimitive() { return type.IsPrimitive || type == typeof(void); }
		public bool isEnum() { return typeof(Enum).IsAssignableFrom(type) && type != typeof(Enum); }
		public Class getComponentType() { return type.IsArray ? getClassFromType(type.GetElementType()) : null; }
		public Class getSuperclass() { return type.IsInterface || type.BaseType == null ? null : getClassFromType(type.BaseType); }
		public Class[] getInterfaces()
		{
			var t = type.GetInterfaces();
			var r = new Class[t.Length];
			for (int i = 0; i < t.Length; i++) r[i] = getClassFromType(t[i]);
			return r;
		}
		public int getModifiers()
		{
			int m = 0;
			if (type.IsPublic || type.IsNestedPublic) m |= 1;
			if (type.IsAbstract && !type.IsSealed) m |= 0x400;
			if (type.IsSealed && !type.IsAbstract) m |= 0x10;
			if (type.IsInterface) m |= 0x200;
			return m;
		}
		public object cast(object o)
		{
			if (o != null && !type.IsInstanceOfType(o)) throw new ClassCastException("Cannot cast " + instancehelper_getClass(o).getName() + " to " + getName());
			return o;
		}
		public ClassLoader getClassLoader() { return ClassLoader.getSystemClassLoader(); }

		public Package getPackage()
		{
			string n = getName();
			int i = n.LastIndexOf('.');
			return i < 0 ? null : new Package(n.Substring(0, i), type.Assembly);
		}

		public object[] getEnumConstants()
		{
			if (!isEnum()) return null;
			var list = new global::System.Collections.Generic.List<object>();
			foreach (var f in type.GetFields(BF.Public | BF.Static | BF.DeclaredOnly))
				if (type.IsAssignableFrom(f.FieldType)) list.Add(f.GetValue(null));
			list.Sort((a, b) => ((Enum)a).ordinal() - ((Enum)b).ordinal());
			return list.ToArray();
		}

		public object newInstance()
		{
			try { return global::System.Activator.CreateInstance(type, true); }
			catch (global::System.MissingMethodException e) { throw new InstantiationException(e.Message); }
			catch (global::System.Reflection.TargetInvocationException e) { throw global::IKVM.Runtime.ByteCodeHelper.MapException<Throwable>(e.InnerException, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None) ?? e.InnerException; }
		}

		public java.io.InputStream getResourceAsStream(string name) { return ClassLoader.resource(type.Assembly, name); }
		public java.net.URL getResource(string name) { return null; }

		internal static SysType[] types(Class[] p)
		{
			if (p == null) return SysType.EmptyTypes;
			var t = new SysType[p.Length];
			for (int i = 0; i < p.Length; i++) t[i] = p[i].type;
			return t;
		}

		public java.lang.reflect.Method getMethod(string name, params Class[] parameterTypes)
		{
			var m = type.GetMethod(name, BF.Public | BF.Instance | BF.Static | BF.FlattenHierarchy, null, types(parameterTypes), null);
			if (m == null) throw new NoSuchMethodException(getName() + "." + name);
			return new java.lang.reflect.Method(m);
		}
		public java.lang.reflect.Method getMethod(string name, Class[] parameterTypes, ikvm.@internal.CallerID caller) { return getMethod(name, parameterTypes); }
		public java.lang.reflect.Method getDeclaredMethod(string name, params Class[] parameterTypes)
		{
			var m = type.GetMethod(name, BF.Public | BF.NonPublic | BF.Instance | BF.Static | BF.DeclaredOnly, null, types(parameterTypes), null);
			if (m == null) throw new NoSuchMethodException(getName() + "." + name);
			return new java.lang.reflect.Method(m);
		}
		public java.lang.reflect.Constructor getConstructor(params Class[] parameterTypes)
		{
			var c = type.GetConstructor(BF.Public | BF.Instance, null, types(parameterTypes), null);
			if (c == null) throw new NoSuchMethodException(getName() + ".<init>");
			return new java.lang.reflect.Constructor(c);
		}
		public java.lang.reflect.Constructor getConstructor(Class[] parameterTypes, ikvm.@internal.CallerID caller) { return getConstructor(parameterTypes); }
		public java.lang.reflect.Constructor getDeclaredConstructor(params Class[] parameterTypes)
		{
			var c = type.GetConstructor(BF.Public | BF.NonPublic | BF.Instance, null, types(parameterTypes), null);
			if (c == null) throw new NoSuchMethodException(getName() + ".<init>");
			return new java.lang.reflect.Constructor(c);
		}

		public static Class forName(string name)
		{
			if (name == null) throw new NullPointerException();
			SysType t = find(name);
			if (t == null) throw new ClassNotFoundException(name);
			return getClassFromType(t);
		}
		public static Class forName(string name, ikvm.@internal.CallerID caller) { return forName(name); }
		public static Class forName(string name, bool initialize, ClassLoader loader) { return forName(name); }
		public static Class forName(string name, bool initialize, ClassLoader loader, ikvm.@internal.CallerID caller) { return forName(name); }

		private static SysType find(string name)
		{
			if (name == "java.lang.String") return typeof(string);
			if (name.StartsWith("["))
			{
				SysType e = fromDescriptor(name.Substring(1));
				return e?.MakeArrayType();
			}
			string clr = name.Replace('$', '+');
			SysType t = SysType.GetType(clr, false);
			if (t != null) return t;
			t = typeof(Class).Assembly.GetType(clr, false);
			if (t != null) return t;
			foreach (var a in global::System.AppDomain.CurrentDomain.GetAssemblies())
			{
				try { t = a.GetType(clr, false); } catch (global::System.Exception) { t = null; }
				if (t != null) return t;
			}
			return bySuffix(name);
		}

		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<SysType>> simpleIndex;
		private static int indexedAssemblies;

		/// <summary>
		/// The product's Java class names carry the package the code had before its namespaces were
		/// renamed; such a name resolves to the one loaded type with the same class name whose
		/// namespace ends in the most of the same package segments (at least two).
		/// </summary>
		private static SysType bySuffix(string javaName)
		{
			var asms = global::System.AppDomain.CurrentDomain.GetAssemblies();
			lock (cache)
			{
				if (simpleIndex == null || indexedAssemblies != asms.Length)
				{
					var idx = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<SysType>>();
					foreach (var a in asms)
					{
						SysType[] types;
						try { types = a.GetTypes(); }
						catch (global::System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
						catch (global::System.Exception) { continue; }
						foreach (var ty in types)
						{
							if (ty == null || ty.FullName == null) continue;
							string full = ty.FullName.Replace('+', '$');
							int dot = full.LastIndexOf('.');
							string simple = dot >= 0 ? full.Substring(dot + 1) : full;
							if (!idx.TryGetValue(simple, out var l)) idx[simple] = l = new global::System.Collections.Generic.List<SysType>();
							l.Add(ty);
						}
					}
					simpleIndex = idx;
					indexedAssemblies = asms.Length;
				}
				int d = javaName.LastIndexOf('.');
				if (d < 0) return null;
				if (!simpleIndex.TryGetValue(javaName.Substring(d + 1), out var candidates)) return null;
				string[] wanted = javaName.Substring(0, d).Split('.');
				SysType best = null;
				int bestScore = 0;
				bool tie = false;
				foreach (var c in candidates)
				{
					string[] have = (c.Namespace ?? "").Split('.');
					int score = 0;
					while (score < wanted.Length && score < have.Length && wanted[wanted.Length - 1 - score] == have[have.Length - 1 - score]) score++;
					if (score > bestScore) { best = c; bestScore = score; tie = false; }
					else if (score == bestScore) tie = true;
				}
				return bestScore >= 2 && !tie ? best : null;
			}
		}

		private static SysType fromDescriptor(string d)
		{
			for (int i = 0; i < primitives.Length; i++)
				if (d == primitives[i][1]) return primTypes[i];
			if (d.StartsWith("[")) return fromDescriptor(d.Substring(1))?.MakeArrayType();
			if (d.StartsWith("L") && d.EndsWith(";")) return find(d.Substring(1, d.Length - 2));
			return null;
		}
	}

	/// <summary>java.lang.ClassLoader: loads resources embedded in the assemblies.</summary>
	public class ClassLoader : Object
	{
		private static readonly ClassLoader system = new ClassLoader();
		protected ClassLoader() { }
		public static ClassLoader getSystemClassLoader() { return system; }
		public virtual Class loadClass(string name) { return Class.forName(name); }
		public virtual java.io.InputStream getResourceAsStream(string name) { return resource(typeof(Class).Assembly, name); }
		public static java.io.InputStream getSystemResourceAsStream(string name) { return system.getResourceAsStream(name); }
		public virtual java.net.URL getResource(string name) { return null; }

		internal static java.io.InputStream resource(global::System.Reflection.Assembly a, string name)
		{
			if (name == null) throw new NullPointerException();
			string n = name.TrimStart('/').Replace('/', '.');
			foreach (var asm in new[] { a, typeof(Class).Assembly })
			{
				foreach (string r in asm.GetManifestResourceNames())
				{
					if (r == n || r.EndsWith("." + n))
						return new java.io.InputStreamWrapper(asm.GetManifestResourceStream(r));
				}
			}
			return null;
		}
	}

	/// <summary>java.lang.Package: name and the implementation version taken from the assembly.</summary>
	public class Package : Object
	{
		private readonly string name;
		private readonly global::System.Reflection.Assembly assembly;
		internal Package(string name, global::System.Reflection.Assembly a) { this.name = name; assembly = a; }
		public virtual string getName() { return name; }
		public virtual string getImplementationVersion()
		{
			var v = (global::System.Reflection.AssemblyInformationalVersionAttribute)global::System.Attribute.GetCustomAttribute(assembly, typeof(global::System.Reflection.AssemblyInformationalVersionAttribute));
			if (v != null) return v.InformationalVersion;
			var an = assembly.GetName().Version;
			return an == null || an.Equals(new global::System.Version(0, 0, 0, 0)) ? null : an.ToString();
		}
		public virtual string getImplementationTitle() { return assembly.GetName().Name; }
		public virtual string getImplementationVendor() { return null; }
		public virtual string getSpecificationVersion() { return null; }
		public override string toString() { return "package " + name; }
	}

	/// <summary>java.lang.Enum: named constants with an ordinal.</summary>
	[global::System.Serializable]
	public abstract class Enum : Object, Comparable, java.io.Serializable.__Interface
	{
		private readonly string _name;
		private readonly int _ordinal;

		protected Enum(string name, int ordinal) { _name = name; _ordinal = ordinal; }
		[HideFromJava] protected Enum(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public string name() { return _name; }
		public int ordinal() { return _ordinal; }
		public override string toString() { return _name; }
		public sealed override bool equals(object o) { return ReferenceEquals(this, o); }
		public sealed override int hashCode() { return base.hashCode(); }
		public int compareTo(object o)
		{
			Enum e = (Enum)o;
			if (e.GetType() != GetType() && e.GetType().BaseType != GetType().BaseType) throw new ClassCastException();
			return _ordinal - e._ordinal;
		}
		public Class getDeclaringClass()
		{
			SysType t = GetType();
			while (t.BaseType != null && t.BaseType != typeof(Enum)) t = t.BaseType;
			return Class.getClassFromType(t);
		}

		public static Enum valueOf(Class enumType, string name)
		{
			if (name == null) throw new NullPointerException("Name is null");
			SysType t = enumType.type_();
			foreach (var f in t.GetFields(BF.Public | BF.NonPublic | BF.Static | BF.DeclaredOnly))
			{
				if (!t.IsAssignableFrom(f.FieldType)) continue;
				if (f.GetValue(null) is Enum e && e._name == name) return e;
			}
			throw new IllegalArgumentException("No enum constant " + enumType.getCanonicalName() + "." + name);
		}
	}
}

namespace java.lang.reflect
{
	/// <summary>java.lang.reflect.Method over a MethodInfo.</summary>
	public sealed class Method : java.lang.Object
	{
		private readonly global::System.Reflection.MethodInfo method;
		internal Method(global::System.Reflection.MethodInfo m) { method = m; }
		public string getName() { return method.Name; }
		public java.lang.Class getReturnType() { return java.lang.Class.getClassFromType(method.ReturnType); }
		public java.lang.Class getDeclaringClass() { return java.lang.Class.getClassFromType(method.DeclaringType); }
		public void setAccessible(bool b) { }
		public object invoke(object obj, params object[] args) { return Invoker.call(method, obj, args); }
		public object invoke(object obj, object[] args, ikvm.@internal.CallerID caller) { return invoke(obj, args); }
		public override string toString() { return method.ToString(); }
	}

	/// <summary>java.lang.reflect.Constructor over a ConstructorInfo.</summary>
	public sealed class Constructor : java.lang.Object
	{
		private readonly global::System.Reflection.ConstructorInfo ctor;
		internal Constructor(global::System.Reflection.ConstructorInfo c) { ctor = c; }
		public object newInstance(params object[] args) { return Invoker.call(ctor, null, args); }
		public object newInstance(object[] args, ikvm.@internal.CallerID caller) { return newInstance(args); }
		public void setAccessible(bool b) { }
		public java.lang.Class getDeclaringClass() { return java.lang.Class.getClassFromType(ctor.DeclaringType); }
	}

	internal static class Invoker
	{
		internal static object call(global::System.Reflection.MethodBase m, object obj, object[] args)
		{
			var ps = m.GetParameters();
			args = args ?? new object[0];
			if (args.Length != ps.Length) throw new java.lang.IllegalArgumentException("wrong number of arguments");
			var a = new object[args.Length];
			for (int i = 0; i < a.Length; i++) a[i] = java.lang.Boxing.unbox(args[i], ps[i].ParameterType);
			if (!m.IsStatic && !(m is global::System.Reflection.ConstructorInfo) && obj == null) throw new java.lang.NullPointerException();
			try
			{
				object r = m is global::System.Reflection.ConstructorInfo c ? c.Invoke(a) : m.Invoke(obj, a);
				return java.lang.Boxing.box(r);
			}
			catch (global::System.Reflection.TargetInvocationException e)
			{
				throw new InvocationTargetException(e.InnerException);
			}
		}
	}
}

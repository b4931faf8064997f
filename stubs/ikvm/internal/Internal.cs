// Stand-in for IKVM's internal helpers (ikvm.internal.ClassLiteral, CallerID, Serialization), ikvm.runtime and ikvm.extensions.
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace ikvm.@internal
{
	/// <summary>The java.lang.Class for the type T (T.class in Java).</summary>
	public static class ClassLiteral<T>
	{
		public static java.lang.Class Value { get { return java.lang.Class.getClassFromType(typeof(T)); } }
	}

	/// <summary>Caller identity passed to caller-sensitive methods (ResourceBundle.getBundle, Class.forName...).</summary>
	public abstract class CallerID
	{
		protected CallerID() { }
		public virtual Assembly getAssembly() { return GetType().Assembly; }
		public virtual Type getCallerType() { return GetType().DeclaringType ?? GetType(); }
	}

	/// <summary>Java-serialization hooks used from ISerializable: the object's instance fields go to/come from the SerializationInfo.</summary>
	public static class Serialization
	{
		private static System.Collections.Generic.IEnumerable<FieldInfo> fields(Type t)
		{
			for (; t != null && t != typeof(object) && t != typeof(java.lang.Object); t = t.BaseType)
			{
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized) continue;
					yield return f;
				}
			}
		}

		private static string key(FieldInfo f) { return f.DeclaringType.FullName + "::" + f.Name; }

		public static void writeObject(object obj, SerializationInfo info)
		{
			foreach (var f in fields(obj.GetType())) info.AddValue(key(f), f.GetValue(obj), f.FieldType);
		}

		public static void readObject(object obj, SerializationInfo info)
		{
			foreach (var f in fields(obj.GetType()))
			{
				try { f.SetValue(obj, info.GetValue(key(f), f.FieldType)); }
				catch (SerializationException) { }
			}
		}
	}
}

namespace ikvm.runtime
{
	public static class Util
	{
		public static java.lang.Class getClassFromObject(object o) { return java.lang.Object.instancehelper_getClass(o); }
		public static java.lang.Class getClassFromTypeHandle(RuntimeTypeHandle h) { return java.lang.Class.getClassFromType(Type.GetTypeFromHandle(h)); }
		public static java.lang.Class getFriendlyClassFromType(Type t) { return java.lang.Class.getClassFromType(t); }
		public static Type getInstanceTypeFromClass(java.lang.Class c) { return c.type_(); }
		public static Exception mapException(Exception e) { return IKVM.Runtime.ByteCodeHelper.MapToJava(e); }
	}

	/// <summary>ikvm.runtime.Runtime (only named through an alias).</summary>
	public static class Runtime
	{
	}
}

namespace ikvm.extensions
{
	/// <summary>Java methods on any object/exception, as IKVM's extension methods.</summary>
	public static class ExtensionMethods
	{
		public static java.lang.Class getClass(this object o) { return java.lang.Object.instancehelper_getClass(o); }
		public static string toString(this object o) { return java.lang.Object.instancehelper_toString(o); }
		public static bool equals(this object o, object other) { return java.lang.Object.instancehelper_equals(o, other); }
		public static int hashCode(this object o) { return java.lang.Object.instancehelper_hashCode(o); }
		public static string getMessage(this Exception e) { return java.lang.Throwable.instancehelper_getMessage(e); }
		public static string getLocalizedMessage(this Exception e) { return java.lang.Throwable.instancehelper_getMessage(e); }
		public static Exception getCause(this Exception e) { return java.lang.Throwable.instancehelper_getCause(e); }
		public static void printStackTrace(this Exception e) { java.lang.Throwable.instancehelper_printStackTrace(e); }
		public static void printStackTrace(this Exception e, java.io.PrintStream s) { java.lang.Throwable.instancehelper_printStackTrace(e, s); }
		public static Exception fillInStackTrace(this Exception e) { return e; }
	}
}

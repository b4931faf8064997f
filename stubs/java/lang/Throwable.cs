// Stand-in for the java.lang exception family: every Java throwable derives from System.Exception.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.lang
{
	/// <summary>java.lang.Throwable over System.Exception, keeping Java's detail message (null when none).</summary>
	[global::System.Serializable]
	public class Throwable : global::System.Exception
	{
		private readonly string detailMessage;
		private global::System.Exception cause;
		private bool causeSet;

		public Throwable() : base() { }
		public Throwable(string message) : base(message) { detailMessage = message; }
		public Throwable(string message, global::System.Exception cause) : base(message, cause) { detailMessage = message; this.cause = cause; causeSet = true; }
		public Throwable(global::System.Exception cause) : base(cause == null ? null : ObjectHelper.str(cause), cause)
		{
			detailMessage = cause == null ? null : ObjectHelper.str(cause); this.cause = cause; causeSet = true;
		}
		[HideFromJava] protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context) { detailMessage = base.Message; }

		public virtual string getMessage() { return detailMessage; }
		public virtual string getLocalizedMessage() { return getMessage(); }
		public virtual global::System.Exception getCause() { return causeSet ? cause : InnerException; }
		public virtual global::System.Exception initCause(global::System.Exception c)
		{
			if (causeSet) throw new IllegalStateException("Can't overwrite cause");
			if (c == this) throw new IllegalArgumentException("Self-causation not permitted");
			cause = c; causeSet = true; return this;
		}
		public virtual global::System.Exception fillInStackTrace() { return this; }
		public virtual void printStackTrace() { instancehelper_printStackTrace(this, System.err); }
		public virtual void printStackTrace(java.io.PrintStream s) { instancehelper_printStackTrace(this, s); }
		public virtual void printStackTrace(java.io.PrintWriter s) { instancehelper_printStackTrace(this, s); }
		public virtual StackTraceElement[] getStackTrace() { return StackTraceElement.from(this); }
		public virtual void setStackTrace(StackTraceElement[] st) { }
		public void addSuppressed(global::System.Exception e) { }
		public virtual string toString()
		{
			string m = getLocalizedMessage();
			string n = Class.getClassFromType(GetType()).getName();
			return m != null ? n + ": " + m : n;
		}
		public override string Message { get { return detailMessage ?? base.Message; } }
		public override string ToString() { return toString() + global::System.Environment.NewLine + StackTrace; }
		public virtual bool equals(object o) { return ReferenceEquals(this, o); }
		public virtual int hashCode() { return global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public Class getClass() { return Class.getClassFromType(GetType()); }

		public static string instancehelper_getMessage(global::System.Exception e)
		{
			if (e is Throwable t) return t.getMessage();
			return ByteCodeHelperBridge.Map(e) is Throwable m ? m.getMessage() : e.Message;
		}
		public static string instancehelper_getLocalizedMessage(global::System.Exception e) { return instancehelper_getMessage(e); }
		public static global::System.Exception instancehelper_getCause(global::System.Exception e)
		{
			return e is Throwable t ? t.getCause() : e.InnerException;
		}
		public static string instancehelper_toString(global::System.Exception e)
		{
			if (e is Throwable t) return t.toString();
			string m = e.Message;
			string n = Class.getClassFromType(e.GetType()).getName();
			return m != null ? n + ": " + m : n;
		}
		public static global::System.Exception instancehelper_fillInStackTrace(global::System.Exception e) { return e; }
		public static global::System.Exception instancehelper_initCause(global::System.Exception e, global::System.Exception c)
		{
			return e is Throwable t ? t.initCause(c) : e;
		}
		public static void instancehelper_printStackTrace(global::System.Exception e) { instancehelper_printStackTrace(e, System.err); }
		public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintStream s)
		{
			s.println(trace(e));
		}
		public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintWriter s)
		{
			s.println(trace(e));
		}
		public static StackTraceElement[] instancehelper_getStackTrace(global::System.Exception e) { return StackTraceElement.from(e); }
		public static void instancehelper_addSuppressed(global::System.Exception e, global::System.Exception s) { }

		private static string trace(global::System.Exception e)
		{
			var sb = new global::System.Text.StringBuilder();
			var seen = new global::System.Collections.Generic.HashSet<global::System.Exception>();
			bool first = true;
			while (e != null && seen.Add(e))
			{
				if (!first) sb.Append("Caused by: ");
				first = false;
				sb.Append(instancehelper_toString(e));
				if (e.StackTrace != null)
				{
					foreach (string line in e.StackTrace.Split('\n'))
					{
						string l = line.Trim();
						if (l.Length == 0) continue;
						if (l.StartsWith("at ")) l = l.Substring(3);
						sb.Append(global::System.Environment.NewLine).Append("\tat ").Append(l);
					}
				}
				e = instancehelper_getCause(e);
				if (e != null) sb.Append(global::System.Environment.NewLine);
			}
			return sb.ToString();
		}
	}

	/// <summary>java.lang.StackTraceElement built from a .NET stack frame.</summary>
	public sealed class StackTraceElement : Object
	{
		private readonly string cls, method, file;
		private readonly int line;
		public StackTraceElement(string declaringClass, string methodName, string fileName, int lineNumber)
		{
			cls = declaringClass; method = methodName; file = fileName; line = lineNumber;
		}
		public string getClassName() { return cls; }
		public string getMethodName() { return method; }
		public string getFileName() { return file; }
		public int getLineNumber() { return line; }
		public override string toString() { return cls + "." + method + "(" + (file ?? "Unknown Source") + (line > 0 ? ":" + line : "") + ")"; }

		internal static StackTraceElement[] from(global::System.Exception e)
		{
			var st = new global::System.Diagnostics.StackTrace(e, true);
			var list = new global::System.Collections.Generic.List<StackTraceElement>();
			foreach (var f in st.GetFrames() ?? new global::System.Diagnostics.StackFrame[0])
			{
				var m = f.GetMethod();
				list.Add(new StackTraceElement(m?.DeclaringType?.FullName ?? "?", m?.Name ?? "?", f.GetFileName(), f.GetFileLineNumber()));
			}
			return list.ToArray();
		}
	}

	internal static class ByteCodeHelperBridge
	{
		internal static global::System.Exception Map(global::System.Exception e) { return global::IKVM.Runtime.ByteCodeHelper.MapException<Throwable>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None); }
	}

	[global::System.Serializable]
	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		public Exception(string message, global::System.Exception cause) : base(message, cause) { }
		public Exception(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
		public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
		public RuntimeException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected RuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
		public Error(string message, global::System.Exception cause) : base(message, cause) { }
		public Error(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected Error(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
		public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
		public IllegalArgumentException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IllegalArgumentException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException() { }
		public IllegalStateException(string message) : base(message) { }
		public IllegalStateException(string message, global::System.Exception cause) : base(message, cause) { }
		public IllegalStateException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IllegalStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NullPointerException : RuntimeException
	{
		public NullPointerException() { }
		public NullPointerException(string message) : base(message) { }
		public NullPointerException(string message, global::System.Exception cause) : base(message, cause) { }
		public NullPointerException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NullPointerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ClassCastException : RuntimeException
	{
		public ClassCastException() { }
		public ClassCastException(string message) : base(message) { }
		public ClassCastException(string message, global::System.Exception cause) : base(message, cause) { }
		public ClassCastException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ClassCastException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException() { }
		public IndexOutOfBoundsException(string message) : base(message) { }
		public IndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
		public IndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public IndexOutOfBoundsException(int index) : base("Index out of range: " + index) { }
	}

	[global::System.Serializable]
	public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException() { }
		public ArrayIndexOutOfBoundsException(string message) : base(message) { }
		public ArrayIndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
		public ArrayIndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ArrayIndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public ArrayIndexOutOfBoundsException(int index) : base("Array index out of range: " + index) { }
	}

	[global::System.Serializable]
	public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public StringIndexOutOfBoundsException() { }
		public StringIndexOutOfBoundsException(string message) : base(message) { }
		public StringIndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
		public StringIndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected StringIndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public StringIndexOutOfBoundsException(int index) : base("String index out of range: " + index) { }
	}

	[global::System.Serializable]
	public class NegativeArraySizeException : RuntimeException
	{
		public NegativeArraySizeException() { }
		public NegativeArraySizeException(string message) : base(message) { }
		public NegativeArraySizeException(string message, global::System.Exception cause) : base(message, cause) { }
		public NegativeArraySizeException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NegativeArraySizeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ArithmeticException : RuntimeException
	{
		public ArithmeticException() { }
		public ArithmeticException(string message) : base(message) { }
		public ArithmeticException(string message, global::System.Exception cause) : base(message, cause) { }
		public ArithmeticException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ArithmeticException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException() { }
		public NumberFormatException(string message) : base(message) { }
		public NumberFormatException(string message, global::System.Exception cause) : base(message, cause) { }
		public NumberFormatException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NumberFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		internal static NumberFormatException forInputString(string s) { return new NumberFormatException("For input string: \"" + s + "\""); }
	}

	[global::System.Serializable]
	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException() { }
		public UnsupportedOperationException(string message) : base(message) { }
		public UnsupportedOperationException(string message, global::System.Exception cause) : base(message, cause) { }
		public UnsupportedOperationException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnsupportedOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ArrayStoreException : RuntimeException
	{
		public ArrayStoreException() { }
		public ArrayStoreException(string message) : base(message) { }
		public ArrayStoreException(string message, global::System.Exception cause) : base(message, cause) { }
		public ArrayStoreException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ArrayStoreException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class SecurityException : RuntimeException
	{
		public SecurityException() { }
		public SecurityException(string message) : base(message) { }
		public SecurityException(string message, global::System.Exception cause) : base(message, cause) { }
		public SecurityException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected SecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CloneNotSupportedException : Exception
	{
		public CloneNotSupportedException() { }
		public CloneNotSupportedException(string message) : base(message) { }
		public CloneNotSupportedException(string message, global::System.Exception cause) : base(message, cause) { }
		public CloneNotSupportedException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CloneNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InterruptedException : Exception
	{
		public InterruptedException() { }
		public InterruptedException(string message) : base(message) { }
		public InterruptedException(string message, global::System.Exception cause) : base(message, cause) { }
		public InterruptedException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InterruptedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ReflectiveOperationException : Exception
	{
		public ReflectiveOperationException() { }
		public ReflectiveOperationException(string message) : base(message) { }
		public ReflectiveOperationException(string message, global::System.Exception cause) : base(message, cause) { }
		public ReflectiveOperationException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ReflectiveOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ClassNotFoundException : ReflectiveOperationException
	{
		public ClassNotFoundException() { }
		public ClassNotFoundException(string message) : base(message) { }
		public ClassNotFoundException(string message, global::System.Exception cause) : base(message, cause) { }
		public ClassNotFoundException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ClassNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InstantiationException : ReflectiveOperationException
	{
		public InstantiationException() { }
		public InstantiationException(string message) : base(message) { }
		public InstantiationException(string message, global::System.Exception cause) : base(message, cause) { }
		public InstantiationException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InstantiationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IllegalAccessException : ReflectiveOperationException
	{
		public IllegalAccessException() { }
		public IllegalAccessException(string message) : base(message) { }
		public IllegalAccessException(string message, global::System.Exception cause) : base(message, cause) { }
		public IllegalAccessException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IllegalAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchMethodException : ReflectiveOperationException
	{
		public NoSuchMethodException() { }
		public NoSuchMethodException(string message) : base(message) { }
		public NoSuchMethodException(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchMethodException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchMethodException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchFieldException : ReflectiveOperationException
	{
		public NoSuchFieldException() { }
		public NoSuchFieldException(string message) : base(message) { }
		public NoSuchFieldException(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchFieldException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchFieldException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class LinkageError : Error
	{
		public LinkageError() { }
		public LinkageError(string message) : base(message) { }
		public LinkageError(string message, global::System.Exception cause) : base(message, cause) { }
		public LinkageError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected LinkageError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IncompatibleClassChangeError : LinkageError
	{
		public IncompatibleClassChangeError() { }
		public IncompatibleClassChangeError(string message) : base(message) { }
		public IncompatibleClassChangeError(string message, global::System.Exception cause) : base(message, cause) { }
		public IncompatibleClassChangeError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IncompatibleClassChangeError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchFieldError : IncompatibleClassChangeError
	{
		public NoSuchFieldError() { }
		public NoSuchFieldError(string message) : base(message) { }
		public NoSuchFieldError(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchFieldError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchFieldError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchMethodError : IncompatibleClassChangeError
	{
		public NoSuchMethodError() { }
		public NoSuchMethodError(string message) : base(message) { }
		public NoSuchMethodError(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchMethodError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchMethodError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class AbstractMethodError : IncompatibleClassChangeError
	{
		public AbstractMethodError() { }
		public AbstractMethodError(string message) : base(message) { }
		public AbstractMethodError(string message, global::System.Exception cause) : base(message, cause) { }
		public AbstractMethodError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected AbstractMethodError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoClassDefFoundError : LinkageError
	{
		public NoClassDefFoundError() { }
		public NoClassDefFoundError(string message) : base(message) { }
		public NoClassDefFoundError(string message, global::System.Exception cause) : base(message, cause) { }
		public NoClassDefFoundError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoClassDefFoundError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UnsatisfiedLinkError : LinkageError
	{
		public UnsatisfiedLinkError() { }
		public UnsatisfiedLinkError(string message) : base(message) { }
		public UnsatisfiedLinkError(string message, global::System.Exception cause) : base(message, cause) { }
		public UnsatisfiedLinkError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnsatisfiedLinkError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ExceptionInInitializerError : LinkageError
	{
		public ExceptionInInitializerError() { }
		public ExceptionInInitializerError(string message) : base(message) { }
		public ExceptionInInitializerError(string message, global::System.Exception cause) : base(message, cause) { }
		public ExceptionInInitializerError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ExceptionInInitializerError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class VirtualMachineError : Error
	{
		public VirtualMachineError() { }
		public VirtualMachineError(string message) : base(message) { }
		public VirtualMachineError(string message, global::System.Exception cause) : base(message, cause) { }
		public VirtualMachineError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected VirtualMachineError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InternalError : VirtualMachineError
	{
		public InternalError() { }
		public InternalError(string message) : base(message) { }
		public InternalError(string message, global::System.Exception cause) : base(message, cause) { }
		public InternalError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InternalError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class OutOfMemoryError : VirtualMachineError
	{
		public OutOfMemoryError() { }
		public OutOfMemoryError(string message) : base(message) { }
		public OutOfMemoryError(string message, global::System.Exception cause) : base(message, cause) { }
		public OutOfMemoryError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected OutOfMemoryError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class StackOverflowError : VirtualMachineError
	{
		public StackOverflowError() { }
		public StackOverflowError(string message) : base(message) { }
		public StackOverflowError(string message, global::System.Exception cause) : base(message, cause) { }
		public StackOverflowError(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected StackOverflowError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IllegalMonitorStateException : RuntimeException
	{
		public IllegalMonitorStateException() { }
		public IllegalMonitorStateException(string message) : base(message) { }
		public IllegalMonitorStateException(string message, global::System.Exception cause) : base(message, cause) { }
		public IllegalMonitorStateException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IllegalMonitorStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class AssertionError : Error
	{
		public AssertionError() { }
		public AssertionError(object detail) : base(ObjectHelper.str(detail), detail as global::System.Exception) { }
		public AssertionError(string message, global::System.Exception cause) : base(message, cause) { }
		[HideFromJava] protected AssertionError(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}

namespace java.lang.reflect
{
	[global::System.Serializable]
	public class InvocationTargetException : java.lang.ReflectiveOperationException
	{
		public InvocationTargetException() { }
		public InvocationTargetException(string message) : base(message) { }
		public InvocationTargetException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvocationTargetException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvocationTargetException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public global::System.Exception getTargetException() { return getCause(); }
	}

	[global::System.Serializable]
	public class UndeclaredThrowableException : java.lang.RuntimeException
	{
		public UndeclaredThrowableException() { }
		public UndeclaredThrowableException(string message) : base(message) { }
		public UndeclaredThrowableException(string message, global::System.Exception cause) : base(message, cause) { }
		public UndeclaredThrowableException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UndeclaredThrowableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}

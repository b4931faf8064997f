// Stand-in for IKVM's runtime helper class (IKVM.Runtime.ByteCodeHelper): exception mapping, array copies, conversions.
using System;

namespace IKVM.Runtime
{
	public static class ByteCodeHelper
	{
		public enum MapFlags
		{
			None = 0,
			Unused = 1,
			NoRemapping = 2,
		}

		/// <summary>
		/// Maps a caught .NET exception to its Java twin and returns it when it is a T (else null, so the caller rethrows).
		/// With NoRemapping only an exception that already is a T is returned.
		/// </summary>
		public static T MapException<T>(Exception x, MapFlags mode) where T : Exception
		{
			if (x == null) return null;
			if (x is T t) return t;
			if ((mode & MapFlags.NoRemapping) != 0) return null;
			return MapToJava(x) as T;
		}

		/// <summary>The Java exception standing for a .NET one (a Java throwable maps to itself).</summary>
		public static Exception MapToJava(Exception x)
		{
			if (x == null || x is java.lang.Throwable) return x;
			if (x is System.Reflection.TargetInvocationException tie && tie.InnerException != null) return MapToJava(tie.InnerException);
			Exception r;
			string m = x.Message;
			switch (x)
			{
				case NullReferenceException _: r = new java.lang.NullPointerException(); break;
				case InvalidCastException _: r = new java.lang.ClassCastException(m); break;
				case IndexOutOfRangeException _: r = new java.lang.ArrayIndexOutOfBoundsException(m); break;
				case ArgumentOutOfRangeException _: r = new java.lang.IndexOutOfBoundsException(m); break;
				case ArrayTypeMismatchException _: r = new java.lang.ArrayStoreException(m); break;
				case DivideByZeroException _: r = new java.lang.ArithmeticException("/ by zero"); break;
				case OverflowException _: r = new java.lang.ArithmeticException(m); break;
				case FormatException _: r = new java.lang.NumberFormatException(m); break;
				case OutOfMemoryException _: r = new java.lang.OutOfMemoryError(m); break;
				case StackOverflowException _: r = new java.lang.StackOverflowError(m); break;
				case System.Threading.ThreadInterruptedException _: r = new java.lang.InterruptedException(m); break;
				case System.Threading.SynchronizationLockException _: r = new java.lang.IllegalMonitorStateException(m); break;
				case System.IO.FileNotFoundException _: r = new java.io.FileNotFoundException(m); break;
				case System.IO.DirectoryNotFoundException _: r = new java.io.FileNotFoundException(m); break;
				case System.IO.EndOfStreamException _: r = new java.io.EOFException(m); break;
				case UnauthorizedAccessException _: r = new java.io.FileNotFoundException(m); break;
				case System.IO.IOException _: r = new java.io.IOException(m); break;
				case System.Net.WebException _: r = new java.io.IOException(m); break;
				case System.Net.Sockets.SocketException _: r = new java.net.SocketException(m); break;
				case NotSupportedException _: r = new java.lang.UnsupportedOperationException(m); break;
				case NotImplementedException _: r = new java.lang.UnsupportedOperationException(m); break;
				case ObjectDisposedException _: r = new java.io.IOException(m); break;
				case System.Collections.Generic.KeyNotFoundException _: r = new java.util.NoSuchElementException(m); break;
				case ArgumentException _: r = new java.lang.IllegalArgumentException(m); break;
				case InvalidOperationException _: r = new java.lang.IllegalStateException(m); break;
				case System.Security.SecurityException _: r = new java.lang.SecurityException(m); break;
				case TypeInitializationException tie2: r = new java.lang.ExceptionInInitializerError(MapToJava(tie2.InnerException ?? tie2)); break;
				default: r = new java.lang.RuntimeException(x.GetType().FullName + ": " + m, x); return r;
			}
			return r;
		}

		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			if (src == null || dest == null) throw new java.lang.NullPointerException();
			Array s = src as Array, d = dest as Array;
			if (s == null || d == null) throw new java.lang.ArrayStoreException();
			if (srcPos < 0 || destPos < 0 || length < 0 || srcPos > s.Length - length || destPos > d.Length - length)
				throw new java.lang.ArrayIndexOutOfBoundsException("arraycopy: last source index " + (srcPos + length) + " out of bounds for length " + s.Length);
			Type se = s.GetType().GetElementType(), de = d.GetType().GetElementType();
			if (se != de && (se.IsPrimitive || de.IsPrimitive)) throw new java.lang.ArrayStoreException();
			try { Array.Copy(s, srcPos, d, destPos, length); }
			catch (InvalidCastException) { throw new java.lang.ArrayStoreException(); }
			catch (ArrayTypeMismatchException) { throw new java.lang.ArrayStoreException(); }
		}

		public static void arraycopy_fast(Array src, int srcPos, Array dest, int destPos, int length) { arraycopy(src, srcPos, dest, destPos, length); }
		public static void arraycopy_primitive_1(Array src, int srcPos, Array dest, int destPos, int length) { arraycopy(src, srcPos, dest, destPos, length); }
		public static void arraycopy_primitive_2(Array src, int srcPos, Array dest, int destPos, int length) { arraycopy(src, srcPos, dest, destPos, length); }
		public static void arraycopy_primitive_4(Array src, int srcPos, Array dest, int destPos, int length) { arraycopy(src, srcPos, dest, destPos, length); }
		public static void arraycopy_primitive_8(Array src, int srcPos, Array dest, int destPos, int length) { arraycopy(src, srcPos, dest, destPos, length); }

		public static int d2i(double d) { return java.lang.Boxing.d2i(d); }
		public static long d2l(double d) { return java.lang.Boxing.d2l(d); }
		public static int f2i(float f) { return d2i(f); }
		public static long f2l(float f) { return d2l(f); }

		public static void DynamicCast(object o, RuntimeTypeHandle t) { }
	}
}

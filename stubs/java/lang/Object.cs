// Stand-in for java.lang.Object / String / CharSequence and the small java.lang interfaces (IKVM shapes), over the .NET BCL.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.lang
{
	/// <summary>Real base class of the converted Java types.</summary>
	[global::System.Serializable]
	public class Object
	{
		public Object() { }

		[HideFromJava]
		protected Object(SerializationInfo info, StreamingContext context) { }

		public virtual string toString()
		{
			return getClass().getName() + "@" + Integer.toHexString(hashCode());
		}

		public virtual bool equals(object obj) { return ReferenceEquals(this, obj); }

		public virtual int hashCode() { return global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		protected virtual void finalize() { }

		public virtual object clone() { return MemberwiseClone(); }

		public Class getClass() { return Class.getClassFromType(GetType()); }

		public void notify() { global::System.Threading.Monitor.Pulse(this); }
		public void notifyAll() { global::System.Threading.Monitor.PulseAll(this); }
		public void wait() { global::System.Threading.Monitor.Wait(this); }
		public void wait(long ms) { global::System.Threading.Monitor.Wait(this, (int)global::System.Math.Min(ms, int.MaxValue)); }

		public override string ToString() { return toString(); }
		public override bool Equals(object obj) { return equals(obj); }
		public override int GetHashCode() { return hashCode(); }

		// helpers for objects that may not derive from java.lang.Object (strings, boxed values, .NET types)
		public static Class instancehelper_getClass(object o)
		{
			if (o == null) throw new NullPointerException();
			if (o is Object jo) return jo.getClass();
			return Class.getClassFromType(o.GetType());
		}

		public static bool instancehelper_equals(object o, object other)
		{
			if (o == null) throw new NullPointerException();
			if (o is Object jo) return jo.equals(other);
			return o.Equals(other);
		}

		public static int instancehelper_hashCode(object o)
		{
			if (o == null) throw new NullPointerException();
			if (o is Object jo) return jo.hashCode();
			if (o is string s) return String.instancehelper_hashCode(s);
			return o.GetHashCode();
		}

		public static string instancehelper_toString(object o)
		{
			if (o == null) throw new NullPointerException();
			return ObjectHelper.str(o);
		}

		public static object instancehelper_clone(object o)
		{
			if (o is global::System.Array a) return a.Clone();
			if (o is Object jo) return jo.clone();
			throw new CloneNotSupportedException();
		}
	}

	/// <summary>Java's string conversion for any value (null, bool, char, numbers, arrays...).</summary>
	internal static class ObjectHelper
	{
		internal static string str(object o)
		{
			if (o == null) return "null";
			if (o is string s) return s;
			if (o is Object jo) return jo.toString();
			if (o is bool b) return b ? "true" : "false";
			if (o is double d) return Double.toString(d);
			if (o is float f) return Float.toString(f);
			if (o is global::System.Exception e) return Throwable.instancehelper_toString(e);
			if (o is CharSequence cs) return cs.toString();
			if (o is global::System.IFormattable fm) return fm.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture);
			return o.ToString();
		}
	}

	/// <summary>java.lang.String: the strings are System.String; this class carries IKVM's static helpers.</summary>
	public sealed class String : Object
	{
		private String() { }

		/// <summary>The encoding for a Java charset name; an unknown name is Java's UnsupportedEncodingException.</summary>
		private static global::System.Text.Encoding enc(string charset)
		{
			if (charset == null) throw new NullPointerException("charsetName");
			try { return java.nio.charset.Charset.forName(charset).encoding(); }
			catch (IllegalArgumentException) { throw new java.io.UnsupportedEncodingException(charset); }
		}

		private static string NN(string s) { if (s == null) throw new NullPointerException(); return s; }

		public static string newhelper() { return ""; }
		public static string newhelper(string s) { return NN(s); }
		public static string newhelper(char[] c) { return new string(c); }
		public static string newhelper(char[] c, int off, int count)
		{
			if (off < 0 || count < 0 || off > c.Length - count) throw new StringIndexOutOfBoundsException();
			return new string(c, off, count);
		}
		public static string newhelper(int[] codePoints, int offset, int count)
		{
			if (offset < 0 || count < 0 || offset > codePoints.Length - count) throw new StringIndexOutOfBoundsException();
			var sb = new global::System.Text.StringBuilder(count);
			for (int i = offset; i < offset + count; i++)
			{
				int cp = codePoints[i];
				if (cp < 0 || cp > 0x10FFFF) throw new IllegalArgumentException(Integer.toString(cp));
				if (cp < 0x10000) sb.Append((char)cp); else sb.Append(char.ConvertFromUtf32(cp));
			}
			return sb.ToString();
		}
		public static string newhelper(byte[] b) { return java.nio.charset.Charset.defaultEncoding().GetString(b); }
		public static string newhelper(byte[] b, int off, int len) { return java.nio.charset.Charset.defaultEncoding().GetString(b, off, len); }
		public static string newhelper(byte[] b, string charset) { return enc(charset).GetString(b); }
		public static string newhelper(byte[] b, int off, int len, string charset) { return enc(charset).GetString(b, off, len); }
		public static string newhelper(byte[] b, java.nio.charset.Charset cs) { return cs.encoding().GetString(b); }
		public static string newhelper(byte[] b, int off, int len, java.nio.charset.Charset cs) { return cs.encoding().GetString(b, off, len); }
		public static string newhelper(StringBuilder sb) { return sb.toString(); }
		public static string newhelper(StringBuffer sb) { return sb.toString(); }

		public static string valueOf(object o) { return ObjectHelper.str(o); }
		public static string valueOf(char[] c) { return new string(c); }
		public static string valueOf(char[] c, int off, int count) { return new string(c, off, count); }
		public static string valueOf(bool b) { return b ? "true" : "false"; }
		public static string valueOf(char c) { return c.ToString(); }
		public static string valueOf(int i) { return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string valueOf(long l) { return l.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string valueOf(float f) { return Float.toString(f); }
		public static string valueOf(double d) { return Double.toString(d); }
		public static string copyValueOf(char[] c) { return new string(c); }

		public static string format(string fmt, params object[] args) { return JavaFormatter.format(null, fmt, args); }
		public static string format(java.util.Locale l, string fmt, params object[] args) { return JavaFormatter.format(l, fmt, args); }
		public static string join(CharSequence sep, params CharSequence[] parts)
		{
			var s = new string[parts.Length];
			for (int i = 0; i < parts.Length; i++) s[i] = ObjectHelper.str(parts[i]);
			return string.Join(ObjectHelper.str(sep), s);
		}

		public static string instancehelper_intern(string s) { return string.Intern(NN(s)); }
		public static char[] instancehelper_toCharArray(string s) { return NN(s).ToCharArray(); }
		public static bool instancehelper_equals(string s, object o) { NN(s); return o is string t && string.Equals(s, t); }
		public static bool instancehelper_equalsIgnoreCase(string s, string o)
		{
			NN(s);
			return o != null && (string.Equals(s, o, global::System.StringComparison.OrdinalIgnoreCase));
		}
		public static bool instancehelper_contentEquals(string s, CharSequence cs) { return NN(s) == ObjectHelper.str(cs); }
		public static int instancehelper_length(string s) { return NN(s).Length; }
		public static bool instancehelper_isEmpty(string s) { return NN(s).Length == 0; }
		public static char instancehelper_charAt(string s, int i)
		{
			if (i < 0 || i >= NN(s).Length) throw new StringIndexOutOfBoundsException(i);
			return s[i];
		}
		public static int instancehelper_codePointAt(string s, int i) { return char.ConvertToUtf32(NN(s), i); }
		public static int instancehelper_codePointCount(string s, int begin, int end)
		{
			int n = 0;
			for (int i = begin; i < end; i++)
			{
				n++;
				if (char.IsHighSurrogate(s[i]) && i + 1 < end && char.IsLowSurrogate(s[i + 1])) i++;
			}
			return n;
		}
		public static string instancehelper_trim(string s)
		{
			NN(s);
			int a = 0, b = s.Length;
			while (a < b && s[a] <= ' ') a++;
			while (b > a && s[b - 1] <= ' ') b--;
			return s.Substring(a, b - a);
		}
		public static byte[] instancehelper_getBytes(string s) { return java.nio.charset.Charset.defaultEncoding().GetBytes(NN(s)); }
		public static byte[] instancehelper_getBytes(string s, string charset) { return enc(charset).GetBytes(NN(s)); }
		public static byte[] instancehelper_getBytes(string s, java.nio.charset.Charset cs) { return cs.encoding().GetBytes(NN(s)); }
		public static void instancehelper_getChars(string s, int begin, int end, char[] dst, int dstBegin) { NN(s).CopyTo(begin, dst, dstBegin, end - begin); }
		public static string instancehelper_substring(string s, int begin)
		{
			if (begin < 0 || begin > NN(s).Length) throw new StringIndexOutOfBoundsException(begin);
			return s.Substring(begin);
		}
		public static string instancehelper_substring(string s, int begin, int end)
		{
			if (begin < 0 || end > NN(s).Length || begin > end) throw new StringIndexOutOfBoundsException(end - begin);
			return s.Substring(begin, end - begin);
		}
		public static CharSequence instancehelper_subSequence(string s, int begin, int end) { return CharSequence.Cast(instancehelper_substring(s, begin, end)); }
		public static int instancehelper_indexOf(string s, int ch) { return instancehelper_indexOf(s, ch, 0); }
		public static int instancehelper_indexOf(string s, int ch, int from)
		{
			NN(s);
			if (from < 0) from = 0;
			if (from >= s.Length) return -1;
			if (ch < 0x10000) return s.IndexOf((char)ch, from);
			return s.IndexOf(char.ConvertFromUtf32(ch), from, global::System.StringComparison.Ordinal);
		}
		public static int instancehelper_indexOf(string s, string str) { return instancehelper_indexOf(s, str, 0); }
		public static int instancehelper_indexOf(string s, string str, int from)
		{
			NN(s); NN(str);
			if (from < 0) from = 0;
			if (from > s.Length) return str.Length == 0 ? s.Length : -1;
			return s.IndexOf(str, from, global::System.StringComparison.Ordinal);
		}
		public static int instancehelper_lastIndexOf(string s, int ch) { return NN(s).LastIndexOf((char)ch); }
		public static int instancehelper_lastIndexOf(string s, int ch, int from)
		{
			NN(s);
			if (from < 0) return -1;
			if (from >= s.Length) from = s.Length - 1;
			return s.Length == 0 ? -1 : s.LastIndexOf((char)ch, from);
		}
		public static int instancehelper_lastIndexOf(string s, string str) { return NN(s).LastIndexOf(NN(str), global::System.StringComparison.Ordinal); }
		public static bool instancehelper_startsWith(string s, string prefix) { return NN(s).StartsWith(NN(prefix), global::System.StringComparison.Ordinal); }
		public static bool instancehelper_startsWith(string s, string prefix, int offset)
		{
			NN(s); NN(prefix);
			if (offset < 0 || offset > s.Length - prefix.Length) return false;
			return string.CompareOrdinal(s, offset, prefix, 0, prefix.Length) == 0;
		}
		public static bool instancehelper_endsWith(string s, string suffix) { return NN(s).EndsWith(NN(suffix), global::System.StringComparison.Ordinal); }
		public static string instancehelper_toLowerCase(string s) { return NN(s).ToLower(java.util.Locale.getDefault().culture()); }
		public static string instancehelper_toLowerCase(string s, java.util.Locale l) { return NN(s).ToLower(l.culture()); }
		public static string instancehelper_toUpperCase(string s) { return NN(s).ToUpper(java.util.Locale.getDefault().culture()); }
		public static string instancehelper_toUpperCase(string s, java.util.Locale l) { return NN(s).ToUpper(l.culture()); }
		public static string instancehelper_concat(string s, string o) { return NN(s) + NN(o); }
		public static bool instancehelper_contains(string s, CharSequence cs) { return NN(s).IndexOf(ObjectHelper.str(cs), global::System.StringComparison.Ordinal) >= 0; }
		public static bool instancehelper_contains(string s, string cs) { return NN(s).IndexOf(NN(cs), global::System.StringComparison.Ordinal) >= 0; }
		public static string instancehelper_replace(string s, char a, char b) { return NN(s).Replace(a, b); }
		public static string instancehelper_replace(string s, CharSequence a, CharSequence b)
		{
			string from = ObjectHelper.str(a), to = ObjectHelper.str(b);
			NN(s);
			if (from.Length == 0)
			{
				var sb = new global::System.Text.StringBuilder(to);
				foreach (char c in s) { sb.Append(c); sb.Append(to); }
				return sb.ToString();
			}
			return s.Replace(from, to);
		}
		public static string instancehelper_replace(string s, string a, string b) { return instancehelper_replace(s, CharSequence.Cast(a), CharSequence.Cast(b)); }
		public static string instancehelper_replaceAll(string s, string regex, string replacement)
		{
			return java.util.regex.Pattern.compile(regex).matcher(CharSequence.Cast(NN(s))).replaceAll(replacement);
		}
		public static string instancehelper_replaceFirst(string s, string regex, string replacement)
		{
			return java.util.regex.Pattern.compile(regex).matcher(CharSequence.Cast(NN(s))).replaceFirst(replacement);
		}
		public static bool instancehelper_matches(string s, string regex) { return java.util.regex.Pattern.matches(regex, CharSequence.Cast(NN(s))); }
		public static string[] instancehelper_split(string s, string regex) { return java.util.regex.Pattern.compile(regex).split(CharSequence.Cast(NN(s))); }
		public static string[] instancehelper_split(string s, string regex, int limit) { return java.util.regex.Pattern.compile(regex).split(CharSequence.Cast(NN(s)), limit); }
		public static int instancehelper_hashCode(string s)
		{
			int h = 0;
			foreach (char c in NN(s)) h = unchecked(31 * h + c);
			return h;
		}
		public static int instancehelper_compareTo(string s, string o) { return string.CompareOrdinal(NN(s), NN(o)); }
		public static int instancehelper_compareTo(string s, object o) { return string.CompareOrdinal(NN(s), (string)o); }
		public static int instancehelper_compareToIgnoreCase(string s, string o)
		{
			NN(s); NN(o);
			int n = global::System.Math.Min(s.Length, o.Length);
			for (int i = 0; i < n; i++)
			{
				char a = char.ToLowerInvariant(char.ToUpperInvariant(s[i])), b = char.ToLowerInvariant(char.ToUpperInvariant(o[i]));
				if (a != b) return a - b;
			}
			return s.Length - o.Length;
		}
		public static bool instancehelper_regionMatches(string s, bool ignoreCase, int toffset, string other, int ooffset, int len)
		{
			if (toffset < 0 || ooffset < 0 || toffset > (long)s.Length - len || ooffset > (long)other.Length - len) return false;
			return string.Compare(s, toffset, other, ooffset, len, ignoreCase ? global::System.StringComparison.OrdinalIgnoreCase : global::System.StringComparison.Ordinal) == 0;
		}
		public static string instancehelper_toString(string s) { return NN(s); }
	}

	/// <summary>java.lang.CharSequence as IKVM's ghost: a value wrapping a string or an implementing object.</summary>
	public struct CharSequence
	{
		private object obj;

		public static CharSequence Cast(object o) { CharSequence c; c.obj = o; return c; }
		public object ToObject() { return obj; }
		public static implicit operator CharSequence(string s) { return Cast(s); }
		public int length() { return toString().Length; }
		public char charAt(int i) { return toString()[i]; }
		public string toString() { return obj is __Interface i ? i.toString() : ObjectHelper.str(obj); }
		public override string ToString() { return toString(); }

		public interface __Interface
		{
			int length();
			char charAt(int index);
			string toString();
		}
	}

	public interface Comparable
	{
		int compareTo(object o);
	}

	/// <summary>java.lang.Cloneable as IKVM's ghost: implementors declare Cloneable.__Interface.</summary>
	public struct Cloneable
	{
		private object obj;
		public static Cloneable Cast(object o) { Cloneable c; c.obj = o; return c; }
		public object ToObject() { return obj; }
		public interface __Interface { }
	}

	public interface Runnable
	{
		void run();
	}

	public interface Iterable
	{
		java.util.Iterator iterator();
	}

	public interface AutoCloseable
	{
		void close();
	}

	public interface Appendable
	{
		Appendable append(CharSequence cs);
		Appendable append(char c);
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = false)]
	public sealed class DeprecatedAttribute : global::System.Attribute
	{
		public DeprecatedAttribute() { }
		public DeprecatedAttribute(object[] definition) { }
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = false)]
	public sealed class OverrideAttribute : global::System.Attribute
	{
		public OverrideAttribute() { }
		public OverrideAttribute(object[] definition) { }
	}
}

// Stand-in for java.lang's boxed types (Number, Integer, Long, Short, Byte, Double, Float, Boolean, Character) and Math.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.lang
{
	[global::System.Serializable]
	public abstract class Number : Object, java.io.Serializable.__Interface
	{
		protected Number() { }
		[HideFromJava] protected Number(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public abstract int intValue();
		public abstract long longValue();
		public abstract float floatValue();
		public abstract double doubleValue();
		public virtual byte byteValue() { return (byte)intValue(); }
		public virtual short shortValue() { return (short)intValue(); }
	}

	[global::System.Serializable]
	public sealed class Integer : Number, Comparable
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(int));
		public const int MAX_VALUE = int.MaxValue;
		public const int MIN_VALUE = int.MinValue;
		public const int SIZE = 32;
		public const int BYTES = 32 / 8;
		private readonly int value;

		public Integer(int value) { this.value = value; }
		public Integer(string s) { value = parseInt(s); }

		public static Integer valueOf(int v) { return new Integer(v); }
		public static Integer valueOf(string s) { return new Integer(parseInt(s)); }
		public static Integer valueOf(string s, int radix) { return new Integer(parseInt(s, radix)); }
		public static Integer decode(string s) { return new Integer((int)Boxing.decode(s, int.MinValue, int.MaxValue)); }
		public static int parseInt(string s) { return parseInt(s, 10); }
		public static int parseInt(string s, int radix) { return (int)Boxing.parse(s, radix, int.MinValue, int.MaxValue); }
		public static string toString(int v) { return v.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string toString(int v, int radix) { return Boxing.toString(v, radix); }
		public static int hashCode(int v) { return v; }
		public static int compare(int a, int b) { return a < b ? -1 : (a == b ? 0 : 1); }
		public static int max(int a, int b) { return a > b ? a : b; }
		public static int min(int a, int b) { return a < b ? a : b; }
		public static int sum(int a, int b) { return (int)(a + b); }
		public static string toHexString(int v) { return Boxing.toUnsignedString(v, 4, 32); }
		public static string toOctalString(int v) { return Boxing.toUnsignedString(v, 3, 32); }
		public static string toBinaryString(int v) { return Boxing.toUnsignedString(v, 1, 32); }
		public static int bitCount(int v) { ulong u = (ulong)v & 0xFFFFFFFFUL; int c = 0; while (u != 0) { u &= u - 1; c++; } return c; }
		public static int numberOfLeadingZeros(int v) { ulong u = (ulong)v & 0xFFFFFFFFUL; int n = 32; while (u != 0) { u >>= 1; n--; } return n; }
		public static int numberOfTrailingZeros(int v) { ulong u = (ulong)v & 0xFFFFFFFFUL; if (u == 0) return 32; int n = 0; while ((u & 1) == 0) { u >>= 1; n++; } return n; }
		public static int reverseBytes(int v) { int r = 0; for (int i = 0; i < 32 / 8; i++) r = (int)((r << 8) | ((v >> (8 * i)) & 0xFF)); return r; }
		public static int signum(int v) { return (int)(v > 0 ? 1 : (v < 0 ? -1 : 0)); }
		public static int abs(int v) { return (int)(v < 0 ? -v : v); }

		public override byte byteValue() { return (byte)value; }
		public override short shortValue() { return (short)value; }
		public override int intValue() { return (int)value; }
		public override long longValue() { return (long)value; }
		public override float floatValue() { return (float)value; }
		public override double doubleValue() { return (double)value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Integer n && n.value == value; }
		public override int hashCode() { return hashCode(value); }
		public int compareTo(object o) { return compare(value, ((Integer)o).value); }
	}

	[global::System.Serializable]
	public sealed class Long : Number, Comparable
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(long));
		public const long MAX_VALUE = long.MaxValue;
		public const long MIN_VALUE = long.MinValue;
		public const int SIZE = 64;
		public const int BYTES = 64 / 8;
		private readonly long value;

		public Long(long value) { this.value = value; }
		public Long(string s) { value = parseLong(s); }

		public static Long valueOf(long v) { return new Long(v); }
		public static Long valueOf(string s) { return new Long(parseLong(s)); }
		public static Long valueOf(string s, int radix) { return new Long(parseLong(s, radix)); }
		public static Long decode(string s) { return new Long((long)Boxing.decode(s, long.MinValue, long.MaxValue)); }
		public static long parseLong(string s) { return parseLong(s, 10); }
		public static long parseLong(string s, int radix) { return (long)Boxing.parse(s, radix, long.MinValue, long.MaxValue); }
		public static string toString(long v) { return v.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string toString(long v, int radix) { return Boxing.toString(v, radix); }
		public static int hashCode(long v) { return (int)(v ^ (long)((ulong)v >> 32)); }
		public static int compare(long a, long b) { return a < b ? -1 : (a == b ? 0 : 1); }
		public static long max(long a, long b) { return a > b ? a : b; }
		public static long min(long a, long b) { return a < b ? a : b; }
		public static long sum(long a, long b) { return (long)(a + b); }
		public static string toHexString(long v) { return Boxing.toUnsignedString(v, 4, 64); }
		public static string toOctalString(long v) { return Boxing.toUnsignedString(v, 3, 64); }
		public static string toBinaryString(long v) { return Boxing.toUnsignedString(v, 1, 64); }
		public static int bitCount(long v) { ulong u = (ulong)v & 0xFFFFFFFFFFFFFFFFUL; int c = 0; while (u != 0) { u &= u - 1; c++; } return c; }
		public static int numberOfLeadingZeros(long v) { ulong u = (ulong)v & 0xFFFFFFFFFFFFFFFFUL; int n = 64; while (u != 0) { u >>= 1; n--; } return n; }
		public static int numberOfTrailingZeros(long v) { ulong u = (ulong)v & 0xFFFFFFFFFFFFFFFFUL; if (u == 0) return 64; int n = 0; while ((u & 1) == 0) { u >>= 1; n++; } return n; }
		public static long reverseBytes(long v) { long r = 0; for (int i = 0; i < 64 / 8; i++) r = (long)((r << 8) | ((v >> (8 * i)) & 0xFF)); return r; }
		public static long signum(long v) { return (long)(v > 0 ? 1 : (v < 0 ? -1 : 0)); }
		public static long abs(long v) { return (long)(v < 0 ? -v : v); }

		public override byte byteValue() { return (byte)value; }
		public override short shortValue() { return (short)value; }
		public override int intValue() { return (int)value; }
		public override long longValue() { return (long)value; }
		public override float floatValue() { return (float)value; }
		public override double doubleValue() { return (double)value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Long n && n.value == value; }
		public override int hashCode() { return hashCode(value); }
		public int compareTo(object o) { return compare(value, ((Long)o).value); }
	}

	[global::System.Serializable]
	public sealed class Short : Number, Comparable
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(short));
		public const short MAX_VALUE = short.MaxValue;
		public const short MIN_VALUE = short.MinValue;
		public const int SIZE = 16;
		public const int BYTES = 16 / 8;
		private readonly short value;

		public Short(short value) { this.value = value; }
		public Short(string s) { value = parseShort(s); }

		public static Short valueOf(short v) { return new Short(v); }
		public static Short valueOf(string s) { return new Short(parseShort(s)); }
		public static Short valueOf(string s, int radix) { return new Short(parseShort(s, radix)); }
		public static Short decode(string s) { return new Short((short)Boxing.decode(s, short.MinValue, short.MaxValue)); }
		public static short parseShort(string s) { return parseShort(s, 10); }
		public static short parseShort(string s, int radix) { return (short)Boxing.parse(s, radix, short.MinValue, short.MaxValue); }
		public static string toString(short v) { return v.ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string toString(short v, int radix) { return Boxing.toString(v, radix); }
		public static int hashCode(short v) { return v; }
		public static int compare(short a, short b) { return a < b ? -1 : (a == b ? 0 : 1); }
		public static short max(short a, short b) { return a > b ? a : b; }
		public static short min(short a, short b) { return a < b ? a : b; }
		public static short sum(short a, short b) { return (short)(a + b); }

		public override byte byteValue() { return (byte)value; }
		public override short shortValue() { return (short)value; }
		public override int intValue() { return (int)value; }
		public override long longValue() { return (long)value; }
		public override float floatValue() { return (float)value; }
		public override double doubleValue() { return (double)value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Short n && n.value == value; }
		public override int hashCode() { return hashCode(value); }
		public int compareTo(object o) { return compare(value, ((Short)o).value); }
	}

	[global::System.Serializable]
	public sealed class Byte : Number, Comparable
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(byte));
		public const sbyte MAX_VALUE = 127;
		public const sbyte MIN_VALUE = -128;
		public const int SIZE = 8;
		public const int BYTES = 8 / 8;
		private readonly byte value;

		public Byte(byte value) { this.value = value; }
		public Byte(string s) { value = parseByte(s); }

		public static Byte valueOf(byte v) { return new Byte(v); }
		public static Byte valueOf(sbyte v) { return new Byte((byte)v); }
		public static int toUnsignedInt(byte v) { return v; }
		public static Byte valueOf(string s) { return new Byte(parseByte(s)); }
		public static Byte valueOf(string s, int radix) { return new Byte(parseByte(s, radix)); }
		public static Byte decode(string s) { return new Byte((byte)Boxing.decode(s, -128, 127)); }
		public static byte parseByte(string s) { return parseByte(s, 10); }
		public static byte parseByte(string s, int radix) { return (byte)Boxing.parse(s, radix, -128, 127); }
		public static string toString(byte v) { return ((sbyte)v).ToString(global::System.Globalization.CultureInfo.InvariantCulture); }
		public static string toString(byte v, int radix) { return Boxing.toString((sbyte)v, radix); }
		public static int hashCode(byte v) { return (sbyte)v; }
		public static int compare(byte a, byte b) { return (sbyte)a - (sbyte)b; }
						
		public override byte byteValue() { return (byte)value; }
		public override short shortValue() { return (sbyte)value; }
		public override int intValue() { return (sbyte)value; }
		public override long longValue() { return (sbyte)value; }
		public override float floatValue() { return (sbyte)value; }
		public override double doubleValue() { return (sbyte)value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Byte n && n.value == value; }
		public override int hashCode() { return hashCode(value); }
		public int compareTo(object o) { return compare(value, ((Byte)o).value); }
	}

	[global::System.Serializable]
	public sealed class Double : Number, Comparable
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(double));
		public const double MAX_VALUE = double.MaxValue;
		public const double MIN_VALUE = double.Epsilon;
		public const double NaN = double.NaN;
		public const double POSITIVE_INFINITY = double.PositiveInfinity;
		public const double NEGATIVE_INFINITY = double.NegativeInfinity;
		private readonly double value;
		public Double(double v) { value = v; }
		public Double(string s) { value = parseDouble(s); }
		public static Double valueOf(double v) { return new Double(v); }
		public static Double valueOf(string s) { return new Double(parseDouble(s)); }
		public static double parseDouble(string s) { return Boxing.parseFloating(s); }
		public static bool isNaN(double v) { return double.IsNaN(v); }
		public static bool isInfinite(double v) { return double.IsInfinity(v); }
		public bool isNaN() { return double.IsNaN(value); }
		public static long doubleToLongBits(double v) { return double.IsNaN(v) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(v); }
		public static long doubleToRawLongBits(double v) { return global::System.BitConverter.DoubleToInt64Bits(v); }
		public static double longBitsToDouble(long v) { return global::System.BitConverter.Int64BitsToDouble(v); }
		public static string toString(double d) { return Boxing.floating(d, false); }
		public static int compare(double a, double b) { return a < b ? -1 : a > b ? 1 : doubleToLongBits(a).CompareTo(doubleToLongBits(b)); }
		public static int hashCode(double v) { long b = doubleToLongBits(v); return (int)(b ^ (long)((ulong)b >> 32)); }
		public override int intValue() { return Boxing.d2i(value); }
		public override long longValue() { return Boxing.d2l(value); }
		public override float floatValue() { return (float)value; }
		public override double doubleValue() { return value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Double d && doubleToLongBits(d.value) == doubleToLongBits(value); }
		public override int hashCode() { return hashCode(value); }
		public int compareTo(object o) { return compare(value, ((Double)o).value); }
	}

	[global::System.Serializable]
	public sealed class Float : Number, Comparable
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(float));
		public const float MAX_VALUE = float.MaxValue;
		public const float MIN_VALUE = float.Epsilon;
		public const float NaN = float.NaN;
		private readonly float value;
		public Float(float v) { value = v; }
		public Float(double v) { value = (float)v; }
		public static Float valueOf(float v) { return new Float(v); }
		public static Float valueOf(string s) { return new Float(parseFloat(s)); }
		public static float parseFloat(string s) { return (float)Boxing.parseFloating(s); }
		public static bool isNaN(float v) { return float.IsNaN(v); }
		public static int floatToIntBits(float v) { return float.IsNaN(v) ? 0x7fc00000 : global::System.BitConverter.ToInt32(global::System.BitConverter.GetBytes(v), 0); }
		public static float intBitsToFloat(int v) { return global::System.BitConverter.ToSingle(global::System.BitConverter.GetBytes(v), 0); }
		public static string toString(float f) { return Boxing.floating(f, true); }
		public static int compare(float a, float b) { return a < b ? -1 : a > b ? 1 : floatToIntBits(a).CompareTo(floatToIntBits(b)); }
		public override int intValue() { return Boxing.d2i(value); }
		public override long longValue() { return Boxing.d2l(value); }
		public override float floatValue() { return value; }
		public override double doubleValue() { return value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Float d && floatToIntBits(d.value) == floatToIntBits(value); }
		public override int hashCode() { return floatToIntBits(value); }
		public int compareTo(object o) { return compare(value, ((Float)o).value); }
	}

	[global::System.Serializable]
	public sealed class Boolean : Object, Comparable, java.io.Serializable.__Interface
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(bool));
		public static readonly Boolean TRUE = new Boolean(true);
		public static readonly Boolean FALSE = new Boolean(false);
		private readonly bool value;
		public Boolean(bool v) { value = v; }
		public Boolean(string s) { value = parseBoolean(s); }
		public static Boolean valueOf(bool v) { return v ? TRUE : FALSE; }
		public static Boolean valueOf(string s) { return parseBoolean(s) ? TRUE : FALSE; }
		public static bool parseBoolean(string s) { return s != null && string.Equals(s, "true", global::System.StringComparison.OrdinalIgnoreCase); }
		public static string toString(bool b) { return b ? "true" : "false"; }
		public static bool getBoolean(string name) { return parseBoolean(System.getProperty(name)); }
		public static int compare(bool a, bool b) { return a == b ? 0 : (a ? 1 : -1); }
		public bool booleanValue() { return value; }
		public override string toString() { return toString(value); }
		public override bool equals(object o) { return o is Boolean b && b.value == value; }
		public override int hashCode() { return value ? 1231 : 1237; }
		public int compareTo(object o) { return compare(value, ((Boolean)o).value); }
	}

	[global::System.Serializable]
	public sealed class Character : Object, Comparable, java.io.Serializable.__Interface
	{
		public static readonly Class TYPE = Class.getClassFromType(typeof(char));
		public const char MAX_VALUE = '\uffff';
		public const char MIN_VALUE = '\u0000';
		public const int MIN_RADIX = 2;
		public const int MAX_RADIX = 36;
		private readonly char value;
		public Character(char c) { value = c; }
		public static Character valueOf(char c) { return new Character(c); }
		public char charValue() { return value; }
		public override string toString() { return value.ToString(); }
		public static string toString(char c) { return c.ToString(); }
		public override bool equals(object o) { return o is Character c && c.value == value; }
		public override int hashCode() { return value; }
		public int compareTo(object o) { return value - ((Character)o).value; }
		public static int compare(char a, char b) { return a - b; }

		public static bool isDigit(char c) { return char.IsDigit(c); }
		public static bool isDigit(int c) { return c >= 0 && c <= 0xFFFF && char.IsDigit((char)c); }
		public static bool isLetter(char c) { return char.IsLetter(c); }
		public static bool isLetter(int c) { return c >= 0 && c <= 0xFFFF && char.IsLetter((char)c); }
		public static bool isLetterOrDigit(char c) { return char.IsLetterOrDigit(c); }
		public static bool isLetterOrDigit(int c) { return c >= 0 && c <= 0xFFFF && char.IsLetterOrDigit((char)c); }
		public static bool isAlphabetic(int c) { return c >= 0 && c <= 0xFFFF && char.IsLetter((char)c); }
		public static bool isUpperCase(char c) { return char.IsUpper(c); }
		public static bool isLowerCase(char c) { return char.IsLower(c); }
		public static bool isSpaceChar(char c)
		{
			var cat = char.GetUnicodeCategory(c);
			return cat == global::System.Globalization.UnicodeCategory.SpaceSeparator || cat == global::System.Globalization.UnicodeCategory.LineSeparator || cat == global::System.Globalization.UnicodeCategory.ParagraphSeparator;
		}
		public static bool isWhitespace(char c)
		{
			if (c == '\u00A0' || c == '\u2007' || c == '\u202F') return false;
			return (c >= '\t' && c <= '\r') || (c >= '\u001C' && c <= '\u001F') || isSpaceChar(c);
		}
		public static bool isWhitespace(int c) { return c >= 0 && c <= 0xFFFF && isWhitespace((char)c); }
		public static bool isISOControl(char c) { return c <= '\u001F' || (c >= '\u007F' && c <= '\u009F'); }
		public static bool isHighSurrogate(char c) { return char.IsHighSurrogate(c); }
		public static bool isLowSurrogate(char c) { return char.IsLowSurrogate(c); }
		public static char toLowerCase(char c) { return char.ToLowerInvariant(c); }
		public static int toLowerCase(int c) { return c >= 0 && c <= 0xFFFF ? char.ToLowerInvariant((char)c) : c; }
		public static char toUpperCase(char c) { return char.ToUpperInvariant(c); }
		public static int toUpperCase(int c) { return c >= 0 && c <= 0xFFFF ? char.ToUpperInvariant((char)c) : c; }
		public static int digit(char c, int radix)
		{
			if (radix < MIN_RADIX || radix > MAX_RADIX) return -1;
			int d;
			if (c >= '0' && c <= '9') d = c - '0';
			else if (c >= 'a' && c <= 'z') d = c - 'a' + 10;
			else if (c >= 'A' && c <= 'Z') d = c - 'A' + 10;
			else if (char.IsDigit(c)) d = (int)char.GetNumericValue(c);
			else return -1;
			return d < radix ? d : -1;
		}
		public static int digit(int c, int radix) { return c >= 0 && c <= 0xFFFF ? digit((char)c, radix) : -1; }
		public static char forDigit(int d, int radix)
		{
			if (d >= radix || d < 0 || radix < MIN_RADIX || radix > MAX_RADIX) return '\0';
			return (char)(d < 10 ? '0' + d : 'a' + d - 10);
		}
		public static int getNumericValue(char c) { int d = digit(c, 36); return d; }
		public static char[] toChars(int cp) { return char.ConvertFromUtf32(cp).ToCharArray(); }
		public static int charCount(int cp) { return cp >= 0x10000 ? 2 : 1; }
		public static bool isSupplementaryCodePoint(int cp) { return cp >= 0x10000 && cp <= 0x10FFFF; }
	}

	/// <summary>java.lang.Math over System.Math with Java's rounding and int rules.</summary>
	public static class Math
	{
		public const double PI = global::System.Math.PI;
		public const double E = global::System.Math.E;
		private static readonly global::System.Random rnd = new global::System.Random();
		public static int abs(int a) { return a < 0 ? -a : a; }
		public static long abs(long a) { return a < 0 ? -a : a; }
		public static float abs(float a) { return global::System.Math.Abs(a); }
		public static double abs(double a) { return global::System.Math.Abs(a); }
		public static int max(int a, int b) { return a >= b ? a : b; }
		public static long max(long a, long b) { return a >= b ? a : b; }
		public static float max(float a, float b) { return global::System.Math.Max(a, b); }
		public static double max(double a, double b) { return global::System.Math.Max(a, b); }
		public static int min(int a, int b) { return a <= b ? a : b; }
		public static long min(long a, long b) { return a <= b ? a : b; }
		public static float min(float a, float b) { return global::System.Math.Min(a, b); }
		public static double min(double a, double b) { return global::System.Math.Min(a, b); }
		public static double pow(double a, double b) { return global::System.Math.Pow(a, b); }
		public static double sqrt(double a) { return global::System.Math.Sqrt(a); }
		public static double cbrt(double a) { return global::System.Math.Pow(a, 1.0 / 3.0); }
		public static double log(double a) { return global::System.Math.Log(a); }
		public static double log10(double a) { return global::System.Math.Log10(a); }
		public static double exp(double a) { return global::System.Math.Exp(a); }
		public static double ceil(double a) { return global::System.Math.Ceiling(a); }
		public static double floor(double a) { return global::System.Math.Floor(a); }
		public static double rint(double a) { return global::System.Math.Round(a, global::System.MidpointRounding.ToEven); }
		public static long round(double a) { return double.IsNaN(a) ? 0 : Boxing.d2l(global::System.Math.Floor(a + 0.5)); }
		public static int round(float a) { return float.IsNaN(a) ? 0 : Boxing.d2i(global::System.Math.Floor(a + 0.5f)); }
		public static double random() { lock (rnd) return rnd.NextDouble(); }
		public static double signum(double d) { return d > 0 ? 1.0 : d < 0 ? -1.0 : d; }
		public static double sin(double a) { return global::System.Math.Sin(a); }
		public static double cos(double a) { return global::System.Math.Cos(a); }
		public static double tan(double a) { return global::System.Math.Tan(a); }
		public static double atan(double a) { return global::System.Math.Atan(a); }
		public static int floorDiv(int x, int y) { int r = x / y; if ((x % y != 0) && ((x ^ y) < 0)) r--; return r; }
		public static int floorMod(int x, int y) { return x - floorDiv(x, y) * y; }
		public static int addExact(int x, int y) { try { return checked(x + y); } catch (global::System.OverflowException) { throw new ArithmeticException("integer overflow"); } }
		public static long addExact(long x, long y) { try { return checked(x + y); } catch (global::System.OverflowException) { throw new ArithmeticException("long overflow"); } }
		public static int multiplyExact(int x, int y) { try { return checked(x * y); } catch (global::System.OverflowException) { throw new ArithmeticException("integer overflow"); } }
		public static int toIntExact(long v) { if (v < int.MinValue || v > int.MaxValue) throw new ArithmeticException("integer overflow"); return (int)v; }
	}

	/// <summary>Shared number parsing/formatting with Java rules, and Java boxing for reflection.</summary>
	internal static class Boxing
	{
		internal static long parse(string s, int radix, long min, long max)
		{
			if (s == null) throw new NumberFormatException("null");
			if (radix < 2 || radix > 36) throw new NumberFormatException("radix " + radix + " out of range");
			int len = s.Length, i = 0;
			if (len == 0) throw NumberFormatException.forInputString(s);
			bool neg = false;
			if (s[0] == '-' || s[0] == '+') { neg = s[0] == '-'; i = 1; if (len == 1) throw NumberFormatException.forInputString(s); }
			global::System.Numerics.BigInteger acc = 0;
			for (; i < len; i++)
			{
				int d = Character.digit(s[i], radix);
				if (d < 0) throw NumberFormatException.forInputString(s);
				acc = acc * radix + d;
				if (acc > (global::System.Numerics.BigInteger)max + 1) throw NumberFormatException.forInputString(s);
			}
			if (neg) acc = -acc;
			if (acc < min || acc > max) throw NumberFormatException.forInputString(s);
			return (long)acc;
		}

		internal static long decode(string s, long min, long max)
		{
			if (s == null) throw new NullPointerException();
			int i = 0; bool neg = false;
			if (s.Length == 0) throw new NumberFormatException("Zero length string");
			if (s[0] == '-' || s[0] == '+') { neg = s[0] == '-'; i = 1; }
			int radix = 10;
			if (string.CompareOrdinal(s, i, "0x", 0, 2) == 0 || string.CompareOrdinal(s, i, "0X", 0, 2) == 0) { radix = 16; i += 2; }
			else if (string.CompareOrdinal(s, i, "#", 0, 1) == 0) { radix = 16; i++; }
			else if (string.CompareOrdinal(s, i, "0", 0, 1) == 0 && s.Length > i + 1) { radix = 8; i++; }
			return parse((neg ? "-" : "") + s.Substring(i), radix, min, max);
		}

		internal static string toString(long v, int radix)
		{
			if (radix < 2 || radix > 36) radix = 10;
			if (v == 0) return "0";
			bool neg = v < 0;
			var sb = new global::System.Text.StringBuilder();
			global::System.Numerics.BigInteger b = v;
			if (neg) b = -b;
			while (b > 0) { sb.Insert(0, Character.forDigit((int)(b % radix), radix)); b /= radix; }
			if (neg) sb.Insert(0, '-');
			return sb.ToString();
		}

		internal static string toUnsignedString(long v, int shift, int bits)
		{
			ulong u = (ulong)v;
			if (bits < 64) u &= (1UL << bits) - 1;
			if (u == 0) return "0";
			var sb = new global::System.Text.StringBuilder();
			ulong mask = (1UL << shift) - 1;
			while (u != 0) { sb.Insert(0, Character.forDigit((int)(u & mask), 1 << shift)); u >>= shift; }
			return sb.ToString();
		}

		internal static double parseFloating(string s)
		{
			if (s == null) throw new NullPointerException();
			string t = s.Trim();
			if (t.EndsWith("d") || t.EndsWith("D") || t.EndsWith("f") || t.EndsWith("F")) t = t.Substring(0, t.Length - 1);
			if (t == "NaN") return double.NaN;
			if (t == "Infinity" || t == "+Infinity") return double.PositiveInfinity;
			if (t == "-Infinity") return double.NegativeInfinity;
			double d;
			if (t.Length == 0 || !double.TryParse(t, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out d))
				throw NumberFormatException.forInputString(s);
			return d;
		}

		/// <summary>Java's Double.toString / Float.toString layout.</summary>
		internal static string floating(double d, bool single)
		{
			if (double.IsNaN(d)) return "NaN";
			if (double.IsPositiveInfinity(d)) return "Infinity";
			if (double.IsNegativeInfinity(d)) return "-Infinity";
			if (d == 0) return (1 / d < 0) ? "-0.0" : "0.0";
			var ci = global::System.Globalization.CultureInfo.InvariantCulture;
			string r = single ? ((float)d).ToString("R", ci) : d.ToString("R", ci);
			double a = global::System.Math.Abs(d);
			// split r into sign, digits and exponent
			bool neg = r.StartsWith("-");
			if (neg) r = r.Substring(1);
			int exp = 0;
			int e = r.IndexOfAny(new[] { 'E', 'e' });
			if (e >= 0) { exp = int.Parse(r.Substring(e + 1), ci); r = r.Substring(0, e); }
			int dot = r.IndexOf('.');
			string digits = dot >= 0 ? r.Remove(dot, 1) : r;
			int pointPos = (dot >= 0 ? dot : r.Length) + exp;
			int lead = 0;
			while (lead < digits.Length - 1 && digits[lead] == '0') { lead++; pointPos--; }
			digits = digits.Substring(lead).TrimEnd('0');
			if (digits.Length == 0) digits = "0";
			string res;
			if (a >= 1e-3 && a < 1e7)
			{
				if (pointPos <= 0) res = "0." + new string('0', -pointPos) + digits;
				else if (pointPos >= digits.Length) res = digits + new string('0', pointPos - digits.Length) + ".0";
				else res = digits.Substring(0, pointPos) + "." + digits.Substring(pointPos);
			}
			else
			{
				string frac = digits.Length > 1 ? digits.Substring(1) : "0";
				res = digits[0] + "." + frac + "E" + (pointPos - 1).ToString(ci);
			}
			return neg ? "-" + res : res;
		}

		internal static int d2i(double d)
		{
			if (double.IsNaN(d)) return 0;
			if (d >= int.MaxValue) return int.MaxValue;
			if (d <= int.MinValue) return int.MinValue;
			return (int)d;
		}

		internal static long d2l(double d)
		{
			if (double.IsNaN(d)) return 0;
			if (d >= long.MaxValue) return long.MaxValue;
			if (d <= long.MinValue) return long.MinValue;
			return (long)d;
		}

		/// <summary>.NET value to Java box (for reflection results).</summary>
		internal static object box(object o)
		{
			switch (o)
			{
				case bool b: return Boolean.valueOf(b);
				case int i: return Integer.valueOf(i);
				case long l: return Long.valueOf(l);
				case short s: return Short.valueOf(s);
				case byte by: return Byte.valueOf(by);
				case sbyte sb: return Byte.valueOf((byte)sb);
				case char c: return Character.valueOf(c);
				case double d: return Double.valueOf(d);
				case float f: return Float.valueOf(f);
				default: return o;
			}
		}

		/// <summary>Java box to the .NET value a parameter of type t expects.</summary>
		internal static object unbox(object o, global::System.Type t)
		{
			if (o == null || !t.IsPrimitive) return o;
			switch (o)
			{
				case Boolean b: return b.booleanValue();
				case Character c: return c.charValue();
				case Number n:
					if (t == typeof(int)) return n.intValue();
					if (t == typeof(long)) return n.longValue();
					if (t == typeof(short)) return n.shortValue();
					if (t == typeof(byte)) return n.byteValue();
					if (t == typeof(double)) return n.doubleValue();
					if (t == typeof(float)) return n.floatValue();
					break;
			}
			return o;
		}
	}
}

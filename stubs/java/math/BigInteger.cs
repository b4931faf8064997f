// Stand-in for java.math.BigInteger, over Org.BouncyCastle.Math.BigInteger (same API and byte order).
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using BCI = Org.BouncyCastle.Math.BigInteger;

namespace java.math
{
	[global::System.Serializable]
	public class BigInteger : Number, Comparable
	{
		public static readonly BigInteger ZERO = new BigInteger(BCI.Zero);
		public static readonly BigInteger ONE = new BigInteger(BCI.One);
		public static readonly BigInteger TWO = new BigInteger(BCI.Two);
		public static readonly BigInteger TEN = new BigInteger(BCI.Ten);

		private readonly BCI v;

		/// <summary>Wraps a BouncyCastle value.</summary>
		public BigInteger(BCI value) { v = value ?? throw new NullPointerException(); }
		public BigInteger(string val) : this(val, 10) { }
		public BigInteger(string val, int radix) { v = parse(val, radix); }
		public BigInteger(byte[] val) { if (val.Length == 0) throw new NumberFormatException("Zero length BigInteger"); v = new BCI(val); }
		public BigInteger(byte[] val, int off, int len) { if (len == 0) throw new NumberFormatException("Zero length BigInteger"); v = new BCI(val, off, len); }
		public BigInteger(int signum, byte[] magnitude) { v = mag(signum, magnitude, 0, magnitude.Length); }
		public BigInteger(int signum, byte[] magnitude, int off, int len) { v = mag(signum, magnitude, off, len); }
		public BigInteger(int numBits, java.util.Random rnd) { if (numBits < 0) throw new IllegalArgumentException("numBits must be non-negative"); v = new BCI(numBits, rnd.asSystemRandom()); }
		public BigInteger(int bitLength, int certainty, java.util.Random rnd)
		{
			if (bitLength < 2) throw new ArithmeticException("bitLength < 2");
			v = new BCI(bitLength, certainty, rnd.asSystemRandom());
		}
		[HideFromJava] protected BigInteger(SerializationInfo info, StreamingContext context) : base(info, context) { }

		private static BCI parse(string s, int radix)
		{
			if (s == null) throw new NullPointerException();
			if (radix < 2 || radix > 36) throw new NumberFormatException("Radix out of range");
			if (s.Length == 0 || s == "-" || s == "+") throw new NumberFormatException("Zero length BigInteger");
			bool neg = false;
			int i = 0;
			if (s[0] == '-' || s[0] == '+') { neg = s[0] == '-'; i = 1; }
			BCI acc = BCI.Zero, r = BCI.ValueOf(radix);
			for (; i < s.Length; i++)
			{
				int d = Character.digit(s[i], radix);
				if (d < 0) throw new NumberFormatException("For input string: \"" + s + "\"" + (radix != 10 ? " under radix " + radix : ""));
				acc = acc.Multiply(r).Add(BCI.ValueOf(d));
			}
			return neg ? acc.Negate() : acc;
		}

		private static BCI mag(int signum, byte[] m, int off, int len)
		{
			if (signum < -1 || signum > 1) throw new NumberFormatException("Invalid signum value");
			BCI r = new BCI(1, m, off, len);
			if (signum == 0)
			{
				if (r.SignValue != 0) throw new NumberFormatException("signum-magnitude mismatch");
				return BCI.Zero;
			}
			return signum < 0 ? r.Negate() : r;
		}

		private static BigInteger W(BCI b) { return new BigInteger(b); }

		/// <summary>The BouncyCastle value.</summary>
		public BCI bc() { return v; }
		public static implicit operator BCI(BigInteger b) { return b?.v; }

		public static BigInteger valueOf(long val) { return W(BCI.ValueOf(val)); }
		public static BigInteger probablePrime(int bitLength, java.util.Random rnd) { return new BigInteger(bitLength, 100, rnd); }

		public BigInteger add(BigInteger o) { return W(v.Add(o.v)); }
		public BigInteger subtract(BigInteger o) { return W(v.Subtract(o.v)); }
		public BigInteger multiply(BigInteger o) { return W(v.Multiply(o.v)); }
		public BigInteger divide(BigInteger o) { if (o.v.SignValue == 0) throw new ArithmeticException("BigInteger divide by zero"); return W(v.Divide(o.v)); }
		public BigInteger remainder(BigInteger o) { if (o.v.SignValue == 0) throw new ArithmeticException("BigInteger divide by zero"); return W(v.Remainder(o.v)); }
		public BigInteger[] divideAndRemainder(BigInteger o)
		{
			if (o.v.SignValue == 0) throw new ArithmeticException("BigInteger divide by zero");
			var r = v.DivideAndRemainder(o.v);
			return new[] { W(r[0]), W(r[1]) };
		}
		public BigInteger mod(BigInteger m) { if (m.v.SignValue <= 0) throw new ArithmeticException("BigInteger: modulus not positive"); return W(v.Mod(m.v)); }
		public BigInteger modInverse(BigInteger m)
		{
			if (m.v.SignValue <= 0) throw new ArithmeticException("BigInteger: modulus not positive");
			try { return W(v.ModInverse(m.v)); }
			catch (global::System.ArithmeticException) { throw new ArithmeticException("BigInteger not invertible."); }
		}
		public BigInteger modPow(BigInteger e, BigInteger m)
		{
			if (m.v.SignValue <= 0) throw new ArithmeticException("BigInteger: modulus not positive");
			try { return W(v.ModPow(e.v, m.v)); }
			catch (global::System.ArithmeticException) { throw new ArithmeticException("BigInteger not invertible."); }
		}
		public BigInteger pow(int e) { if (e < 0) throw new ArithmeticException("Negative exponent"); return W(v.Pow(e)); }
		public BigInteger gcd(BigInteger o) { return W(v.Gcd(o.v)); }
		public BigInteger abs() { return W(v.Abs()); }
		public BigInteger negate() { return W(v.Negate()); }
		public int signum() { return v.SignValue; }
		public BigInteger shiftLeft(int n) { return W(n >= 0 ? v.ShiftLeft(n) : v.ShiftRight(-n)); }
		public BigInteger shiftRight(int n) { return W(n >= 0 ? v.ShiftRight(n) : v.ShiftLeft(-n)); }
		public bool testBit(int n) { if (n < 0) throw new ArithmeticException("Negative bit address"); return v.TestBit(n); }
		public BigInteger setBit(int n) { if (n < 0) throw new ArithmeticException("Negative bit address"); return W(v.SetBit(n)); }
		public BigInteger clearBit(int n) { if (n < 0) throw new ArithmeticException("Negative bit address"); return W(v.ClearBit(n)); }
		public BigInteger flipBit(int n) { if (n < 0) throw new ArithmeticException("Negative bit address"); return W(v.FlipBit(n)); }
		public int getLowestSetBit() { return v.GetLowestSetBit(); }
		public int bitLength() { return v.BitLength; }
		public int bitCount() { return v.BitCount; }
		public BigInteger and(BigInteger o) { return W(v.And(o.v)); }
		public BigInteger or(BigInteger o) { return W(v.Or(o.v)); }
		public BigInteger xor(BigInteger o) { return W(v.Xor(o.v)); }
		public BigInteger not() { return W(v.Not()); }
		public BigInteger andNot(BigInteger o) { return W(v.AndNot(o.v)); }
		public BigInteger min(BigInteger o) { return compareTo(o) <= 0 ? this : o; }
		public BigInteger max(BigInteger o) { return compareTo(o) >= 0 ? this : o; }
		public bool isProbablePrime(int certainty) { return certainty <= 0 || v.IsProbablePrime(certainty); }
		public BigInteger nextProbablePrime() { if (v.SignValue < 0) throw new ArithmeticException("start < 0: " + this); return W(v.NextProbablePrime()); }
		public BigInteger sqrt() { if (v.SignValue < 0) throw new ArithmeticException("Negative BigInteger"); return W(isqrt(v)); }
		private static BCI isqrt(BCI n)
		{
			if (n.SignValue == 0) return BCI.Zero;
			BCI x = BCI.One.ShiftLeft((n.BitLength + 1) / 2);
			for (; ; )
			{
				BCI y = x.Add(n.Divide(x)).ShiftRight(1);
				if (y.CompareTo(x) >= 0) return x;
				x = y;
			}
		}

		public int compareTo(BigInteger o) { return v.CompareTo(o.v); }
		public int compareTo(object o) { return v.CompareTo(((BigInteger)o).v); }
		public override bool equals(object o) { return o is BigInteger b && b.v.Equals(v); }
		public override int hashCode() { return v.GetHashCode(); }
		public byte[] toByteArray() { return v.ToByteArray(); }
		public override string toString() { return v.ToString(); }
		public string toString(int radix)
		{
			if (radix < 2 || radix > 36) radix = 10;
			if (radix == 2 || radix == 8 || radix == 10 || radix == 16) return v.ToString(radix);
			if (v.SignValue == 0) return "0";
			var sb = new global::System.Text.StringBuilder();
			BCI a = v.Abs(), r = BCI.ValueOf(radix);
			while (a.SignValue > 0) { var qr = a.DivideAndRemainder(r); sb.Insert(0, Character.forDigit(qr[1].IntValue, radix)); a = qr[0]; }
			if (v.SignValue < 0) sb.Insert(0, '-');
			return sb.ToString();
		}
		public override int intValue() { return v.IntValue; }
		public override long longValue() { return v.LongValue; }
		public int intValueExact() { if (v.BitLength > 31) throw new ArithmeticException("BigInteger out of int range"); return v.IntValue; }
		public long longValueExact() { if (v.BitLength > 63) throw new ArithmeticException("BigInteger out of long range"); return v.LongValue; }
		public override float floatValue() { return (float)doubleValue(); }
		public override double doubleValue() { return double.Parse(v.ToString(), global::System.Globalization.CultureInfo.InvariantCulture); }
	}
}

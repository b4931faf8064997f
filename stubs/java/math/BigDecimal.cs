// Stand-in for java.math.BigDecimal (unscaled BigInteger + scale) and RoundingMode/MathContext, over Org.BouncyCastle.Math.BigInteger.
using java.lang;
using BCI = Org.BouncyCastle.Math.BigInteger;

namespace java.math
{
	public sealed class RoundingMode : java.lang.Enum
	{
		public static readonly RoundingMode UP = new RoundingMode("UP", 0, 0);
		public static readonly RoundingMode DOWN = new RoundingMode("DOWN", 1, 1);
		public static readonly RoundingMode CEILING = new RoundingMode("CEILING", 2, 2);
		public static readonly RoundingMode FLOOR = new RoundingMode("FLOOR", 3, 3);
		public static readonly RoundingMode HALF_UP = new RoundingMode("HALF_UP", 4, 4);
		public static readonly RoundingMode HALF_DOWN = new RoundingMode("HALF_DOWN", 5, 5);
		public static readonly RoundingMode HALF_EVEN = new RoundingMode("HALF_EVEN", 6, 6);
		public static readonly RoundingMode UNNECESSARY = new RoundingMode("UNNECESSARY", 7, 7);
		internal readonly int mode;
		private RoundingMode(string name, int ordinal, int mode) : base(name, ordinal) { this.mode = mode; }
		public static RoundingMode[] values() { return new[] { UP, DOWN, CEILING, FLOOR, HALF_UP, HALF_DOWN, HALF_EVEN, UNNECESSARY }; }
		public static RoundingMode valueOf(int rm) { return values()[rm]; }
	}

	[global::System.Serializable]
	public class BigDecimal : Number, Comparable
	{
		public const int ROUND_UP = 0, ROUND_DOWN = 1, ROUND_CEILING = 2, ROUND_FLOOR = 3, ROUND_HALF_UP = 4, ROUND_HALF_DOWN = 5, ROUND_HALF_EVEN = 6, ROUND_UNNECESSARY = 7;
		public static readonly BigDecimal ZERO = new BigDecimal(BigInteger.ZERO, 0);
		public static readonly BigDecimal ONE = new BigDecimal(BigInteger.ONE, 0);
		public static readonly BigDecimal TEN = new BigDecimal(BigInteger.TEN, 0);

		private readonly BigInteger intVal;
		private readonly int _scale;

		public BigDecimal(BigInteger unscaledVal, int scale) { intVal = unscaledVal; _scale = scale; }
		public BigDecimal(BigInteger val) : this(val, 0) { }
		public BigDecimal(int val) : this(BigInteger.valueOf(val), 0) { }
		public BigDecimal(long val) : this(BigInteger.valueOf(val), 0) { }
		public BigDecimal(double val)
		{
			if (double.IsNaN(val) || double.IsInfinity(val)) throw new NumberFormatException("Infinite or NaN");
			// exact binary value, as Java's BigDecimal(double) does
			long bits = global::System.BitConverter.DoubleToInt64Bits(val);
			int sign = bits < 0 ? -1 : 1;
			int exponent = (int)((bits >> 52) & 0x7ffL);
			long significand = exponent == 0 ? (bits & ((1L << 52) - 1)) << 1 : (bits & ((1L << 52) - 1)) | (1L << 52);
			exponent -= 1075;
			if (significand == 0) { intVal = BigInteger.ZERO; _scale = 0; return; }
			while ((significand & 1) == 0) { significand >>= 1; exponent++; }
			BCI v = BCI.ValueOf(sign * significand);
			if (exponent >= 0) { intVal = new BigInteger(v.ShiftLeft(exponent)); _scale = 0; }
			else { intVal = new BigInteger(v.Multiply(BCI.ValueOf(5).Pow(-exponent))); _scale = -exponent; }
		}
		public BigDecimal(string val)
		{
			if (val == null) throw new NullPointerException();
			string s = val.Trim() == val ? val : throw new NumberFormatException("Character array is missing \"exponent\" mark 'e' or 'E'.");
			int exp = 0;
			int e = s.IndexOfAny(new[] { 'e', 'E' });
			if (e >= 0)
			{
				if (!int.TryParse(s.Substring(e + 1), global::System.Globalization.NumberStyles.AllowLeadingSign, global::System.Globalization.CultureInfo.InvariantCulture, out exp)) throw new NumberFormatException();
				s = s.Substring(0, e);
			}
			int dot = s.IndexOf('.');
			string digits = dot >= 0 ? s.Remove(dot, 1) : s;
			int sc = dot >= 0 ? s.Length - dot - 1 : 0;
			if (digits.Length == 0 || digits == "-" || digits == "+") throw new NumberFormatException();
			try { intVal = new BigInteger(digits); }
			catch (NumberFormatException) { throw new NumberFormatException(); }
			_scale = sc - exp;
		}

		public static BigDecimal valueOf(long val) { return new BigDecimal(val); }
		public static BigDecimal valueOf(long unscaled, int scale) { return new BigDecimal(BigInteger.valueOf(unscaled), scale); }
		public static BigDecimal valueOf(double val) { return new BigDecimal(Double.toString(val)); }

		public int scale() { return _scale; }
		public int precision() { string s = intVal.abs().toString(); return s.Length; }
		public BigInteger unscaledValue() { return intVal; }
		public int signum() { return intVal.signum(); }

		private static BCI pow10(int n) { return BCI.Ten.Pow(n); }

		public BigDecimal setScale(int newScale) { return setScale(newScale, ROUND_UNNECESSARY); }
		public BigDecimal setScale(int newScale, RoundingMode rm) { return setScale(newScale, rm.mode); }
		public BigDecimal setScale(int newScale, int roundingMode)
		{
			if (newScale == _scale) return this;
			if (newScale > _scale) return new BigDecimal(new BigInteger(intVal.bc().Multiply(pow10(newScale - _scale))), newScale);
			return new BigDecimal(new BigInteger(divideRound(intVal.bc(), pow10(_scale - newScale), roundingMode)), newScale);
		}

		private static BCI divideRound(BCI n, BCI d, int mode)
		{
			var qr = n.DivideAndRemainder(d);
			BCI q = qr[0], r = qr[1];
			if (r.SignValue == 0) return q;
			int sign = n.SignValue * d.SignValue;
			int cmpHalf = r.Abs().ShiftLeft(1).CompareTo(d.Abs());
			bool up;
			switch (mode)
			{
				case ROUND_UP: up = true; break;
				case ROUND_DOWN: up = false; break;
				case ROUND_CEILING: up = sign > 0; break;
				case ROUND_FLOOR: up = sign < 0; break;
				case ROUND_HALF_UP: up = cmpHalf >= 0; break;
				case ROUND_HALF_DOWN: up = cmpHalf > 0; break;
				case ROUND_HALF_EVEN: up = cmpHalf > 0 || (cmpHalf == 0 && q.TestBit(0)); break;
				case ROUND_UNNECESSARY: throw new ArithmeticException("Rounding necessary");
				default: throw new IllegalArgumentException("Invalid rounding mode");
			}
			return up ? q.Add(BCI.ValueOf(sign)) : q;
		}

		private static BCI align(BigDecimal a, int scale) { return a._scale == scale ? a.intVal.bc() : a.intVal.bc().Multiply(pow10(scale - a._scale)); }

		public BigDecimal add(BigDecimal o) { int s = global::System.Math.Max(_scale, o._scale); return new BigDecimal(new BigInteger(align(this, s).Add(align(o, s))), s); }
		public BigDecimal subtract(BigDecimal o) { int s = global::System.Math.Max(_scale, o._scale); return new BigDecimal(new BigInteger(align(this, s).Subtract(align(o, s))), s); }
		public BigDecimal multiply(BigDecimal o) { return new BigDecimal(intVal.multiply(o.intVal), _scale + o._scale); }
		public BigDecimal divide(BigDecimal o, int scale, int roundingMode)
		{
			if (o.signum() == 0) throw new ArithmeticException("Division by zero");
			// this / o at the given scale: (a * 10^(scale - s1 + s2)) / b
			int shift = scale - _scale + o._scale;
			BCI n = intVal.bc(), d = o.intVal.bc();
			if (shift >= 0) n = n.Multiply(pow10(shift)); else d = d.Multiply(pow10(-shift));
			return new BigDecimal(new BigInteger(divideRound(n, d, roundingMode)), scale);
		}
		public BigDecimal divide(BigDecimal o, int roundingMode) { return divide(o, _scale, roundingMode); }
		public BigDecimal divide(BigDecimal o, RoundingMode rm) { return divide(o, _scale, rm.mode); }
		public BigDecimal divide(BigDecimal o, int scale, RoundingMode rm) { return divide(o, scale, rm.mode); }
		public BigDecimal negate() { return new BigDecimal(intVal.negate(), _scale); }
		public BigDecimal abs() { return signum() < 0 ? negate() : this; }
		public BigDecimal movePointLeft(int n) { return new BigDecimal(intVal, _scale + n); }
		public BigDecimal movePointRight(int n) { return new BigDecimal(intVal, _scale - n); }
		public BigDecimal stripTrailingZeros()
		{
			BCI v = intVal.bc(); int s = _scale;
			if (v.SignValue == 0) return new BigDecimal(BigInteger.ZERO, 0);
			while (true) { var qr = v.DivideAndRemainder(BCI.Ten); if (qr[1].SignValue != 0) break; v = qr[0]; s--; }
			return new BigDecimal(new BigInteger(v), s);
		}
		public BigInteger toBigInteger() { return _scale <= 0 ? new BigInteger(intVal.bc().Multiply(pow10(-_scale))) : new BigInteger(intVal.bc().Divide(pow10(_scale))); }

		public int compareTo(object o) { var b = (BigDecimal)o; int s = global::System.Math.Max(_scale, b._scale); return align(this, s).CompareTo(align(b, s)); }
		public override bool equals(object o) { return o is BigDecimal b && b._scale == _scale && b.intVal.equals(intVal); }
		public override int hashCode() { return 31 * intVal.hashCode() + _scale; }

		public override string toString()
		{
			string digits = intVal.abs().toString();
			string sign = intVal.signum() < 0 ? "-" : "";
			if (_scale == 0) return sign + digits;
			long adjusted = -(long)_scale + (digits.Length - 1);
			if (_scale > 0 && adjusted >= -6)
			{
				if (digits.Length > _scale) return sign + digits.Substring(0, digits.Length - _scale) + "." + digits.Substring(digits.Length - _scale);
				return sign + "0." + new string('0', _scale - digits.Length) + digits;
			}
			string m = digits.Length > 1 ? digits[0] + "." + digits.Substring(1) : digits;
			return sign + m + "E" + (adjusted >= 0 ? "+" : "") + adjusted;
		}
		public string toPlainString()
		{
			if (_scale <= 0) return intVal.toString() + new string('0', -_scale);
			string digits = intVal.abs().toString();
			string sign = intVal.signum() < 0 ? "-" : "";
			if (digits.Length > _scale) return sign + digits.Substring(0, digits.Length - _scale) + "." + digits.Substring(digits.Length - _scale);
			return sign + "0." + new string('0', _scale - digits.Length) + digits;
		}

		public override int intValue() { return toBigInteger().intValue(); }
		public override long longValue() { return toBigInteger().longValue(); }
		public override float floatValue() { return (float)doubleValue(); }
		public override double doubleValue() { return double.Parse(toString(), global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture); }
	}
}

// Stand-in for java.util.Formatter's engine behind String.format / printf (Java format specifiers rendered with .NET).
namespace java.lang
{
	internal static class JavaFormatter
	{
		private static readonly global::System.Text.RegularExpressions.Regex spec = new global::System.Text.RegularExpressions.Regex(
			@"%(\d+\$|<)?([-#+ 0,(]*)?(\d+)?(\.\d+)?([tT])?([a-zA-Z%])");

		internal static string format(java.util.Locale l, string fmt, object[] args)
		{
			if (fmt == null) throw new NullPointerException();
			var ci = l == null ? global::System.Globalization.CultureInfo.InvariantCulture : l.culture();
			args = args ?? new object[0];
			var sb = new global::System.Text.StringBuilder();
			int pos = 0, ordinary = 0, last = -1;
			foreach (global::System.Text.RegularExpressions.Match m in spec.Matches(fmt))
			{
				sb.Append(fmt, pos, m.Index - pos);
				pos = m.Index + m.Length;
				string idx = m.Groups[1].Value, flags = m.Groups[2].Value, width = m.Groups[3].Value, prec = m.Groups[4].Value;
				char conv = m.Groups[6].Value[0];
				if (conv == '%') { sb.Append(pad("%", flags, width)); continue; }
				if (conv == 'n') { sb.Append(global::System.Environment.NewLine); continue; }
				int ai;
				if (idx == "<") ai = last;
				else if (idx.Length > 0) ai = int.Parse(idx.Substring(0, idx.Length - 1)) - 1;
				else ai = ordinary++;
				if (ai < 0 || ai >= args.Length) throw new java.util.IllegalFormatException("Format specifier '" + m.Value + "'");
				last = ai;
				object a = args[ai];
				string s;
				bool upper = char.IsUpper(conv);
				switch (char.ToLowerInvariant(conv))
				{
					case 's': s = a is java.util.Formattable ? a.ToString() : String.valueOf(a); if (prec.Length > 0) { int p = int.Parse(prec.Substring(1)); if (s.Length > p) s = s.Substring(0, p); } break;
					case 'b': s = a == null ? "false" : (a is bool bb ? (bb ? "true" : "false") : a is Boolean jb ? jb.toString() : "true"); break;
					case 'c': s = a == null ? "null" : (a is Character ch ? ch.charValue().ToString() : a is char cc ? cc.ToString() : char.ConvertFromUtf32(global::System.Convert.ToInt32(num(a)))); break;
					case 'd': s = integral(a, 10, flags, ci); break;
					case 'x': s = integral(a, 16, flags, ci); break;
					case 'o': s = integral(a, 8, flags, ci); break;
					case 'h': s = a == null ? "null" : Integer.toHexString(Object.instancehelper_hashCode(a)); break;
					case 'f': s = floating(a, "F" + (prec.Length > 0 ? prec.Substring(1) : "6"), flags, ci); break;
					case 'e': s = floating(a, (prec.Length > 0 ? "0." + new string('0', int.Parse(prec.Substring(1))) : "0.000000") + "e+00", flags, ci); break;
					case 'g': s = floating(a, "G" + (prec.Length > 0 ? prec.Substring(1) : "6"), flags, ci); break;
					default: throw new java.util.IllegalFormatException("Conversion = '" + conv + "'");
				}
				if (upper) s = s.ToUpperInvariant();
				sb.Append(pad(s, flags, width));
			}
			sb.Append(fmt, pos, fmt.Length - pos);
			return sb.ToString();
		}

		private static object num(object a)
		{
			switch (a)
			{
				case Byte b: return (sbyte)b.byteValue();
				case Short s: return s.shortValue();
				case Integer i: return i.intValue();
				case Long l: return l.longValue();
				case Double d: return d.doubleValue();
				case Float f: return f.floatValue();
				case Character c: return (int)c.charValue();
				case java.math.BigInteger bi: return bi;
			}
			return a;
		}

		private static string integral(object a, int radix, string flags, global::System.Globalization.CultureInfo ci)
		{
			if (a == null) return "null";
			object n = num(a);
			int bits;
			long v;
			switch (n)
			{
				case sbyte sb: v = sb; bits = 8; break;
				case byte b: v = (sbyte)b; bits = 8; break;
				case short s: v = s; bits = 16; break;
				case int i: v = i; bits = 32; break;
				case long l: v = l; bits = 64; break;
				case java.math.BigInteger big: return big.toString(radix);
				default: throw new java.util.IllegalFormatException("d != " + a.GetType().FullName);
			}
			string r;
			if (radix == 10)
			{
				r = flags.Contains(",") ? v.ToString("N0", ci) : v.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
				if (v >= 0 && flags.Contains("+")) r = "+" + r;
				else if (v >= 0 && flags.Contains(" ")) r = " " + r;
				else if (v < 0 && flags.Contains("(")) r = "(" + r.Substring(1) + ")";
			}
			else
			{
				ulong u = (ulong)v;
				if (bits < 64) u &= (1UL << bits) - 1;
				r = radix == 16 ? u.ToString("x") : global::System.Convert.ToString((long)u, 8);
				if (flags.Contains("#")) r = (radix == 16 ? "0x" : "0") + r;
			}
			return r;
		}

		private static string floating(object a, string netFmt, string flags, global::System.Globalization.CultureInfo ci)
		{
			if (a == null) return "null";
			double d = global::System.Convert.ToDouble(num(a), global::System.Globalization.CultureInfo.InvariantCulture);
			if (double.IsNaN(d)) return "NaN";
			if (double.IsInfinity(d)) return d > 0 ? (flags.Contains("+") ? "+Infinity" : "Infinity") : "-Infinity";
			string r = d.ToString(netFmt, ci);
			if (flags.Contains(",") && netFmt.StartsWith("F")) r = d.ToString("N" + netFmt.Substring(1), ci);
			if (d >= 0 && flags.Contains("+")) r = "+" + r;
			return r;
		}

		private static string pad(string s, string flags, string width)
		{
			if (width.Length == 0) return s;
			int w = int.Parse(width);
			if (s.Length >= w) return s;
			if (flags.Contains("-")) return s.PadRight(w);
			if (flags.Contains("0"))
			{
				int signLen = (s.StartsWith("-") || s.StartsWith("+")) ? 1 : 0;
				if (s.StartsWith("0x")) signLen = 2;
				return s.Substring(0, signLen) + new string('0', w - s.Length) + s.Substring(signLen);
			}
			return s.PadLeft(w);
		}
	}
}

namespace java.util
{
	public interface Formattable
	{
	}
}

// Stand-in for java.text (Format, DateFormat, SimpleDateFormat with Java patterns, MessageFormat, ParsePosition, FieldPosition).
using java.lang;
using java.util;

namespace java.text
{
	public class ParsePosition : java.lang.Object
	{
		private int index, errorIndex = -1;
		public ParsePosition(int index) { this.index = index; }
		public virtual int getIndex() { return index; }
		public virtual void setIndex(int i) { index = i; }
		public virtual int getErrorIndex() { return errorIndex; }
		public virtual void setErrorIndex(int i) { errorIndex = i; }
	}

	public class FieldPosition : java.lang.Object
	{
		private readonly int field;
		public FieldPosition(int field) { this.field = field; }
		public virtual int getField() { return field; }
		public virtual int getBeginIndex() { return 0; }
		public virtual int getEndIndex() { return 0; }
	}

	public abstract class Format : java.lang.Object, java.io.Serializable.__Interface, Cloneable.__Interface
	{
		public string format(object obj) { return format(obj, new java.lang.StringBuffer(), new FieldPosition(0)).toString(); }
		public abstract java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition pos);
		public abstract object parseObject(string source, ParsePosition pos);
		public virtual object parseObject(string source)
		{
			var pos = new ParsePosition(0);
			object r = parseObject(source, pos);
			if (pos.getIndex() == 0) throw new ParseException("Format.parseObject(String) failed", pos.getErrorIndex());
			return r;
		}
		public override object clone() { return MemberwiseClone(); }
	}

	public abstract class DateFormat : Format
	{
		public const int FULL = 0, LONG = 1, MEDIUM = 2, SHORT = 3, DEFAULT = 2;
		protected internal Calendar calendar;

		public override java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			if (obj is Date d) return format(d, toAppendTo, pos);
			if (obj is Number n) return format(new Date(n.longValue()), toAppendTo, pos);
			throw new IllegalArgumentException("Cannot format given Object as a Date");
		}
		public abstract java.lang.StringBuffer format(Date date, java.lang.StringBuffer toAppendTo, FieldPosition pos);
		public string format(Date date) { return format(date, new java.lang.StringBuffer(), new FieldPosition(0)).toString(); }
		public abstract Date parse(string source, ParsePosition pos);
		public virtual Date parse(string source)
		{
			var pos = new ParsePosition(0);
			Date r = parse(source, pos);
			if (pos.getIndex() == 0) throw new ParseException("Unparseable date: \"" + source + "\"", pos.getErrorIndex());
			return r;
		}
		public override object parseObject(string source, ParsePosition pos) { return parse(source, pos); }
		public virtual void setTimeZone(TimeZone zone) { calendar.setTimeZone(zone); }
		public virtual TimeZone getTimeZone() { return calendar.getTimeZone(); }
		public virtual void setLenient(bool lenient) { calendar.setLenient(lenient); }
		public virtual bool isLenient() { return calendar.isLenient(); }
		public virtual Calendar getCalendar() { return calendar; }
		public virtual void setCalendar(Calendar c) { calendar = c; }

		public static DateFormat getDateInstance() { return new SimpleDateFormat("MMM d, yyyy"); }
		public static DateFormat getDateInstance(int style) { return new SimpleDateFormat(style == SHORT ? "M/d/yy" : "MMM d, yyyy"); }
		public static DateFormat getDateTimeInstance() { return new SimpleDateFormat("MMM d, yyyy h:mm:ss a"); }
		public static DateFormat getDateTimeInstance(int d, int t) { return new SimpleDateFormat(d == SHORT ? "M/d/yy h:mm a" : "MMM d, yyyy h:mm:ss a"); }
		public static DateFormat getTimeInstance() { return new SimpleDateFormat("h:mm:ss a"); }
		public static DateFormat getInstance() { return new SimpleDateFormat("M/d/yy h:mm a"); }
	}

	public class DateFormatSymbols : java.lang.Object
	{
		private readonly global::System.Globalization.DateTimeFormatInfo dfi;
		private readonly bool english;
		public DateFormatSymbols() : this(Locale.getDefault()) { }
		public DateFormatSymbols(Locale l) { var c = l.culture(); dfi = c.DateTimeFormat; english = c.TwoLetterISOLanguageName == "en" || c.Name.Length == 0; }
		public virtual string[] getMonths() { var m = (string[])(english ? global::System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat : dfi).MonthNames.Clone(); return m; }
		public virtual string[] getShortMonths() { return (string[])(english ? global::System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat : dfi).AbbreviatedMonthNames.Clone(); }
		public virtual string[] getWeekdays() { var d = (english ? global::System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat : dfi).DayNames; var r = new string[8]; r[0] = ""; for (int i = 0; i < 7; i++) r[i + 1] = d[i]; return r; }
		public virtual string[] getShortWeekdays() { var d = (english ? global::System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat : dfi).AbbreviatedDayNames; var r = new string[8]; r[0] = ""; for (int i = 0; i < 7; i++) r[i + 1] = d[i]; return r; }
		public virtual string[] getAmPmStrings() { return english ? new[] { "AM", "PM" } : new[] { dfi.AMDesignator.Length > 0 ? dfi.AMDesignator : "AM", dfi.PMDesignator.Length > 0 ? dfi.PMDesignator : "PM" }; }
		public virtual string[] getEras() { return new[] { "BC", "AD" }; }
	}

	/// <summary>java.text.SimpleDateFormat: Java pattern letters, formatting and parsing through a Calendar.</summary>
	public class SimpleDateFormat : DateFormat
	{
		private string pattern;
		private readonly DateFormatSymbols symbols;
		private Date defaultCenturyStart;
		private int defaultCenturyStartYear;

		public SimpleDateFormat() : this("M/d/yy h:mm a", Locale.getDefault()) { }
		public SimpleDateFormat(string pattern) : this(pattern, Locale.getDefault()) { }
		public SimpleDateFormat(string pattern, Locale locale)
		{
			if (pattern == null || locale == null) throw new NullPointerException();
			this.pattern = pattern;
			check(pattern);
			symbols = new DateFormatSymbols(locale);
			calendar = Calendar.getInstance(locale);
			var c = Calendar.getInstance();
			c.add(Calendar.YEAR, -80);
			defaultCenturyStart = c.getTime();
			defaultCenturyStartYear = c.get(Calendar.YEAR);
		}
		public SimpleDateFormat(string pattern, DateFormatSymbols symbols) : this(pattern, Locale.getDefault()) { this.symbols = symbols; }

		private static void check(string p)
		{
			bool inQuote = false;
			foreach (char c in p)
			{
				if (c == '\'') { inQuote = !inQuote; continue; }
				if (!inQuote && ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')) && "GyYMLwWDdFEuaHkKhmsSzZX".IndexOf(c) < 0)
					throw new IllegalArgumentException("Illegal pattern character '" + c + "'");
			}
			if (inQuote) throw new IllegalArgumentException("Unterminated quote");
		}

		public virtual string toPattern() { return pattern; }
		public virtual void applyPattern(string p) { check(p); pattern = p; }
		public virtual void set2DigitYearStart(Date d)
		{
			defaultCenturyStart = d;
			var c = Calendar.getInstance(); c.setTime(d); defaultCenturyStartYear = c.get(Calendar.YEAR);
		}
		public virtual Date get2DigitYearStart() { return defaultCenturyStart; }

		private struct Tok { internal char letter; internal int count; internal string lit; }

		private global::System.Collections.Generic.List<Tok> tokens()
		{
			var l = new global::System.Collections.Generic.List<Tok>();
			int i = 0;
			while (i < pattern.Length)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					int j = i + 1;
					var sb = new global::System.Text.StringBuilder();
					if (j < pattern.Length && pattern[j] == '\'') { l.Add(new Tok { lit = "'" }); i += 2; continue; }
					while (j < pattern.Length)
					{
						if (pattern[j] == '\'')
						{
							if (j + 1 < pattern.Length && pattern[j + 1] == '\'') { sb.Append('\''); j += 2; continue; }
							break;
						}
						sb.Append(pattern[j++]);
					}
					l.Add(new Tok { lit = sb.ToString() });
					i = j + 1;
				}
				else if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
				{
					int j = i;
					while (j < pattern.Length && pattern[j] == c) j++;
					l.Add(new Tok { letter = c, count = j - i });
					i = j;
				}
				else { l.Add(new Tok { lit = c.ToString() }); i++; }
			}
			return l;
		}

		private static string num(long v, int minDigits)
		{
			string s = global::System.Math.Abs(v).ToString(global::System.Globalization.CultureInfo.InvariantCulture);
			if (s.Length < minDigits) s = new string('0', minDigits - s.Length) + s;
			return v < 0 ? "-" + s : s;
		}

		public override java.lang.StringBuffer format(Date date, java.lang.StringBuffer sb, FieldPosition pos)
		{
			calendar.setTime(date);
			var tz = calendar.getTimeZone();
			foreach (var t in tokens())
			{
				if (t.lit != null) { sb.append(t.lit); continue; }
				int n = t.count;
				switch (t.letter)
				{
					case 'G': sb.append(symbols.getEras()[calendar.get(Calendar.ERA)]); break;
					case 'y':
					case 'Y':
					{
						int y = calendar.get(Calendar.YEAR);
						sb.append(n == 2 ? num(y % 100, 2) : num(y, n));
						break;
					}
					case 'M':
					case 'L':
					{
						int m = calendar.get(Calendar.MONTH);
						if (n >= 4) sb.append(symbols.getMonths()[m]);
						else if (n == 3) sb.append(symbols.getShortMonths()[m]);
						else sb.append(num(m + 1, n));
						break;
					}
					case 'w': sb.append(num(calendar.get(Calendar.WEEK_OF_YEAR), n)); break;
					case 'W': sb.append(num(calendar.get(Calendar.WEEK_OF_MONTH), n)); break;
					case 'D': sb.append(num(calendar.get(Calendar.DAY_OF_YEAR), n)); break;
					case 'd': sb.append(num(calendar.get(Calendar.DAY_OF_MONTH), n)); break;
					case 'F': sb.append(num(calendar.get(Calendar.DAY_OF_WEEK_IN_MONTH), n)); break;
					case 'E': sb.append(n >= 4 ? symbols.getWeekdays()[calendar.get(Calendar.DAY_OF_WEEK)] : symbols.getShortWeekdays()[calendar.get(Calendar.DAY_OF_WEEK)]); break;
					case 'u': { int d = calendar.get(Calendar.DAY_OF_WEEK) - 1; sb.append(num(d == 0 ? 7 : d, n)); break; }
					case 'a': sb.append(symbols.getAmPmStrings()[calendar.get(Calendar.AM_PM)]); break;
					case 'H': sb.append(num(calendar.get(Calendar.HOUR_OF_DAY), n)); break;
					case 'k': { int h = calendar.get(Calendar.HOUR_OF_DAY); sb.append(num(h == 0 ? 24 : h, n)); break; }
					case 'K': sb.append(num(calendar.get(Calendar.HOUR), n)); break;
					case 'h': { int h = calendar.get(Calendar.HOUR); sb.append(num(h == 0 ? 12 : h, n)); break; }
					case 'm': sb.append(num(calendar.get(Calendar.MINUTE), n)); break;
					case 's': sb.append(num(calendar.get(Calendar.SECOND), n)); break;
					case 'S': sb.append(num(calendar.get(Calendar.MILLISECOND), n)); break;
					case 'z':
					{
						bool dst = calendar.get(Calendar.DST_OFFSET) != 0;
						sb.append(tz.getDisplayName(dst, n >= 4 ? TimeZone.LONG : TimeZone.SHORT));
						break;
					}
					case 'Z':
					case 'X':
					{
						int off = (calendar.get(Calendar.ZONE_OFFSET) + calendar.get(Calendar.DST_OFFSET)) / 60000;
						if (t.letter == 'X' && off == 0) { sb.append("Z"); break; }
						string sign = off < 0 ? "-" : "+";
						off = global::System.Math.Abs(off);
						if (t.letter == 'X' && n == 1) sb.append(sign + num(off / 60, 2));
						else if (t.letter == 'X' && n >= 3) sb.append(sign + num(off / 60, 2) + ":" + num(off % 60, 2));
						else sb.append(sign + num(off / 60, 2) + num(off % 60, 2));
						break;
					}
				}
			}
			return sb;
		}

		public override Date parse(string text, ParsePosition pos)
		{
			int start = pos.getIndex();
			int p = start;
			var cal = (Calendar)calendar.clone();
			cal.clear();
			var toks = tokens();
			bool ambiguousYear = false;
			int? tzOffset = null;
			int pm = -1;
			for (int ti = 0; ti < toks.Count; ti++)
			{
				var t = toks[ti];
				if (t.lit != null)
				{
					if (string.CompareOrdinal(text, p, t.lit, 0, t.lit.Length) != 0 || p + t.lit.Length > text.Length)
					{
						// Java lets whitespace in the pattern match leniently
						if (t.lit.Trim().Length == 0 && isLenient()) { while (p < text.Length && char.IsWhiteSpace(text[p])) p++; continue; }
						pos.setErrorIndex(p); return null;
					}
					p += t.lit.Length;
					continue;
				}
				// numeric fields adjacent to another numeric field take exactly count digits
				bool nextIsNumeric = ti + 1 < toks.Count && toks[ti + 1].lit == null && "yMdHhKkmsSDwWFu".IndexOf(toks[ti + 1].letter) >= 0;
				int n = t.count;
				switch (t.letter)
				{
					case 'M':
					case 'L':
						if (n >= 3)
						{
							int m = matchName(text, ref p, symbols.getMonths(), symbols.getShortMonths());
							if (m < 0) { pos.setErrorIndex(p); return null; }
							cal.set(Calendar.MONTH, m);
						}
						else
						{
							long v;
							if (!number(text, ref p, nextIsNumeric ? n : 0, out v)) { pos.setErrorIndex(p); return null; }
							cal.set(Calendar.MONTH, (int)v - 1);
						}
						break;
					case 'E':
					{
						int d = matchName(text, ref p, symbols.getWeekdays(), symbols.getShortWeekdays());
						if (d < 0) { pos.setErrorIndex(p); return null; }
						cal.set(Calendar.DAY_OF_WEEK, d);
						break;
					}
					case 'a':
					{
						pm = matchName(text, ref p, symbols.getAmPmStrings(), symbols.getAmPmStrings());
						if (pm < 0) { pos.setErrorIndex(p); return null; }
						break;
					}
					case 'G':
					{
						int e = matchName(text, ref p, symbols.getEras(), symbols.getEras());
						if (e < 0) { pos.setErrorIndex(p); return null; }
						cal.set(Calendar.ERA, e);
						break;
					}
					case 'z':
					case 'Z':
					case 'X':
					{
						int off;
						if (!zone(text, ref p, out off)) { pos.setErrorIndex(p); return null; }
						tzOffset = off;
						break;
					}
					default:
					{
						long v;
						int digitsStart = p;
						if (!number(text, ref p, nextIsNumeric ? n : 0, out v)) { pos.setErrorIndex(p); return null; }
						switch (t.letter)
						{
							case 'y':
							case 'Y':
								if (n <= 2 && p - digitsStart == 2 && char.IsDigit(text[digitsStart]) && char.IsDigit(text[digitsStart + 1]))
								{
									int ambiguousTwoDigitYear = (int)v;
									int c = (defaultCenturyStartYear / 100) * 100 + ambiguousTwoDigitYear;
									if (c < defaultCenturyStartYear) c += 100;
									v = c; ambiguousYear = true;
								}
								cal.set(Calendar.YEAR, (int)v);
								break;
							case 'd': cal.set(Calendar.DAY_OF_MONTH, (int)v); break;
							case 'D': cal.set(Calendar.DAY_OF_YEAR, (int)v); break;
							case 'H': cal.set(Calendar.HOUR_OF_DAY, (int)v); break;
							case 'k': cal.set(Calendar.HOUR_OF_DAY, v == 24 ? 0 : (int)v); break;
							case 'K': cal.set(Calendar.HOUR, (int)v); break;
							case 'h': cal.set(Calendar.HOUR, v == 12 ? 0 : (int)v); break;
							case 'm': cal.set(Calendar.MINUTE, (int)v); break;
							case 's': cal.set(Calendar.SECOND, (int)v); break;
							case 'S': cal.set(Calendar.MILLISECOND, (int)v); break;
							case 'w': cal.set(Calendar.WEEK_OF_YEAR, (int)v); break;
							case 'W': cal.set(Calendar.WEEK_OF_MONTH, (int)v); break;
							case 'F': cal.set(Calendar.DAY_OF_WEEK_IN_MONTH, (int)v); break;
							case 'u': cal.set(Calendar.DAY_OF_WEEK, v == 7 ? 1 : (int)v + 1); break;
						}
						break;
					}
				}
			}
			if (pm >= 0) cal.set(Calendar.AM_PM, pm);
			if (tzOffset.HasValue) { cal.set(Calendar.ZONE_OFFSET, tzOffset.Value); cal.set(Calendar.DST_OFFSET, 0); }
			Date result;
			try { result = cal.getTime(); }
			catch (IllegalArgumentException) { pos.setErrorIndex(start); return null; }
			pos.setIndex(p);
			return result;
		}

		private static bool number(string text, ref int p, int fixedWidth, out long v)
		{
			v = 0;
			int i = p;
			bool neg = false;
			if (i < text.Length && text[i] == '-' && fixedWidth == 0) { neg = true; i++; }
			int s = i;
			while (i < text.Length && char.IsDigit(text[i]) && (fixedWidth == 0 || i - s < fixedWidth)) { v = v * 10 + (text[i] - '0'); i++; }
			if (i == s) return false;
			if (neg) v = -v;
			p = i;
			return true;
		}

		private static int matchName(string text, ref int p, string[] longNames, string[] shortNames)
		{
			int best = -1, bestLen = 0;
			foreach (var arr in new[] { longNames, shortNames })
			{
				for (int i = 0; i < arr.Length; i++)
				{
					string n = arr[i];
					if (string.IsNullOrEmpty(n) || n.Length <= bestLen) continue;
					if (p + n.Length <= text.Length && string.Compare(text, p, n, 0, n.Length, global::System.StringComparison.OrdinalIgnoreCase) == 0) { best = i; bestLen = n.Length; }
				}
			}
			if (best >= 0) p += bestLen;
			return best;
		}

		private static bool zone(string text, ref int p, out int off)
		{
			off = 0;
			if (p < text.Length && text[p] == 'Z') { p++; return true; }
			int i = p;
			if (string.CompareOrdinal(text, i, "GMT", 0, 3) == 0 || string.CompareOrdinal(text, i, "UTC", 0, 3) == 0)
			{
				i += 3;
				if (i >= text.Length || (text[i] != '+' && text[i] != '-')) { p = i; return true; }
			}
			if (i < text.Length && (text[i] == '+' || text[i] == '-'))
			{
				int sign = text[i] == '-' ? -1 : 1;
				i++;
				int s = i, h = 0, m = 0;
				while (i < text.Length && char.IsDigit(text[i]) && i - s < 2) h = h * 10 + (text[i++] - '0');
				if (i == s) return false;
				if (i < text.Length && text[i] == ':') i++;
				int ms = i;
				while (i < text.Length && char.IsDigit(text[i]) && i - ms < 2) m = m * 10 + (text[i++] - '0');
				off = sign * (h * 3600000 + m * 60000);
				p = i;
				return true;
			}
			// a zone id or abbreviation
			int e = i;
			while (e < text.Length && (char.IsLetter(text[e]) || text[e] == '/' || text[e] == '_')) e++;
			if (e == i) return false;
			var tz = TimeZone.getTimeZone(text.Substring(i, e - i));
			off = tz.getRawOffset();
			p = e;
			return true;
		}

		public override bool equals(object o) { return o is SimpleDateFormat f && f.pattern == pattern; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(pattern); }
		public override object clone() { var c = (SimpleDateFormat)MemberwiseClone(); c.calendar = (Calendar)calendar.clone(); return c; }
	}

	/// <summary>java.text.MessageFormat: {n}, {n,number}, {n,date}, quotes.</summary>
	public class MessageFormat : Format
	{
		private string pattern;
		private Locale locale;
		public MessageFormat(string pattern) : this(pattern, Locale.getDefault()) { }
		public MessageFormat(string pattern, Locale locale) { this.pattern = pattern; this.locale = locale; }
		public virtual void applyPattern(string p) { pattern = p; }
		public virtual string toPattern() { return pattern; }
		public virtual void setLocale(Locale l) { locale = l; }
		public virtual Locale getLocale() { return locale; }

		public static string format(string pattern, params object[] arguments) { return new MessageFormat(pattern).format(arguments); }

		public string format(object[] arguments) { return format((object)arguments, new java.lang.StringBuffer(), new FieldPosition(0)).toString(); }

		public override java.lang.StringBuffer format(object obj, java.lang.StringBuffer sb, FieldPosition pos)
		{
			object[] args = obj as object[] ?? new[] { obj };
			int i = 0;
			bool quoted = false;
			while (i < pattern.Length)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					if (i + 1 < pattern.Length && pattern[i + 1] == '\'') { sb.append('\''); i += 2; continue; }
					quoted = !quoted; i++; continue;
				}
				if (!quoted && c == '{')
				{
					int depth = 1, j = i + 1;
					while (j < pattern.Length && depth > 0) { if (pattern[j] == '{') depth++; else if (pattern[j] == '}') depth--; j++; }
					if (depth != 0) throw new IllegalArgumentException("Unmatched braces in the pattern.");
					string spec = pattern.Substring(i + 1, j - i - 2);
					string[] parts = spec.Split(new[] { ',' }, 3);
					int idx;
					if (!int.TryParse(parts[0].Trim(), out idx) || idx < 0) throw new IllegalArgumentException("can't parse argument number: " + parts[0]);
					if (idx >= args.Length) sb.append("{" + parts[0].Trim() + "}");
					else sb.append(formatArg(args[idx], parts));
					i = j;
					continue;
				}
				sb.append(c);
				i++;
			}
			return sb;
		}

		private string formatArg(object a, string[] parts)
		{
			if (a == null) return "null";
			string type = parts.Length > 1 ? parts[1].Trim() : "";
			string style = parts.Length > 2 ? parts[2].Trim() : "";
			var ci = locale.culture();
			if (type == "date" || type == "time" || (type.Length == 0 && a is Date))
			{
				Date d = a as Date;
				if (d == null) throw new IllegalArgumentException("Cannot format given Object as a Date");
				string p = style.Length > 0 && style != "short" && style != "medium" && style != "long" && style != "full" ? style : (type == "time" ? "h:mm:ss a" : type == "date" ? "MMM d, yyyy" : "M/d/yy h:mm a");
				return new SimpleDateFormat(p, locale).format(d);
			}
			if (type == "number" || (type.Length == 0 && a is Number))
			{
				double v = a is Number n ? n.doubleValue() : global::System.Convert.ToDouble(a, global::System.Globalization.CultureInfo.InvariantCulture);
				if (style == "integer") return global::System.Math.Round(v, global::System.MidpointRounding.ToEven).ToString("#,##0", ci);
				if (style == "percent") return (v * 100).ToString("#,##0", ci) + "%";
				if (a is Integer || a is Long || a is Short || a is Byte) return ((Number)a).longValue().ToString("#,##0", ci);
				return v.ToString("#,##0.###", ci);
			}
			return java.lang.String.valueOf(a);
		}

		public override object parseObject(string source, ParsePosition pos) { throw new UnsupportedOperationException(); }
	}
}

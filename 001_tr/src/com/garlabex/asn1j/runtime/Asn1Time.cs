using System;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
    [Serializable()]
public  abstract class Asn1Time : global::com.garlabex.asn1j.runtime.Asn18BitCharString, global::java.lang.Comparable, global::System.IComparable
{
/// <summary>
/// The broken-down time parts below are marked NonSerialized and are carried by
/// writeObject/readObject in a fixed order instead. After init or clear, year, month, day and hour
/// hold -1 to mean "not set", and minute, second and the offsets hold 0.
/// </summary>
[System.NonSerialized()]
		protected internal int year;
		[System.NonSerialized()]
		protected internal int month;
		[System.NonSerialized()]
		protected internal int day;
		[System.NonSerialized()]
		protected internal int hour;
		[System.NonSerialized()]
		protected internal int minute;
		[System.NonSerialized()]
		protected internal int second;
		/// <summary>
		/// Fractional-second digits are kept as text exactly as parsed, so precision and leading
		/// zeros survive (".050" stays "050"). The value is "" when there is no fraction.
		/// </summary>
		[System.NonSerialized()]
		protected internal string secFraction;
		/// <summary>
		/// diffHour and diffMin are the offset from UTC and normally carry the same sign. For
		/// example, "-05:30" is stored as -5 and -30, and getDiff turns that into -330.
		/// </summary>
		[System.NonSerialized()]
		protected internal int diffHour;
		[System.NonSerialized()]
		protected internal int diffMin;
		/// <summary>
		/// When utcFlag is true, the time is in the 'Z' form and getTime ignores the offsets.
		/// </summary>
		[System.NonSerialized()]
		protected internal bool utcFlag;
		/// <summary>
		/// Tells whether the fields reflect value. The getters parse lazily while it is false, and
		/// the decoders reset it after loading a new string.
		/// </summary>
		[System.NonSerialized()]
		protected internal bool parsed;
		/// <summary>
		/// While this is set, init and clear start utcFlag as true and setUTC does nothing. The
		/// encode overloads switch it to match the target buffer.
		/// </summary>
		[System.NonSerialized()]
		protected internal bool derRules;
		/// <summary>
		/// Month constants are 1-based. They match the month field and the DaysInMonth index,
		/// unlike the 0-based month of java.util.Calendar.
		/// </summary>
		public const int January = 1;
		public const int Jan = 1;
		public const int February = 2;
		public const int Feb = 2;
		public const int March = 3;
		public const int Mar = 3;
		public const int April = 4;
		public const int Apr = 4;
		public const int May = 5;
		public const int June = 6;
		public const int Jun = 6;
		public const int July = 7;
		public const int Jul = 7;
		public const int August = 8;
		public const int Aug = 8;
		public const int September = 9;
		public const int Sep = 9;
		public const int October = 10;
		public const int Oct = 10;
		public const int November = 11;
		public const int Nov = 11;
		public const int December = 12;
		public const int Dec = 12;
		/// <summary>
		/// Indexed directly by month 1..12, with entry 0 unused. February holds 28, and callers add
		/// one in leap years.
		/// </summary>
		internal static short[] DaysInMonth;
		private const long serialVersionUID = 6260627786112948830L;

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public abstract void parseString(string str);

		public abstract override bool equals(string str);

		/// <summary>
		/// Resets the fields like clear does, but leaves value, secFraction and parsed untouched.
		/// The string constructor relies on this because the base class has already stored the
		/// text.
		/// </summary>
		protected internal virtual void init()
		{
			year = hour = day = month = -1;
			minute = second = diffMin
				 = diffHour = 0;
			utcFlag = derRules;
		}

		protected internal virtual void safeParseString()
		{
			// Parse failures are swallowed, so a setter can go on with whatever state the fields
			// already hold instead of failing on a bad stored string.
			try
			{
				if (!parsed)
				{
					parseString(value);
				}
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception)
			{
			}
		}

		/// <summary>
		/// Called as dayOkay(day, month, year). If day or month is unset (&lt;= 0) there is nothing
		/// to check. Month must be at most 12, or the table index is out of range.
		/// </summary>
		private bool dayOkay(int i1, int i2, int i3)
		{
			if (i1 <= 0 || i2 <= 0)
			{
				return true;
			}
			// Known year: February gains a day under the Gregorian leap rule. Day 29 of month 2
			// passes for 2000 and 2024 but fails for 1900 (divisible by 100, not by 400).
			if (i3 >= 0 && i2 > 0)
			{
				int i4 = DaysInMonth[i2];
				if (i2 == 2)
				{
					if (i3 % 4 == 0 && (i3 % 100 != 0 || i3 % 400 == 0))
					{
						i4++;
					}
				}
				if (i1 >= 1 && i1 <= i4)
				{
					return true;
				}
				return false;
			}
			// Year unknown (negative): the table limit is used, and February is allowed up to 29
			// since the year may turn out to be a leap year.
			if (i2 > 0)
			{
				if (i1 <= DaysInMonth[i2])
				{
					return true;
				}
				if (i2 == 2 && i1 <= DaysInMonth[i2] + 1)
				{
					return true;
				}
			}
			return false;
		}

		public virtual void clear()
		{
			year = hour = day = month = -1;
			minute = second = diffMin
				 = diffHour = 0;
			utcFlag = derRules;
			// Marked as parsed so the getters won't try to parse the empty string just stored.
			parsed = true;
			value = "";
			secFraction = "";
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual global::java.util.Calendar getTime()
		{
			// Builds a Calendar in a fixed zone equal to the stored offset. For +05:30 that is
			// 5*3600000 + 30*60000 = 19,800,000 ms, and 0 in UTC form. Parse errors from
			// parseString propagate.
			if (!parsed)
			{
				parseString(value);
			}
			global::java.util.Calendar calendar = global::java.util.Calendar.getInstance();
			int j = !utcFlag ? diffHour * 3600 * 1000 + diffMin * 60 * 1000 : 0;
			calendar.setTimeZone(new global::java.util.SimpleTimeZone(j, ""));
			// Non-lenient, so out-of-range fields are rejected when the calendar computes its time
			// rather than rolled over. The month is shifted by one because Calendar months start
			// at 0.
			calendar.setLenient(false);
			calendar.set(year, month - 1, day, hour, minute, second);
			// Field 14 is MILLISECOND, taken from the first three fraction digits. Longer
			// fractions are cut ("12345" gives 123) and shorter ones are padded on the right ("5"
			// becomes "500", "12" becomes "120").
			if (secFraction.Length > 3)
			{
				calendar.set(14, global::java.lang.Integer.parseInt(secFraction.Substring(0, 3)));
			}
			else if (secFraction.Length > 0)
			{
				calendar.set(14, global::java.lang.Integer.parseInt((secFraction + "00").Substring(0, 3)));
			}
			else
			{
				calendar.set(14, 0);
			}
			// Field 15 is ZONE_OFFSET, set to the same millisecond offset as the time zone.
			calendar.set(15, j);
			return calendar;
		}

		/// <summary>
		/// Writes value i2 as exactly i1 characters. Shorter text is zero-padded on the left (width
		/// 4, 7 gives "0007"), and longer text keeps only its last i1 characters (width 2, 2024
		/// gives "24").
		/// </summary>
		public static void putInteger(global::java.lang.StringBuffer sb, int i1, int i2)
		{
			string s = global::java.lang.String.valueOf(i2);
			int i3 = s.Length;
			if (i3 < i1)
			{
				for (int i4 = i3; i4 < i1; i4 = i4 + 1)
				{
					sb.append('0');
				}
			}
			else
			{
				if (i3 > i1)
				{
					s = s.Substring(i3 - i1);
				}
			}
			sb.append(s);
		}

		/// <summary>
		/// Only stores the flag. The text in value is not regenerated, so callers follow this with
		/// compileString when the form must change.
		/// </summary>
		public virtual void setDER(bool b)
		{
			derRules = b;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb
			)
		{
			// The PER path always uses the DER-style string. A non-DER object is switched over and
			// its value is recompiled before the base class writes it, and it stays in DER mode
			// afterwards.
			safeParseString();
			if (!derRules)
			{
				setDER(true);
				if (!compileString())
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Time string could not be generated.");
				}
			}
			base.encode(apeb);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void parseXmlString(string str)
		{
			// Reads the XML form "YYYY-MM-DDTHH:MM:SS[.f...][Z|+HH:MM|-HH:MM]". clear runs first,
			// so a failed parse leaves a cleared object holding only the fields assigned before
			// the throw.
			if (str == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid parameter");
			}
			clear();
			global::com.garlabex.asn1j.runtime.IntHolder pos = new global::com.garlabex.asn1j.runtime.IntHolder
				(0);
			try
			{
				try
				{
					// Width 0 makes parseNumber take the whole run of leading digits as the year.
					// Each later field takes exactly two digits after one skipped separator, so
					// "2024-03-05T10:20:30Z" ends with pos at the 'Z'.
					year = parseNumber(str, pos, 0);
					month = parseNumber(str, pos, 2);
					day = parseNumber(str, pos, 2);
					hour = parseNumber(str, pos, 2);
					minute = parseNumber(str, pos, 2);
					second = parseNumber(str, pos, 2);
					if (year == 0)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid year value: " +
							 year);
					}
					if (month < 1 || month > 12)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid month value: "
							 + month);
					}
					// The day limit is leap-year aware: 29 February passes for 2024 and 2000 but
					// not for 1900.
					if (day < 1 || day > DaysInMonth[month] + ((month == 2 && year % 4 == 0 && (year % 100 != 0 
						|| year % 400 == 0)) ? 1 : 0))
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid day value: " + 
							day);
					}
					if (hour < 0 || hour > 23)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid hour value: " +
							 hour);
					}
					if (minute < 0 || minute > 59)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid minute value: "
							 + minute);
					}
					if (second < 0 || second > 59)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid second value: "
							 + second);
					}
					// charAt returns '\0' past the end, so a string that ends right after the
					// seconds falls through these checks without an index error.
					char c = charAt(str, pos.value);
					// A '.' or ',' must be followed by at least one digit. The digits are kept
					// verbatim in secFraction.
					if (c == '.' || c == ',')
					{
						pos.value++;
						int i1 = 0;
						for (; global::java.lang.Character.isDigit(charAt(str, pos.value + i1)); i1++)
						{
						}
						if (i1 == 0)
						{
							throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Unexpected '.' or ','");
						}
						secFraction = str.Substring(pos.value, i1);
						pos.value += i1;
					}
					// In the 'Z' form nothing may follow the 'Z'. Otherwise the rest is read only
					// as an optional signed offset.
					if (charAt(str, pos.value) == 'Z')
					{
						pos.value++;
						utcFlag = true;
						if (pos.value != str.Length)
						{
							throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Unexpected values at end of string");
						}
					}
					else
					{
						utcFlag = false;
						int i2 = charAt(str, pos.value);
						if (i2 == '-' || i2 == '+')
						{
							pos.value++;
							if (global::java.lang.Character.isDigit(charAt(str, pos.value)))
							{
								// parseNumber skips a ':' before the minutes, so both "+0530" and
								// "+05:30" give 5 and 30.
								diffHour = parseNumber(str, pos, 2);
								diffMin = parseNumber(str, pos, 2);
							}
							else
							{
								throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diffhour");
							}
							if (diffHour < 0 || diffHour > 12)
							{
								throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diffhour value: " 
									+ diffHour);
							}
							if (diffMin < 0 || diffMin > 59)
							{
								throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diffminute value: " 
									+ diffMin);
							}
							// A negative offset negates both parts, giving -5 and -30 for
							// "-05:30".
							if (i2 == '-')
							{
								diffHour = -diffHour;
								diffMin = -diffMin;
							}
						}
					}
					parsed = true;
					// clear has just replaced value, so this normally rebuilds value from the
					// parsed fields in the subclass's own format.
					if (!ReferenceEquals(str, value))
					{
						compileString();
					}
				}
				catch (global::System.Exception bc)
				{
					// An index error, such as parseNumber finding the string too short, becomes
					// "Invalid date format". Other exceptions go on to the outer handlers, which
					// map number-format and argument errors.
					if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.IndexOutOfBoundsException
						>(bc, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) != null)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid date format");
					}
					throw;
				}
			}
			catch (global::java.lang.NumberFormatException)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid number format");
			}
			catch (global::java.lang.IllegalArgumentException)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid date format");
			}
		}

		/// <summary>
		/// Reads i digits at pos, first skipping one separator character (- T : . , Z) if one is
		/// there, and advances pos past them. The first bounds check runs before the skip and the
		/// second after it, since the skip moves the start by one.
		/// </summary>
		private static int parseNumber(string str, global::com.garlabex.asn1j.runtime.IntHolder 
			pos, int i)
		{
			if (pos.value + i > str.Length)
			{
				throw new global::java.lang.IndexOutOfBoundsException();
			}
			// With width 0, the loop counts leading digits (a sign allowed at index 0) from the
			// start of str rather than from pos. It fits only a number at the beginning, which is
			// how the year is read.
			if (i == 0)
			{
				for (; i < str.Length; i++)
				{
					if (!global::java.lang.Character.isDigit(str[i]) && (i != 0 || (str[i] != '-' 
						&& str[i] != '+')))
					{
						break;
					}
				}
			}
			switch (str[pos.value])
			{
				case '-':
				case 'T':
				case ':':
				case '.':
				case ',':
				case 'Z':
				{
					pos.value++;
					break;
				}
			}
			int start = pos.value;
			pos.value = start + i;
			if (pos.value > str.Length)
			{
				throw new global::java.lang.IndexOutOfBoundsException();
			}
			return global::java.lang.Integer.parseInt(str.Substring(start, i));
		}

		/// <summary>
		/// Returns '\0' for an index at or past the end, so look-ahead at the end of the string
		/// compares unequal instead of throwing.
		/// </summary>
		protected internal static char charAt(string str, int i)
		{
			return i >= str.Length ? '\0' : str[i];
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		protected internal abstract bool compileString();
		/// <exception cref="System.IO.IOException"></exception>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void encodeXMLData(global::com.garlabex.asn1j.runtime.Asn1XmlXerEncoder
			 axxe)
		{
			// Always reparses value, regardless of parsed, and then requires every date and time
			// field to be set before writing.
			parseString(value);
			if (year < 0 || day <= 0 || month <= 0 || hour < 0 || minute < 0 || 
				second < 0)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid date format");
			}
			// Writes the canonical XML form with fixed widths. Year 7 becomes "0007", and an
			// offset of -5/-30 becomes "-05:30". The sign comes from diffHour and the digits from
			// the absolute values.
			global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
			putInteger(sb, 4, year);
			sb.append('-');
			putInteger(sb, 2, month);
			sb.append('-');
			putInteger(sb, 2, day);
			sb.append('T');
			putInteger(sb, 2, hour);
			sb.append(':');
			putInteger(sb, 2, minute);
			sb.append(':');
			putInteger(sb, 2, second);
			if (secFraction.Length > 0)
			{
				sb.append('.');
				sb.append(secFraction);
			}
			if (utcFlag)
			{
				sb.append('Z');
			}
			else
			{
				// With no 'Z' and a zero offset, no zone suffix is written.
				if (diffHour != 0 || diffMin != 0)
				{
					sb.append(diffHour <= 0 ? '-' : '+');
					putInteger(sb, 2, global::java.lang.Math.abs(diffHour));
					sb.append(':');
					putInteger(sb, 2, global::java.lang.Math.abs(diffMin));
				}
			}
			axxe.copy(sb.ToString());
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getYear()
		{
			// Like every getter here, this parses lazily on first use, and a parse failure
			// propagates as Asn1Exception instead of being swallowed as in the setters.
			if (!parsed)
			{
				parseString(value);
			}
			return year;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getMonth()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return month;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getDay()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return day;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getHour()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return hour;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getMinute()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return minute;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getSecond()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return second;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual string getFraction()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return secFraction;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getDiffHour()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return diffHour;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getDiffMinute()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return diffMin;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual int getDiff()
		{
			if (!parsed)
			{
				parseString(value);
			}
			// Total offset in minutes, for example 5 and 30 give 330, and -5 and -30 give -330.
			return diffHour * 60 + diffMin;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual bool getUTC()
		{
			if (!parsed)
			{
				parseString(value);
			}
			return utcFlag;
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setUTC(bool b)
		{
			// Ignored while derRules is set. Otherwise it parses, sets the flag and regenerates
			// value.
			if (derRules)
			{
				return;
			}
			safeParseString();
			utcFlag = b;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setYear(int i)
		{
			// Each setter follows the same order: check the argument, parse so the other fields
			// reflect value, store the field, then regenerate value with compileString, whose
			// result is not checked here.
			if (i < 0)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid year value: " +
					 i);
			}
			safeParseString();
			// Guards against impossible dates: with day 29 and month 2 stored, changing the year
			// to 2023 is rejected.
			if (!dayOkay(day, month, i))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid year value: " + 
					i + " for day (" + day + ") and month (" + month + ")");
			}
			year = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setMonth(int i)
		{
			if (i < 1 || i > 12)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid month value: " +
					 i);
			}
			safeParseString();
			// With day 31 stored, month 4 is rejected because April has 30 days.
			if (!dayOkay(day, i, year))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid month value: " + 
					i + " for day (" + day + ") and year (" + year + ")");
			}
			month = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setDay(int i)
		{
			// Parsing comes first here because the day check needs the stored month and year. With
			// the month unset, only the 1..31 range applies.
			safeParseString();
			if (i < 1 || i > 31 || !dayOkay(i, month, year))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid day value: " + 
					i + " for month (" + month + ") and year (" + year + ")");
			}
			day = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setHour(int i)
		{
			if (i < 0 || i > 23)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid hour value: " + 
					i);
			}
			safeParseString();
			hour = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setMinute(int i)
		{
			if (i < 0 || i > 59)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid minute value: " 
					+ i);
			}
			safeParseString();
			minute = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setSecond(int i)
		{
			if (i < 0 || i > 59)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid second value: " 
					+ i);
			}
			safeParseString();
			second = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setFraction(string str)
		{
			// The fraction is stored as given, without checking that it holds only digits.
			safeParseString();
			secFraction = str;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setTime(global::java.util.Calendar c)
		{
			// Uses the Calendar field numbers 1 YEAR, 2 MONTH, 5 DAY_OF_MONTH, 11 HOUR_OF_DAY, 12
			// MINUTE, 13 SECOND, 14 MILLISECOND, 15 ZONE_OFFSET and 16 DST_OFFSET. Year, month,
			// day and hour are required, while minute and second default to 0.
			clear();
			if (c.isSet(1))
			{
				year = c.get(1);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid Calendar value: no year");
			}
			if (c.isSet(2))
			{
				month = c.get(2) + 1;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid Calendar value: no month");
			}
			if (c.isSet(5))
			{
				day = c.get(5);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid Calendar value: no day");
			}
			if (c.isSet(11))
			{
				hour = c.get(11);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid Calendar value: no hours");
			}
			if (c.isSet(12))
			{
				minute = c.get(12);
			}
			else
			{
				minute = 0;
			}
			if (c.isSet(13))
			{
				second = c.get(13);
			}
			else
			{
				second = 0;
			}
			if (c.isSet(14))
			{
				// Adding 1000 and dropping the first character gives three digits with leading
				// zeros: 5 ms gives "1005", then "005".
				secFraction = global::java.lang.Integer.toString(1000 + c.get(14)).Substring(1);
			}
			else
			{
				secFraction = "";
			}
			if (c.isSet(15))
			{
				// The offset is split into whole hours and remaining minutes: 19,800,000 ms gives
				// 5 and 30. A set DST offset is added on top, so 3,600,000 plus 3,600,000 gives
				// diffHour 2.
				int i = c.get(15);
				diffHour = i / (3600 * 1000);
				diffMin = (i % (3600 * 1000)) / (60 * 1000);
			}
			else
			{
				diffHour = diffMin = 0;
			}
			if (c.isSet(16))
			{
				int i = c.get(16);
				diffHour = diffHour + i / (3600 * 1000);
				diffMin = diffMin + ((i % (3600 * 1000)) / (60 * 1000));
			}
			// The UTC flag follows the DER setting, not the calendar.
			utcFlag = derRules;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setDiffHour(int i)
		{
			// Changes only the hour part of the offset and leaves diffMin as it is.
			if (i < -12 || i > 12)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diffhour value: " 
					+ i);
			}
			safeParseString();
			diffHour = i;
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setDiff(int i1, int i2)
		{
			if (i1 < -12 || i1 > 12)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diffhour value: " 
					+ i1);
			}
			if (global::java.lang.Math.abs(i2) > 59)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diffminute value: " 
					+ i2);
			}
			safeParseString();
			diffHour = i1;
			// The minutes take the sign of the hours: (-5, 30) gives -5 and -30, and (5, -30)
			// gives 5 and 30. With hours 0, the minutes are always stored as positive.
			if (i1 < 0)
			{
				diffMin = -global::java.lang.Math.abs(i2);
			}
			else
			{
				diffMin = global::java.lang.Math.abs(i2);
			}
			compileString();
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void setDiff(int i)
		{
			// 720 minutes is the 12-hour limit. Integer / and % truncate toward zero, so both
			// parts share the sign: -330 gives -5 and -30.
			if (global::java.lang.Math.abs(i) > 720)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Invalid diff value: "
					 + i);
			}
			safeParseString();
			diffHour = i / 60;
			diffMin = i % 60;
			compileString();
		}

		/// <summary>
		/// Equality means the same instant, compared through getTime against another Asn1Time or a
		/// Calendar. Parse failures and other object types give false.
		/// </summary>
		public override bool equals(object obj)
		{
			try
			{
				if (obj is global::com.garlabex.asn1j.runtime.Asn1Time)
				{
					if (getTime().compareTo(((global::com.garlabex.asn1j.runtime.Asn1Time)obj).getTime
						()) == 0)
					{
						return true;
					}
					else
					{
						return getTime().equals(((global::com.garlabex.asn1j.runtime.Asn1Time)obj).getTime
							()) ? true : false;
					}
				}
				else
				{
					if (obj is global::java.util.Calendar)
					{
						if (getTime().compareTo((global::java.util.Calendar)obj) == 0)
						{
							return true;
						}
						else
						{
							return getTime().equals((global::java.util.Calendar)obj) ? true : false;
						}
					}
				}
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception)
			{
				return false;
			}
			return false;
		}

/// <summary>
/// Routes the .NET IComparable interface to the Java-style compareTo.
/// </summary>
int global::System.IComparable.CompareTo(object obj){
	return compareTo(obj);
}

		/// <summary>
		/// Compares the millisecond instants, Calendar to Date to long. The long difference is
		/// reduced to -1, 0 or 1 instead of being cast to int, which could overflow for distant
		/// times.
		/// </summary>
		public virtual int compareTo(object obj)
		{
			try
			{
				long diff;
				if (obj is global::java.util.Calendar)
				{
					diff = getTime().getTime().getTime() - ((global::java.util.Calendar)obj).getTime
						().getTime();
				}
				else
				{
					diff = getTime().getTime().getTime() - ((global::com.garlabex.asn1j.runtime.Asn1Time
						)obj).getTime().getTime().getTime();
				}
				return diff < 0 ? -1 : (diff > 0 ? 1 : 0);
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex)
			{
				// Parse failures surface as ClassCastException, because compareTo has no checked
				// Asn1Exception in its contract.
				throw new global::java.lang.ClassCastException(ex.getMessage());
			}
		}

		/// <summary>
		/// Fixed-width read with no separator skipping, for compact forms. On "20240305" with pos 4
		/// and width 2 it returns 3 and leaves pos at 6.
		/// </summary>
		protected internal static int parseInt(string str, global::com.garlabex.asn1j.runtime.IntHolder 
			pos, int i)
		{
			if (pos.value + i > str.Length)
			{
				throw new global::java.lang.IndexOutOfBoundsException();
			}
			int start = pos.value;
			pos.value = start + i;
			return global::java.lang.Integer.parseInt(str.Substring(start, i));
		}

		protected internal virtual void putInteger(int i1, int i2)
		{
			// Appends to the inherited mStringBuffer using the padding and truncation rules of the
			// static overload.
			putInteger(mStringBuffer, i1, i2);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		protected internal override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, 
			bool b, int i, global::com.garlabex.asn1j.runtime.Asn1Tag at)
		{
			// Marking the object unparsed before the base class loads new text makes the getters
			// re-parse it. The DER mode then follows the kind of buffer read from.
			parsed = false;
			base.decode(abdb, b, i, at);
			setDER(abdb is global::com.garlabex.asn1j.runtime.Asn1DerDecodeBuffer);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		protected internal override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer abeb, 
			bool b, global::com.garlabex.asn1j.runtime.Asn1Tag at)
		{
			safeParseString();
			// If the target buffer's rules differ from the current mode, the mode is switched and
			// value is regenerated. A value built under DER and written to a plain BER buffer is
			// recompiled, and the reverse is recompiled too.
			bool der = abeb is global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer;
			if (derRules != der)
			{
				setDER(der);
				if (!compileString())
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1Exception("Time string could not be generated.");
				}
			}
			return base.encode(abeb, b, at);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb)
		{
			// PER input is treated as DER form.
			parsed = false;
			base.decode(apdb);
			setDER(true);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		public virtual void encode(global::com.garlabex.asn1j.runtime.Asn1BerOutputStream abos, bool b, 
			global::com.garlabex.asn1j.runtime.Asn1Tag at)
		{
			// Writes value as it stands, without the DER switch and recompile done by the
			// buffer-based encode.
			safeParseString();
			abos.encodeCharString(value, b, at);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="System.IO.IOException"></exception>
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1PerOutputStream apos)
		{
			// Goes through the PER buffer encode, so the DER switch applies, then flushes the
			// completed bytes to the stream.
			encode(apos.encodeBuffer);
			apos.FlushCompleteBytes(false);
		}
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public override void decodeXML(string str1, string str2)
		{
			// Only the first argument is used; it is read as XML time text.
			parseXmlString(str1);
		}
		/// <exception cref="System.IO.IOException"></exception>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1XmlEncoder axe, string str1, 
			string str2)
		{
			// Writes the canonical form built by encodeXMLData, whereas encodeXER below writes the
			// stored value text unchanged.
			axe.encodeStartElement(str1, str2, true);
			encodeXMLData(axe);
			axe.encodeEndElement(str1, str2);
		}
		/// <exception cref="System.IO.IOException"></exception>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public virtual void encodeXER(global::com.garlabex.asn1j.runtime.Asn1XmlEncoder axe, string str1, 
			string str2)
		{
			axe.encodeStartElement(str1, str2, true);
			axe.encodeData(value);
			axe.encodeEndElement(str1, str2);
		}
		/// <exception cref="System.IO.IOException"></exception>
		/// <exception cref="java.lang.ClassNotFoundException"></exception>
		private void readObject(global::java.io.ObjectInputStream stream)
		{
			// Fields must be read in exactly the order writeObject writes them. The leading short
			// selects how the fraction was stored: 1 as a byte, 2 as an int, anything else as a
			// string object.
			stream.defaultReadObject();
			int i = stream.readShort();
			year = stream.readShort();
			// Bytes come back from read() as 0..255, so the sbyte cast restores negatives: 255
			// becomes -1 for unset fields and negative offsets such as -5. Minute and second are
			// read unsigned.
			month = (sbyte)stream.read();
			day = (sbyte)stream.read();
			hour = (sbyte)stream.read();
			minute = stream.read();
			second = stream.read();
			if (i == 1)
			{
				secFraction = global::java.lang.Integer.toString(stream.read());
			}
			else
			{
				if (i == 2)
				{
					secFraction = global::java.lang.Integer.toString(stream.readInt());
				}
				else
				{
					secFraction = (string)stream.readObject();
				}
			}
			diffHour = (sbyte)stream.read();
			diffMin = (sbyte)stream.read();
			utcFlag = stream.readBoolean();
			parsed = stream.readBoolean();
			derRules = stream.readBoolean();
		}
		/// <exception cref="System.IO.IOException"></exception>
		private void writeObject(global::java.io.ObjectOutputStream stream)
		{
			// Writes marker 3 so readObject takes the string branch for the fraction. Bytes keep
			// only the low 8 bits, which readObject sign-extends back for the fields that can be
			// negative.
			stream.defaultWriteObject();
			stream.writeShort(3);
			stream.writeShort(year);
			stream.writeByte(month);
			stream.writeByte(day);
			stream.writeByte(hour);
			stream.writeByte(minute);
			stream.writeByte(second);
			stream.writeObject(secFraction);
			stream.writeByte(diffHour);
			stream.writeByte(diffMin);
			stream.writeBoolean(utcFlag);
			stream.writeBoolean(parsed);
			stream.writeBoolean(derRules);
		}

		/// <summary>
		/// Has no body. Calling it only causes the static constructor to run if it has not already.
		/// </summary>
		public static void Noop()
		{
		}

		static Asn1Time()
				{
			// Days per month for a non-leap year, with a dummy entry at index 0 so months 1..12
			// index directly.
			DaysInMonth = new short[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
		}

		protected Asn1Time(short typeCode, bool useDerRules) : base(typeCode)
		{
			// derRules must be set before clear, because clear copies it into utcFlag.
			derRules = useDerRules;
			clear();
		}

		protected Asn1Time(string data, short typeCode, bool useDerRules) : base(data, typeCode)
		{
			// init is used instead of clear so the text stored by the base class is kept. parsed
			// stays false so the first getter or setter parses it.
			derRules = useDerRules;
			init();
			secFraction = "";
			parsed = false;
		}

		/// <summary>
		/// Nothing in this constructor sets the time fields, so they keep their default values of
		/// zero, false and null.
		/// </summary>
		protected Asn1Time(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
}
}

/*
 * Parses, checks and rebuilds ASN.1 GeneralizedTime text of the form
 * YYYYMMDDHH[MM[SS[.fraction]]]. That text may end with Z, a signed hour or hour-minute offset, or
 * nothing. parseString checks each field, stores it in the date fields of the base class, and then
 * calls compileString. compileString writes the text back into value from those fields. Under DER
 * rules the class rejects ',' and offsets, shifts the time to UTC, and always writes minutes,
 * seconds and a final Z. BER encode and decode pass GeneralizedTimeTag to the shared base logic.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	using Calendar = java.util.Calendar;
	using Character = java.lang.Character;
	using StringBuffer = java.lang.StringBuffer;
	using IndexOutOfBoundsException = java.lang.IndexOutOfBoundsException;
	using NumberFormatException = java.lang.NumberFormatException;
	using IllegalArgumentException = java.lang.IllegalArgumentException;

	[Serializable]
	public partial class Asn1GeneralizedTime:Asn1Time
	{
		internal static Asn1Tag GeneralizedTimeTag;

		public static void EnsureInitialized()
		{
		}

		public override void parseString(string str)
		{
			if (str == null)
			{
				throw new Asn1Exception("Invalid parameter");
			}
			clear();
			// intHolder is the read position in str, and each parseInt call moves it forward past
			// the digits it takes.
			IntHolder intHolder = new IntHolder(0);
			try
			{
				year = Asn1Time.parseInt(str, intHolder, 4);
				month = Asn1Time.parseInt(str, intHolder, 2);
				day = Asn1Time.parseInt(str, intHolder, 2);
				if (year < 0)
				{
					throw new Asn1Exception(new StringBuffer().append("Invalid year value: ").append(year).toString());
				}
				if (month < 1 || month > 12)
				{
					throw new Asn1Exception(new StringBuffer().append("Invalid month value: ").append(month).toString());
				}
				// February gets one more day in Gregorian leap years, so 2000 allows day 29
				// (divisible by 400) while 1900 stays at 28.
				int maxDay = Asn1Time.DaysInMonth[month];
				if (month == 2 && year % 4 == 0 && (year % 100 != 0 || year % 400 == 0))
				{
					maxDay++;
				}
				if (day < 1 || day > maxDay)
				{
					throw new Asn1Exception(new StringBuffer().append("Invalid day value: ").append(day).toString());
				}
				// fieldCount counts how many of hour, minute and second were present (1 to 3), so
				// only those fields are range-checked.
				int fieldCount = 0;
				if (!Character.isDigit(charAt(str, intHolder.value)))
				{
					throw new Asn1Exception("Hours expected");
				}
				hour = Asn1Time.parseInt(str, intHolder, 2);
				fieldCount++;
				if (Character.isDigit(charAt(str, intHolder.value)))
				{
					minute = Asn1Time.parseInt(str, intHolder, 2);
					fieldCount++;
					if (Character.isDigit(charAt(str, intHolder.value)))
					{
						second = Asn1Time.parseInt(str, intHolder, 2);
						fieldCount++;
					}
				}
				if (fieldCount >= 1 && (hour < 0 || hour > 23))
				{
					throw new Asn1Exception(new StringBuffer().append("Invalid hour value: ").append(hour).toString());
				}
				if (fieldCount >= 2 && (minute < 0 || minute > 59))
				{
					throw new Asn1Exception(new StringBuffer().append("Invalid minute value: ").append(minute).toString());
				}
				if (fieldCount == 3 && (second < 0 || second > 59))
				{
					throw new Asn1Exception(new StringBuffer().append("Invalid second value: ").append(second).toString());
				}
				// mark is the character after the time fields, and DER allows only '.' as the
				// decimal mark.
				int mark = charAt(str, intHolder.value);
				if (derRules && mark == ',')
				{
					throw new Asn1Exception("Invalid decimal mark");
				}
				// A fraction is allowed only after seconds and is kept as its raw digits, so a
				// tail of ".250Z" stores secFraction "250".
				if (mark == '.' || mark == ',')
				{
					intHolder.value++;
					if (fieldCount != 3)
					{
						throw new Asn1Exception("Unexpected '.' or ','");
					}
					int fractionLength = 0;
					while (Character.isDigit(charAt(str, intHolder.value + fractionLength)))
					{
						fractionLength++;
					}
					if (fractionLength == 0)
					{
						throw new Asn1Exception("Invalid fraction value ");
					}
					secFraction = str.Substring(intHolder.value, fractionLength);
					intHolder.value += fractionLength;
				}
				// A 'Z' must be the last character; otherwise, outside DER, an optional +HH or
				// +HHMM (or '-') offset may follow.
				if (charAt(str, intHolder.value) == 'Z')
				{
					intHolder.value++;
					utcFlag = true;
					if (intHolder.value != str.Length)
					{
						throw new Asn1Exception("Unexpected values at end of string");
					}
				}
				else
				{
					if (derRules)
					{
						throw new Asn1Exception("Unexpected zone offset in DER/CER/PER time string");
					}
					utcFlag = false;
					int sign = charAt(str, intHolder.value);
					if (sign == '-' || sign == '+')
					{
						intHolder.value++;
						if (!Character.isDigit(charAt(str, intHolder.value)))
						{
							throw new Asn1Exception("Invalid diffhour");
						}
						diffHour = Asn1Time.parseInt(str, intHolder, 2);
						if (Character.isDigit(charAt(str, intHolder.value)))
						{
							diffMin = Asn1Time.parseInt(str, intHolder, 2);
						}
						// The offset hour is limited to 0..12 before the sign is applied.
						if (diffHour < 0 || diffHour > 12)
						{
							throw new Asn1Exception(new StringBuffer().append("Invalid diffhour value: ").append(diffHour).toString());
						}
						if (diffMin < 0 || diffMin > 59)
						{
							throw new Asn1Exception(new StringBuffer().append("Invalid diffminute value: ").append(diffMin).toString());
						}
						// The sign applies to both parts, so "-0530" gives diffHour -5 and diffMin
						// -30.
						if (sign == '-')
						{
							diffHour = -diffHour;
							diffMin = -diffMin;
						}
					}
				}
				parsed = true;
				// value is rebuilt only when str is a different object from value.
				if (!ReferenceEquals(str, value))
				{
					compileString();
				}
			}
			catch (IndexOutOfBoundsException)
			{
				throw new Asn1Exception("Invalid date format");
			}
			catch (NumberFormatException)
			{
				throw new Asn1Exception("Invalid number format");
			}
			catch (IllegalArgumentException)
			{
				throw new Asn1Exception("Invalid date format");
			}
		}

		/// <summary>
		/// Returns false and leaves value unchanged when year, month, day or hour is unset or out
		/// of range.
		/// </summary>
		protected internal override bool compileString()
		{
			if (year < 0 || month <= 0 || day <= 0 || hour < 0)
			{
				return false;
			}
			value = "";
			if (mStringBuffer == null)
			{
				mStringBuffer = new StringBuffer();
			}
			else
			{
				mStringBuffer.setLength(0);
			}
			int minutes;
			// For DER or UTC output with an offset, the time is shifted by subtracting the offset,
			// so 10:30 at +0530 becomes 05:00. Calendar months start at 0, hence the +1.
			if ((derRules || utcFlag) && (diffHour != 0 || diffMin != 0))
			{
				var calendar = getTime();
				calendar.add(Calendar.MINUTE, -diffMin);
				calendar.add(Calendar.HOUR_OF_DAY, -diffHour);
				putInteger(4, calendar.get(Calendar.YEAR));
				putInteger(2, calendar.get(Calendar.MONTH) + 1);
				putInteger(2, calendar.get(Calendar.DAY_OF_MONTH));
				putInteger(2, calendar.get(Calendar.HOUR_OF_DAY));
				minutes = calendar.get(Calendar.MINUTE);
			}
			else
			{
				putInteger(4, year);
				putInteger(2, month);
				putInteger(2, day);
				putInteger(2, hour);
				minutes = minute;
			}
			// Minutes are written when present or when a later field or DER needs them, and
			// seconds likewise, so DER always gives HHMMSS.
			if (derRules || minutes >= 0 || second >= 0 || secFraction.Length > 0)
			{
				putInteger(2, minutes);
				if (derRules || second >= 0 || secFraction.Length > 0)
				{
					putInteger(2, second);
					if (secFraction.Length > 0)
					{
						mStringBuffer.append('.');
						mStringBuffer.append(secFraction);
					}
				}
			}
			// The offset is written as '-' if either part is negative and '+' otherwise, then HH,
			// or HHMM when the minutes are nonzero.
			if (derRules || utcFlag)
			{
				mStringBuffer.append('Z');
			}
			else if (diffHour != 0 || diffMin != 0)
			{
				mStringBuffer.append((diffHour < 0 || diffMin < 0) ? '-' : '+');
				if (diffMin != 0)
				{
					putInteger(2, java.lang.Math.abs(diffHour));
					putInteger(2, java.lang.Math.abs(diffMin));
				}
				else
				{
					putInteger(2, java.lang.Math.abs(diffHour));
				}
			}
			value = mStringBuffer.toString();
			return true;
		}

		public Asn1GeneralizedTime():base((short)24, false)
		{
		}

		public Asn1GeneralizedTime(bool useDerRules):base((short)24, useDerRules)
		{
		}

		public Asn1GeneralizedTime(string str, bool useDerRules):base(str, (short)24, useDerRules)
		{
			parseString(new StringBuffer(value).toString());
		}

		/// <summary>
		/// The string is parsed at once, so malformed text makes the constructor throw
		/// Asn1Exception.
		/// </summary>
		public Asn1GeneralizedTime(string str):base(str, (short)24, false)
		{
			parseString(new StringBuffer(value).toString());
		}

		public override bool equals(string str)
		{
			// Compares the getTime() result of this value with that of str parsed under the same
			// derRules, and a null str gives false.
			return str != null && getTime().equals(new Asn1GeneralizedTime(str, derRules).getTime());
		}

		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			decode(abdb, b, i, GeneralizedTimeTag);
		}

		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			return encode(abeb, b, GeneralizedTimeTag);
		}

		/// <summary>
		/// The century is year / 100, so 1999 gives 19.
		/// </summary>
		public virtual int getCentury()
		{
			int num = getYear();
			if (num < 0)
			{
				var s = new StringBuffer().append("Invalid year value: ").append(num).toString();
				throw new Asn1Exception(s);
			}
			return num/100;
		}

		public virtual void setCentury(int i)
		{
			if (i < 0 || i > 99)
			{
				var s = new StringBuffer().append("Invalid century value: ").append(i).toString();
				throw new Asn1Exception(s);
			}
			// Keeps the last two digits of year and replaces the century, so 1999 with century 20
			// becomes 2099, and then rebuilds value.
			safeParseString();
			year = i*100 + year%100;
			compileString();
		}

		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			base.encode(abos, b, GeneralizedTimeTag);
		}

		/// <summary>
		/// Asn1Time's static setup runs first, and then the tag used by every encode and decode
		/// here is built.
		/// </summary>
		static Asn1GeneralizedTime()
		{
			Asn1Time.Noop();
			Asn1GeneralizedTime.GeneralizedTimeTag = new Asn1Tag(0, 0, 24);
		}

		protected Asn1GeneralizedTime(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public static Asn1Tag TAG
		{
			get
			{
				return GeneralizedTimeTag;
			}
		}
	}
}

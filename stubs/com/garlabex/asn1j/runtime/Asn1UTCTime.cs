// Stand-in for the ASN.1 runtime's Asn1UTCTime (missing core of com.garlabex.asn1j.runtime): UTCTime values YYMMDDhhmm[ss](Z|+hhmm|-hhmm).
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1UTCTime : Asn1Time
	{
		internal static Asn1Tag UtcTimeTag = new Asn1Tag(Asn1Tag.UNIV, Asn1Tag.PRIM, 23);

		public static Asn1Tag TAG
		{
			get { return UtcTimeTag; }
		}

		public Asn1UTCTime() : base((short)23, false)
		{
		}

		public Asn1UTCTime(bool useDerRules) : base((short)23, useDerRules)
		{
		}

		public Asn1UTCTime(string data) : base(data, (short)23, false)
		{
			parseString(new java.lang.StringBuffer(value).toString());
		}

		public Asn1UTCTime(string data, bool useDerRules) : base(data, (short)23, useDerRules)
		{
			parseString(new java.lang.StringBuffer(value).toString());
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1UTCTime(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Two-digit years 50..99 are 1950..1999, 00..49 are 2000..2049 (RFC 5280).</summary>
		public override void parseString(string str)
		{
			if (str == null)
			{
				throw new Asn1Exception("Invalid parameter");
			}
			clear();
			IntHolder pos = new IntHolder(0);
			try
			{
				int yy = parseInt(str, pos, 2);
				year = yy < 50 ? 2000 + yy : 1900 + yy;
				month = parseInt(str, pos, 2);
				day = parseInt(str, pos, 2);
				hour = parseInt(str, pos, 2);
				minute = parseInt(str, pos, 2);
				if (month < 1 || month > 12)
				{
					throw new Asn1Exception("Invalid month value: " + month);
				}
				int maxDay = DaysInMonth[month];
				if (month == 2 && year % 4 == 0 && (year % 100 != 0 || year % 400 == 0))
				{
					maxDay++;
				}
				if (day < 1 || day > maxDay)
				{
					throw new Asn1Exception("Invalid day value: " + day);
				}
				if (hour < 0 || hour > 23)
				{
					throw new Asn1Exception("Invalid hour value: " + hour);
				}
				if (minute < 0 || minute > 59)
				{
					throw new Asn1Exception("Invalid minute value: " + minute);
				}
				second = 0;
				if (pos.value < str.Length && java.lang.Character.isDigit(str[pos.value]))
				{
					second = parseInt(str, pos, 2);
					if (second < 0 || second > 59)
					{
						throw new Asn1Exception("Invalid second value: " + second);
					}
				}
				int mark = charAt(str, pos.value);
				if (mark == 'Z')
				{
					pos.value++;
					utcFlag = true;
				}
				else if (mark == '+' || mark == '-')
				{
					if (derRules)
					{
						throw new Asn1Exception("Unexpected zone offset in DER time string");
					}
					pos.value++;
					utcFlag = false;
					diffHour = parseInt(str, pos, 2);
					diffMin = parseInt(str, pos, 2);
					if (diffHour < 0 || diffHour > 12)
					{
						throw new Asn1Exception("Invalid diffhour value: " + diffHour);
					}
					if (diffMin < 0 || diffMin > 59)
					{
						throw new Asn1Exception("Invalid diffminute value: " + diffMin);
					}
					if (mark == '-')
					{
						diffHour = -diffHour;
						diffMin = -diffMin;
					}
				}
				else
				{
					throw new Asn1Exception("Time zone expected");
				}
				if (pos.value != str.Length)
				{
					throw new Asn1Exception("Unexpected values at end of string");
				}
				parsed = true;
				if (!ReferenceEquals(str, value))
				{
					compileString();
				}
			}
			catch (java.lang.IndexOutOfBoundsException)
			{
				throw new Asn1Exception("Invalid date format");
			}
			catch (java.lang.NumberFormatException)
			{
				throw new Asn1Exception("Invalid number format");
			}
			catch (System.ArgumentOutOfRangeException)
			{
				throw new Asn1Exception("Invalid date format");
			}
		}

		protected internal override bool compileString()
		{
			if (year < 0 || month <= 0 || day <= 0 || hour < 0)
			{
				return false;
			}
			if (mStringBuffer == null)
			{
				mStringBuffer = new java.lang.StringBuffer();
			}
			else
			{
				mStringBuffer.setLength(0);
			}
			int y = year, mo = month, d = day, h = hour, mi = minute;
			bool zulu = derRules || utcFlag;
			if (zulu && (diffHour != 0 || diffMin != 0))
			{
				// Shift a local time with offset to UTC.
				java.util.Calendar calendar = getTime();
				calendar.add(java.util.Calendar.MINUTE, -diffMin);
				calendar.add(java.util.Calendar.HOUR_OF_DAY, -diffHour);
				y = calendar.get(java.util.Calendar.YEAR);
				mo = calendar.get(java.util.Calendar.MONTH) + 1;
				d = calendar.get(java.util.Calendar.DAY_OF_MONTH);
				h = calendar.get(java.util.Calendar.HOUR_OF_DAY);
				mi = calendar.get(java.util.Calendar.MINUTE);
			}
			putInteger(2, y % 100);
			putInteger(2, mo);
			putInteger(2, d);
			putInteger(2, h);
			putInteger(2, mi);
			putInteger(2, second < 0 ? 0 : second);
			if (zulu)
			{
				mStringBuffer.append('Z');
			}
			else
			{
				mStringBuffer.append((diffHour < 0 || diffMin < 0) ? '-' : '+');
				putInteger(2, java.lang.Math.abs(diffHour));
				putInteger(2, java.lang.Math.abs(diffMin));
			}
			value = mStringBuffer.toString();
			return true;
		}

		public override bool equals(string str)
		{
			return str != null && getTime().equals(new Asn1UTCTime(str, derRules).getTime());
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			decode(buffer, @explicit, implicitLength, UtcTimeTag);
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			return encode(buffer, @explicit, UtcTimeTag);
		}

		public override void encode(Asn1BerOutputStream stream, bool @explicit)
		{
			encode(stream, @explicit, UtcTimeTag);
		}
	}
}

/*
 * Converts ISO 8601-style text for dates, times, date-times, durations and intervals to and from a
 * bit-level ASN.1 encoding, with an int flag word saying which components are present. Each public
 * encode or decode method hands its work to private part methods and rethrows any IOException as
 * an Asn1Exception. Decoders read every number first and only then format the text. Encoders parse
 * and check the whole text before writing anything. Both sides must handle fields in the same
 * order: year or century, month or week, day, hours, minutes, seconds, fraction, then time
 * difference. Durations use eight presence bits, followed by each present value. The class keeps
 * no mutable state; it shares only its static lookup tables.
 */
using java.io;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1PerTime : java.lang.Object
	{
		/// <summary>
		/// Holds 10^1 through 10^9, so PowersOfTen[k] is 10^(k+1). CountDigits uses it to measure a
		/// value, and AppendPadded uses it to test whether padding is needed.
		/// </summary>
		private static readonly int[] PowersOfTen = new int[] { 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000 };

		/// <summary>
		/// Gives the upper bound for each duration slot: years, months, weeks, days, hours, minutes
		/// and seconds, then the fraction digit count at index 7 and the fraction value at index 8.
		/// Any value above its bound is written as an unconstrained integer instead.
		/// </summary>
		private static readonly int[] DurationFieldLimits = new int[] { 31, 15, 63, 31, 31, 63, 63, 3, 999 };

		/// <summary>
		/// Lists the designator letters for duration slots 0 to 6. 'M' appears twice: index 1 is
		/// months and index 5 is minutes, and the position of 'T' decides which one applies.
		/// </summary>
		private static readonly char[] DurationDesignators = new char[] { 'Y', 'M', 'W', 'D', 'H', 'M', 'S' };

		/// <summary>
		/// Date flags take bits 10 to 15, time-of-day flags take bits 5 to 9, DURATION is bit 4,
		/// and the low four bits hold a fraction digit count. ANY removes the fixed range on the
		/// year or century.
		/// </summary>
		public const int ANY = 32768;

		public const int CENTURY = 16384;

		public const int YEAR = 8192;

		public const int MONTH = 4096;

		public const int WEEK = 2048;

		public const int DAY = 1024;

		public const int HOURS = 512;

		public const int MINUTES = 256;

		public const int SECONDS = 128;

		public const int UTC = 64;

		public const int DIFF = 32;

		/// <summary>
		/// Serves both as a mask and as a count: flags &amp; FRACTION is the number of fraction
		/// digits, from 0 to 15. For example, DT_SECONDS_AND_FRACTION is 899 = 896 + 3, which means
		/// three digits.
		/// </summary>
		public const int FRACTION = 15;

		/// <summary>
		/// Marks an interval side as a duration and not a point in time. Only the interval methods
		/// test this bit.
		/// </summary>
		public const int DURATION = 16;

		/// <summary>
		/// These are ready-made unions of the single bits. For example, 46080 = ANY | YEAR | MONTH
		/// | DAY.
		/// </summary>
		public const int DT_ANY_CENTURY = 49152;

		public const int DT_ANY_YEAR = 40960;

		public const int DT_ANY_YEAR_MONTH = 45056;

		public const int DT_ANY_YEAR_MONTH_DAY = 46080;

		public const int DT_ANY_YEAR_DAY = 41984;

		public const int DT_ANY_YEAR_WEEK = 43008;

		public const int DT_ANY_YEAR_WEEK_DAY = 44032;

		public const int DT_CENTURY = 16384;

		public const int DT_YEAR = 8192;

		public const int DT_YEAR_MONTH = 12288;

		public const int DT_YEAR_MONTH_DAY = 13312;

		public const int DT_YEAR_DAY = 9216;

		public const int DT_YEAR_WEEK = 10240;

		public const int DT_YEAR_WEEK_DAY = 11264;

		public const int DT_HOURS = 512;

		public const int DT_HOURS_UTC = 576;

		public const int DT_HOURS_AND_DIFF = 544;

		public const int DT_MINUTES = 768;

		public const int DT_MINUTES_UTC = 832;

		public const int DT_MINUTES_AND_DIFF = 800;

		public const int DT_SECONDS = 896;

		public const int DT_SECONDS_UTC = 960;

		public const int DT_SECONDS_AND_DIFF = 928;

		public const int DT_HOURS_AND_FRACTION = 515;

		public const int DT_HOURS_UTC_AND_FRACTION = 579;

		public const int DT_HOURS_AND_DIFF_AND_FRACTION = 547;

		public const int DT_MINUTES_AND_FRACTION = 771;

		public const int DT_MINUTES_UTC_AND_FRACTION = 835;

		public const int DT_MINUTES_AND_DIFF_AND_FRACTION = 803;

		public const int DT_SECONDS_AND_FRACTION = 899;

		public const int DT_SECONDS_UTC_AND_FRACTION = 963;

		public const int DT_SECONDS_AND_DIFF_AND_FRACTION = 931;

		/// <summary>
		/// DATE equals DT_YEAR_MONTH_DAY, TIME_OF_DAY equals DT_SECONDS, and DATE_TIME is their
		/// union (13312 + 896).
		/// </summary>
		public const int DATE = 13312;

		public const int TIME_OF_DAY = 896;

		public const int DATE_TIME = 14208;

		public Asn1PerTime()
		{
		}

		public static string decodeDate(Asn1PerDecodeBuffer apdb, int i)
		{
			try
			{
				StringBuffer stringBuffer = new StringBuffer(EstimateLength(i));
				DecodeDatePart(apdb, stringBuffer, i);
				return stringBuffer.toString();
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		public static void encodeDate(Asn1PerEncoder ape, string str, int i)
		{
			try
			{
				EncodeDatePart(ape, str, 0, String.instancehelper_length(str), i);
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		/// <summary>
		/// The date part and the time part are decoded one after the other from the same buffer,
		/// with a 'T' written between them. This matches EncodeDateTimePart, which writes the date
		/// fields before the time fields.
		/// </summary>
		public static string decodeDateTime(Asn1PerDecodeBuffer apdb, int i)
		{
			StringBuffer stringBuffer = new StringBuffer(EstimateLength(i));
			try
			{
				DecodeDatePart(apdb, stringBuffer, i);
				stringBuffer.append('T');
				DecodeTimePart(apdb, stringBuffer, i);
				return stringBuffer.toString();
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		public static void encodeDateTime(Asn1PerEncoder ape, string str, int i)
		{
			try
			{
				EncodeDateTimePart(ape, str, 0, String.instancehelper_length(str), i);
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		/// <summary>
		/// When b is true, the value starts with a recurrence prefix such as "R5/", and that prefix
		/// is decoded first because the encoder writes it first.
		/// </summary>
		public static string decodeDuration(Asn1PerDecodeBuffer apdb, bool b)
		{
			StringBuffer stringBuffer = new StringBuffer(90);
			try
			{
				if (b)
				{
					DecodeRecurrence(apdb, stringBuffer);
				}
				DecodeDurationPart(apdb, stringBuffer);
				return stringBuffer.toString();
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		public static void encodeDuration(Asn1PerEncoder ape, string str, bool b)
		{
			try
			{
				int start = 0;
				if (b)
				{
					// EncodeRecurrence returns the index just past the '/', so the duration is
					// parsed from there to the end of the string.
					start = EncodeRecurrence(ape, str);
				}
				EncodeDurationPart(ape, str, start, String.instancehelper_length(str));
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		public static string decodeTime(Asn1PerDecodeBuffer apdb, int i)
		{
			try
			{
				StringBuffer stringBuffer = new StringBuffer(EstimateLength(i));
				DecodeTimePart(apdb, stringBuffer, i);
				return stringBuffer.toString();
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		public static void encodeTime(Asn1PerEncoder ape, string str, int i)
		{
			try
			{
				EncodeTimePart(ape, str, 0, String.instancehelper_length(str), i);
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		public static string decodeIntervalSE(Asn1PerDecodeBuffer apdb, bool b, int i)
		{
			// In SE form, both ends are points in time that share one flag word. In SD form, a
			// start is followed by a duration. In DE form, a duration is followed by an end.
			return DecodeInterval(apdb, b, i, i);
		}

		public static string decodeIntervalSD(Asn1PerDecodeBuffer apdb, bool b, int i)
		{
			return DecodeInterval(apdb, b, i, DURATION);
		}

		public static string decodeIntervalDE(Asn1PerDecodeBuffer apdb, bool b, int i)
		{
			return DecodeInterval(apdb, b, DURATION, i);
		}

		public static void encodeIntervalSE(Asn1PerEncoder ape, string str, bool b, int i)
		{
			EncodeInterval(ape, str, b, i, i);
		}

		public static void encodeIntervalSD(Asn1PerEncoder ape, string str, bool b, int i)
		{
			EncodeInterval(ape, str, b, i, DURATION);
		}

		public static void encodeIntervalDE(Asn1PerEncoder ape, string str, bool b, int i)
		{
			EncodeInterval(ape, str, b, DURATION, i);
		}

		/// <summary>
		/// Estimates the character length of the formatted text, and this estimate is used only as
		/// the initial StringBuffer capacity. For example, DATE_TIME gives 4+3+3 for "YYYY-MM-DD",
		/// plus 1 for 'T', plus 2+3+3 for "hh:mm:ss", which totals 19.
		/// </summary>
		private static int EstimateLength(int flags)
		{
			int length = 0;
			// 31744 is CENTURY | YEAR | MONTH | WEEK | DAY, so this branch runs whenever any date
			// component is requested.
			if ((flags & 31744) != 0)
			{
				if ((flags & ANY) != 0)
				{
					length += 11;
				}
				else if ((flags & CENTURY) != 0)
				{
					length += 3;
				}
				else if ((flags & YEAR) != 0)
				{
					length += 4;
				}
				if ((flags & MONTH) != 0)
				{
					length += 3;
					if ((flags & DAY) != 0)
					{
						length += 3;
					}
				}
				else if ((flags & WEEK) != 0)
				{
					length += 4;
					if ((flags & DAY) != 0)
					{
						length += 2;
					}
				}
				else if ((flags & DAY) != 0)
				{
					length += 4;
				}
			}
			// 896 is HOURS | MINUTES | SECONDS. The extra character added when a date is present
			// accounts for the 'T' separator.
			if ((flags & 896) != 0)
			{
				if (length > 0)
				{
					length++;
				}
				if ((flags & HOURS) != 0)
				{
					length += 2;
				}
				if ((flags & MINUTES) != 0)
				{
					length += 3;
				}
				if ((flags & SECONDS) != 0)
				{
					length += 3;
				}
				if ((flags & FRACTION) != 0)
				{
					// This counts the '.' plus the number of fraction digits given by the low four
					// bits.
					length += (flags & FRACTION) + 1;
				}
				if ((flags & UTC) != 0)
				{
					length++;
				}
				if ((flags & DIFF) != 0)
				{
					length += 6;
				}
			}
			return length;
		}

		/// <summary>
		/// Reads the year or century, then the month or week, then the day, each from the buffer,
		/// and then writes them in a form such as "2024-03-15", "20C", "2024-W11-5" or "2024-075".
		/// A year above the fixed maximum is written with '+', and a negative year is written as
		/// '-' followed by its absolute value.
		/// </summary>
		private static void DecodeDatePart(Asn1PerDecodeBuffer buffer, StringBuffer output, int flags)
		{
			long year = 0L;
			int monthOrWeek = 0;
			int day = 0;
			if ((flags & YEAR) != 0)
			{
				if ((flags & ANY) != 0)
				{
					year = Asn1Integer.decodeValue(buffer);
				}
				else
				{
					year = DecodeYear(buffer);
				}
			}
			else if ((flags & CENTURY) != 0)
			{
				if ((flags & ANY) != 0)
				{
					year = Asn1Integer.decodeValue(buffer);
				}
				else
				{
					year = Asn1Integer.decodeValue(buffer, 0L, 99L);
				}
			}
			// 6144 is MONTH | WEEK. The value range is 1 to 12 for a month and 1 to 53 for a week.
			if ((flags & 6144) != 0)
			{
				int max = ((flags & MONTH) == 0) ? 53 : 12;
				monthOrWeek = (int)Asn1Integer.decodeValue(buffer, 1L, (long)max);
			}
			// The day range depends on context: 1 to 31 within a month, 1 to 7 within a week, and
			// 1 to 366 as a day of the year.
			if ((flags & DAY) != 0)
			{
				int max = 366;
				if ((flags & MONTH) != 0)
				{
					max = 31;
				}
				else if ((flags & WEEK) != 0)
				{
					max = 7;
				}
				day = (int)Asn1Integer.decodeValue(buffer, 1L, (long)max);
			}
			// 24576 is CENTURY | YEAR. The sign and padding are applied only when a year or
			// century was decoded.
			if ((flags & 24576) != 0)
			{
				int max = ((flags & YEAR) == 0) ? 99 : 9999;
				if (year > (long)max)
				{
					output.append('+');
				}
				else if (year < 0L)
				{
					year = -year;
					output.append("-");
				}
				if ((flags & YEAR) != 0)
				{
					AppendPadded(output, year, 4);
				}
				else
				{
					AppendPadded(output, year, 2);
				}
				if ((flags & CENTURY) != 0)
				{
					output.append('C');
				}
			}
			if ((flags & 6144) != 0)
			{
				output.append('-');
				if ((flags & WEEK) != 0)
				{
					output.append('W');
				}
				AppendPadded(output, monthOrWeek, 2);
			}
			if ((flags & DAY) != 0)
			{
				output.append('-');
				if ((flags & MONTH) != 0)
				{
					AppendPadded(output, day, 2);
				}
				else if ((flags & WEEK) == 0)
				{
					AppendPadded(output, day, 3);
				}
				else
				{
					// A weekday is always one digit in the range 1 to 7, so no padding is needed.
					output.append(day);
				}
			}
		}

		/// <summary>
		/// A 2-bit index selects the sub-range the year was encoded in: 0 for 2005 to 2020, 1 for
		/// 2021 to 2276, 2 for 1749 to 2004, and 3 for an unconstrained integer. This mirrors the
		/// choice made in EncodeYear.
		/// </summary>
		private static long DecodeYear(Asn1PerDecodeBuffer buffer)
		{
			int index = (int)buffer.decodeConsWholeNumber(4L, "index");
			switch (index)
			{
			case 0:
				return Asn1Integer.decodeValue(buffer, 2005L, 2020L);
			case 1:
				return Asn1Integer.decodeValue(buffer, 2021L, 2276L);
			case 2:
				return Asn1Integer.decodeValue(buffer, 1749L, 2004L);
			case 3:
				return Asn1Integer.decodeValue(buffer);
			default:
				throw new Asn1Exception("unexpected index for YEAR-ENCODING: " + index);
			}
		}

		private static void AppendPadded(StringBuffer output, long value, int digits)
		{
			// Values too large for int are padded from their decimal text.
			if (digits == 1)
			{
				output.append(value);
				return;
			}
			if (value > 2147483647L)
			{
				string text = Long.toString(value);
				for (int i = String.instancehelper_length(text); i < digits; i++)
				{
					output.append('0');
				}
				output.append(text);
				return;
			}
			AppendPadded(output, (int)value, digits);
		}

		/// <summary>
		/// If the value already has at least the requested number of digits, it is appended
		/// unchanged. Otherwise, zeros are added in front up to that width; for example, value 7
		/// with digits 3 gives "007".
		/// </summary>
		private static void AppendPadded(StringBuffer output, int value, int digits)
		{
			if (digits == 1)
			{
				output.append(value);
				return;
			}
			// PowersOfTen[digits - 2] is 10^(digits-1), the smallest number with the requested
			// number of digits. For example, with digits 4 the threshold is 1000, so 2024 is
			// appended as it is.
			if (digits - 2 < PowersOfTen.Length && value >= PowersOfTen[digits - 2])
			{
				output.append(value);
				return;
			}
			for (int i = CountDigits(value); i < digits; i++)
			{
				output.append('0');
			}
			output.append(value);
		}

		/// <summary>
		/// Hours are always read, even when only MINUTES or SECONDS is flagged. The field order
		/// matches EncodeTimePart: hours, minutes, seconds, fraction, and then the time difference.
		/// </summary>
		private static void DecodeTimePart(Asn1PerDecodeBuffer buffer, StringBuffer output, int flags)
		{
			int minutes = 0;
			int seconds = 0;
			long fraction = 0L;
			int hours = (int)Asn1Integer.decodeValue(buffer, 0L, 24L);
			if ((flags & MINUTES) != 0)
			{
				minutes = (int)Asn1Integer.decodeValue(buffer, 0L, 59L);
			}
			if ((flags & SECONDS) != 0)
			{
				// The upper bound is 60 rather than 59, so a value of 60 can be carried.
				seconds = (int)Asn1Integer.decodeValue(buffer, 0L, 60L);
			}
			if ((flags & FRACTION) != 0)
			{
				// A leading bit chooses between an unconstrained integer and the range 0 to 999.
				// This mirrors the large-value test in EncodeTimePart.
				if (buffer.decodeBit())
				{
					fraction = Asn1Integer.decodeValue(buffer);
				}
				else
				{
					fraction = Asn1Integer.decodeValue(buffer, 0L, 999L);
				}
			}
			AppendPadded(output, hours, 2);
			if ((flags & MINUTES) != 0)
			{
				output.append(':');
				AppendPadded(output, minutes, 2);
			}
			if ((flags & SECONDS) != 0)
			{
				output.append(':');
				AppendPadded(output, seconds, 2);
			}
			if ((flags & FRACTION) != 0)
			{
				int fractionDigits = flags & FRACTION;
				output.append('.');
				AppendPadded(output, fraction, fractionDigits);
			}
			// The 'Z' comes only from the flag, because nothing was encoded for it. A time
			// difference, by contrast, is read from the buffer because it is the last field
			// written.
			if ((flags & UTC) != 0)
			{
				output.append('Z');
			}
			else if ((flags & DIFF) != 0)
			{
				DecodeTimeDifference(buffer, output);
			}
		}

		/// <summary>
		/// Returns the decimal digit count of a value below 10^9 (for example, 0 gives 1 and 999
		/// gives 3). Any larger value gives 10. A negative value gives 1.
		/// </summary>
		private static int CountDigits(int value)
		{
			if (value < PowersOfTen[PowersOfTen.Length - 1])
			{
				for (int i = 0; i < PowersOfTen.Length; i++)
				{
					if (value < PowersOfTen[i])
					{
						return i + 1;
					}
				}
			}
			return 10;
		}

		/// <summary>
		/// One bit says whether a count follows. The result is "R" followed by the count and "/",
		/// or just "R/" when there is no count.
		/// </summary>
		private static void DecodeRecurrence(Asn1PerDecodeBuffer buffer, StringBuffer output)
		{
			bool hasCount = buffer.decodeBit();
			output.append('R');
			if (hasCount)
			{
				long count = Asn1Integer.decodeValue(buffer);
				output.append(count);
			}
			output.append('/');
		}

		/// <summary>
		/// Reads eight presence bits, then each present value, and formats the result as text such
		/// as "P1YT2H" or "PT1.5S". Each designator letter is written just before the next number,
		/// and the last designator is written after the loop.
		/// </summary>
		private static void DecodeDurationPart(Asn1PerDecodeBuffer buffer, StringBuffer output)
		{
			long[] values = new long[9];
			bool[] present = new bool[9];
			bool timeSeparatorPending = true;
			for (int i = 0; i < 8; i++)
			{
				present[i] = buffer.decodeBit();
			}
			// Slot 8, the fraction value, has no presence bit of its own; it is present exactly
			// when slot 7, the fraction digit count, is present.
			present[8] = present[7];
			for (int i = 0; i < 9; i++)
			{
				if (present[i])
				{
					if (buffer.decodeBit())
					{
						values[i] = Asn1Integer.decodeValue(buffer);
					}
					else
					{
						// Values at or below the limit are constrained to 0 through the limit for
						// fields 0 to 6, and to 1 through the limit for the fraction's digit count
						// and value.
						values[i] = Asn1Integer.decodeValue(buffer, (i < 7) ? 0L : 1L, (long)DurationFieldLimits[i]);
					}
				}
			}
			char designator = 'P';
			for (int i = 0; i < 7; i++)
			{
				if (present[i])
				{
					output.append(designator);
					// The 'T' goes in once, before the first hours, minutes or seconds value. For
					// example, years=1 and hours=2 gives 'P', "1", 'Y', 'T', "2", and finally 'H'.
					if (i >= 4 && i <= 6 && timeSeparatorPending)
					{
						timeSeparatorPending = false;
						output.append('T');
					}
					output.append(values[i]);
					designator = DurationDesignators[i];
				}
			}
			// The fraction is placed after the last numeric field and before its designator,
			// padded to the decoded digit count. For example, seconds 1 with digits 1 and value 5
			// gives "PT1.5S".
			if (present[7])
			{
				output.append('.');
				AppendPadded(output, values[8], (int)values[7]);
			}
			output.append(designator);
		}

		/// <summary>
		/// Decodes the optional recurrence prefix, then two parts separated by '/'. Each part is
		/// either a duration or a date and/or time, and a 'T' is written between date and time when
		/// both are flagged.
		/// </summary>
		private static string DecodeInterval(Asn1PerDecodeBuffer buffer, bool recurring, int startFlags, int endFlags)
		{
			StringBuffer stringBuffer = new StringBuffer();
			try
			{
				// Only one side of an interval may carry the DURATION bit.
				if ((startFlags & endFlags & DURATION) != 0)
				{
					throw new Asn1Exception("interval cannot have two durations");
				}
				if (recurring)
				{
					DecodeRecurrence(buffer, stringBuffer);
				}
				int flags = startFlags;
				for (int part = 0; part < 2; part++)
				{
					if ((flags & DURATION) != 0)
					{
						DecodeDurationPart(buffer, stringBuffer);
					}
					else
					{
						if ((flags & 31744) != 0)
						{
							DecodeDatePart(buffer, stringBuffer, flags);
							if ((flags & 896) != 0)
							{
								stringBuffer.append('T');
							}
						}
						if ((flags & 896) != 0)
						{
							DecodeTimePart(buffer, stringBuffer, flags);
						}
					}
					if (part == 0)
					{
						stringBuffer.append('/');
						flags = endFlags;
					}
				}
				return stringBuffer.toString();
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		/// <summary>
		/// The field order is: a minutes-present bit, a sign with 0 meaning '+' and 1 meaning '-',
		/// hours 0 to 15, then minutes 1 to 59 when present. The output looks like "+05" or
		/// "-03:30".
		/// </summary>
		private static void DecodeTimeDifference(Asn1PerDecodeBuffer buffer, StringBuffer output)
		{
			bool hasMinutes = buffer.decodeBit();
			int sign = (int)buffer.decodeConsWholeNumber(2L);
			int hours = (int)Asn1Integer.decodeValue(buffer, 0L, 15L);
			int minutes = 0;
			if (hasMinutes)
			{
				minutes = (int)Asn1Integer.decodeValue(buffer, 1L, 59L);
			}
			if (sign == 0)
			{
				output.append('+');
			}
			else
			{
				output.append('-');
			}
			AppendPadded(output, hours, 2);
			if (hasMinutes)
			{
				output.append(':');
				AppendPadded(output, minutes, 2);
			}
		}

		/// <summary>
		/// Checks and parses a date between start and end, then writes the year or century, month
		/// or week, and day. Nothing is written until the whole text has been validated.
		/// </summary>
		private static void EncodeDatePart(Asn1PerEncoder encoder, string text, int start, int end, int flags)
		{
			int monthOrWeek = 0;
			int day = 0;
			int dayMax = 0;
			int monthOrWeekMax = 0;
			// A leading '+' or '-' is consumed and remembered. Any other first character sets sign
			// to 0, meaning no sign was written.
			int sign = String.instancehelper_charAt(text, start);
			if (sign == '+' || sign == '-')
			{
				start++;
			}
			else
			{
				sign = 0;
			}
			// For a century, the year digits run up to the trailing 'C'. Otherwise they run up to
			// the first '-' or the end of the range.
			int yearEnd = end - 1;
			if (String.instancehelper_charAt(text, yearEnd) == 'C')
			{
				if ((flags & CENTURY) == 0)
				{
					throw new Asn1Exception("Century designator not expected");
				}
			}
			else
			{
				if ((flags & CENTURY) != 0)
				{
					throw new Asn1Exception("Century designator expected");
				}
				yearEnd = IndexOf(text, '-', start, end);
			}
			long year = Long.parseLong(String.instancehelper_substring(text, start, yearEnd));
			if (sign == '-')
			{
				year = -year;
			}
			// The digit count excludes the sign, because start has already moved past it.
			int digitCount = yearEnd - start;
			bool isYear = (flags & YEAR) != 0;
			int maxValue = isYear ? 9999 : 99;
			int minDigits = isYear ? 4 : 2;
			string fieldName = isYear ? "year" : "century";
			// Writing more digits than the minimum is allowed only when there is no leading zero.
			// For example, "02024" is rejected but "12024" passes this check.
			if (digitCount > minDigits && String.instancehelper_charAt(text, start) == '0')
			{
				throw new Asn1Exception("leading zero not allowed or too many leading zeros");
			}
			// With ANY set, the year must fall outside 0 to the maximum, and positive years also
			// need an explicit '+' (for example "+12345"). Without ANY, the year must be unsigned
			// and at most 9999 for a year or 99 for a century.
			if ((flags & ANY) != 0 && (flags & 24576) != 0)
			{
				if (year >= 0L && year <= (long)maxValue)
				{
					throw new Asn1Exception("year out of range 100000...");
				}
				if (sign == 0 && year > (long)maxValue)
				{
					throw new Asn1Exception("leading '+' required for " + fieldName + " > " + maxValue);
				}
			}
			else
			{
				if (year < 0L)
				{
					throw new Asn1Exception("negative " + fieldName + " not expected");
				}
				if (sign == '+')
				{
					throw new Asn1Exception("leading sign not allowed");
				}
				if (year > (long)maxValue)
				{
					throw new Asn1Exception(fieldName + " > " + maxValue);
				}
			}
			if ((flags & 24576) != 0 && digitCount < minDigits)
			{
				throw new Asn1Exception(fieldName + " requires at least " + minDigits + " digits");
			}
			// This skips past the year digits. For a century, it also skips the 'C', so that start
			// points at the next separator.
			start = yearEnd;
			if ((flags & CENTURY) != 0)
			{
				start++;
			}
			if ((flags & 6144) != 0)
			{
				bool isMonth = (flags & MONTH) != 0;
				monthOrWeekMax = isMonth ? 12 : 53;
				fieldName = isMonth ? "month" : "week";
				int needed = isMonth ? 3 : 4;
				if (end - start < needed)
				{
					throw new Asn1Exception("string ends unexpectedly at " + fieldName);
				}
				if (String.instancehelper_charAt(text, start++) != '-')
				{
					throw new Asn1Exception("expected '-' separator");
				}
				if (!isMonth)
				{
					if (String.instancehelper_charAt(text, start++) != 'W')
					{
						throw new Asn1Exception("week designator 'W' expected");
					}
				}
				// A month or week is exactly two digits after "-" or "-W". For example, in
				// "2024-03-15", the month is parsed from positions 5 to 7.
				monthOrWeek = ParseDigits(text, start, start + 2);
				start += 2;
				if (monthOrWeek < 1 || monthOrWeek > monthOrWeekMax)
				{
					throw new Asn1Exception("bad value for " + fieldName);
				}
			}
			if ((flags & DAY) != 0)
			{
				int dayDigits = 3;
				dayMax = 366;
				if ((flags & MONTH) != 0)
				{
					dayMax = 31;
					dayDigits = 2;
				}
				else if ((flags & WEEK) != 0)
				{
					dayMax = 7;
					dayDigits = 1;
				}
				// The day needs a '-' followed by 2 digits within a month, 1 digit within a week,
				// or 3 digits for a day of the year. Its range is enforced only when the day is
				// written below.
				if (end - start < dayDigits + 1)
				{
					throw new Asn1Exception("string ends unexpectedly at day");
				}
				if (String.instancehelper_charAt(text, start++) != '-')
				{
					throw new Asn1Exception("expected '-' separator");
				}
				day = ParseDigits(text, start, start + dayDigits);
				start += dayDigits;
			}
			if (start < end)
			{
				throw new Asn1Exception("unexpected input for date");
			}
			// With ANY, the year is written unconstrained, matching the ANY branch in
			// DecodeDatePart. Otherwise a century uses the range 0 to 99 and a year goes through
			// EncodeYear.
			if ((flags & ANY) != 0)
			{
				encoder.encodeInt(year, true, true);
			}
			else if ((flags & CENTURY) != 0)
			{
				Asn1Integer.encodeValue(encoder, year, 0L, 99L);
			}
			else if ((flags & YEAR) != 0)
			{
				EncodeYear(encoder, year);
			}
			if ((flags & 6144) != 0)
			{
				Asn1Integer.encodeValue(encoder, (long)monthOrWeek, 1L, (long)monthOrWeekMax);
			}
			if ((flags & DAY) != 0)
			{
				Asn1Integer.encodeValue(encoder, (long)day, 1L, (long)dayMax);
			}
		}

		/// <summary>
		/// Returns end when the character is not found, or is found only at or beyond end. Callers
		/// therefore compare the result with end to detect a missing character.
		/// </summary>
		private static int IndexOf(string text, char ch, int from, int end)
		{
			int index = String.instancehelper_indexOf(text, (int)ch, from);
			if (index >= end || index == -1)
			{
				return end;
			}
			return index;
		}

		/// <summary>
		/// Parses decimal digits from start up to end. An empty range gives 0. A non-digit
		/// character throws NumberFormatException.
		/// </summary>
		private static int ParseDigits(string text, int start, int end)
		{
			int value = 0;
			for (int i = start; i < end; i++)
			{
				char c = String.instancehelper_charAt(text, i);
				if (c < '0' || c > '9')
				{
					throw new NumberFormatException(c.ToString());
				}
				value = value * 10 + (c - '0');
				// An int overflow wraps the value negative, and that is how the overflow is
				// detected here.
				if (value < 0)
				{
					throw new NumberFormatException("value outside range of int");
				}
			}
			return value;
		}

		/// <summary>
		/// Writes a 2-bit range index, then the year within that range. For example, 1999 is
		/// written as index 2 plus 1999 in the range 1749 to 2004, and 2024 as index 1 plus 2024 in
		/// the range 2021 to 2276.
		/// </summary>
		private static void EncodeYear(Asn1PerEncoder encoder, long year)
		{
			if (year >= 2005L)
			{
				if (year <= 2020L)
				{
					Asn1Integer.encodeValue(encoder, 0L, 0L, 3L);
					Asn1Integer.encodeValue(encoder, year, 2005L, 2020L);
					return;
				}
				if (year <= 2276L)
				{
					Asn1Integer.encodeValue(encoder, 1L, 0L, 3L);
					Asn1Integer.encodeValue(encoder, year, 2021L, 2276L);
					return;
				}
				// Years from 2277 to 9999, and from 0 to 1748 below, use index 3 with an
				// unconstrained integer.
				if (year <= 9999L)
				{
					Asn1Integer.encodeValue(encoder, 3L, 0L, 3L);
					encoder.encodeInt(year, true, true);
					return;
				}
				throw new Asn1Exception("year out of range 0..9999.");
			}
			if (year >= 1749L)
			{
				Asn1Integer.encodeValue(encoder, 2L, 0L, 3L);
				Asn1Integer.encodeValue(encoder, year, 1749L, 2004L);
				return;
			}
			if (year >= 0L)
			{
				Asn1Integer.encodeValue(encoder, 3L, 0L, 3L);
				encoder.encodeInt(year, true, true);
				return;
			}
			throw new Asn1Exception("year out of range 0..9999.");
		}

		/// <summary>
		/// Parses "hh[:mm][:ss][.f...][Z|±hh[:mm]]" according to the flags, checks each range, and
		/// then writes the fields in the order that DecodeTimePart reads them.
		/// </summary>
		private static void EncodeTimePart(Asn1PerEncoder encoder, string text, int start, int end, int flags)
		{
			int minutes = 0;
			int seconds = 0;
			long fraction = 0L;
			// Hours are always exactly two digits, whatever flags are set.
			int hours = ParseDigits(text, start, start + 2);
			if (hours > 24)
			{
				throw new Asn1Exception("hour > 24");
			}
			start += 2;
			if ((flags & MINUTES) != 0)
			{
				if (String.instancehelper_charAt(text, start++) != ':')
				{
					throw new Asn1Exception("expected minutes");
				}
				minutes = ParseDigits(text, start, start + 2);
				if (minutes > 59)
				{
					throw new Asn1Exception("minute > 59");
				}
				start += 2;
			}
			if ((flags & SECONDS) != 0)
			{
				if (String.instancehelper_charAt(text, start++) != ':')
				{
					throw new Asn1Exception("expected seconds");
				}
				seconds = ParseDigits(text, start, start + 2);
				if (seconds > 60)
				{
					throw new Asn1Exception("second > 60");
				}
				start += 2;
			}
			if ((flags & FRACTION) != 0)
			{
				// Exactly flags & FRACTION digits are read after a '.' or ',' separator. For
				// example, with 3 digits, ".250" is read as 250.
				int fractionDigits = flags & FRACTION;
				char separator = String.instancehelper_charAt(text, start++);
				if (separator != '.' && separator != ',')
				{
					throw new Asn1Exception("expected fraction");
				}
				fraction = Long.parseLong(String.instancehelper_substring(text, start, start + fractionDigits));
				start += fractionDigits;
			}
			// The 'Z' is checked but not encoded, because the decoder restores it from the UTC
			// flag.
			if ((flags & UTC) != 0 && String.instancehelper_charAt(text, start) != 'Z')
			{
				throw new Asn1Exception("expected UTC designation 'Z'");
			}
			Asn1Integer.encodeValue(encoder, (long)hours, 0L, 24L);
			if ((flags & MINUTES) != 0)
			{
				Asn1Integer.encodeValue(encoder, (long)minutes, 0L, 59L);
			}
			if ((flags & SECONDS) != 0)
			{
				Asn1Integer.encodeValue(encoder, (long)seconds, 0L, 60L);
			}
			if ((flags & FRACTION) != 0)
			{
				bool large = fraction > 999L;
				encoder.encodeBit(large);
				if (large)
				{
					encoder.encodeInt(fraction, true, true);
				}
				else
				{
					Asn1Integer.encodeValue(encoder, fraction, 0L, 999L);
				}
			}
			// The offset starts right after the last time field, such as "+05:30" in
			// "12:00:00+05:30".
			if ((flags & DIFF) != 0)
			{
				EncodeTimeDifference(encoder, text, start, end);
			}
		}

		/// <summary>
		/// The text is split at its first 'T'. The date is taken from before the 'T' and the time
		/// from after it, and they are encoded in that order.
		/// </summary>
		private static void EncodeDateTimePart(Asn1PerEncoder encoder, string text, int start, int end, int flags)
		{
			int separator = IndexOf(text, 'T', start, end);
			if (separator == end)
			{
				throw new Asn1Exception("Missing time separator 'T'");
			}
			EncodeDatePart(encoder, text, start, separator, flags);
			EncodeTimePart(encoder, text, separator + 1, end, flags);
		}

		/// <summary>
		/// Reads "R" followed by an optional count and then "/". It writes a presence bit and, when
		/// a count is given, the count as an unconstrained integer. For example, "R12/P1D" writes
		/// the bit true and 12, then returns 4.
		/// </summary>
		private static int EncodeRecurrence(Asn1PerEncoder encoder, string text)
		{
			if (String.instancehelper_charAt(text, 0) != 'R')
			{
				throw new Asn1Exception("Recurring interval should begin with R");
			}
			int length = String.instancehelper_length(text);
			int slash = IndexOf(text, '/', 1, length);
			if (slash == length)
			{
				throw new Asn1Exception("missing / after recurrences");
			}
			// A count is present only when there is at least one character between 'R' and '/'.
			// That count must not begin with '0'.
			if (slash >= 2)
			{
				if (String.instancehelper_charAt(text, 1) == '0')
				{
					throw new Asn1Exception("leading zero not allowed on recurrence");
				}
				int count = ParseDigits(text, 1, slash);
				encoder.encodeBit(true);
				encoder.encodeInt((long)count, true, true);
			}
			else
			{
				encoder.encodeBit(false);
			}
			return slash + 1;
		}

		/// <summary>
		/// Parses a duration such as "P1Y2DT3H". The variable field is the lowest slot whose
		/// designator may still come next, which keeps the order years, months, weeks, days, hours,
		/// minutes, seconds. Once all fields are parsed, the presence bits and values are written.
		/// </summary>
		private static void EncodeDurationPart(Asn1PerEncoder encoder, string text, int start, int end)
		{
			char[] chars = new char[end - start];
			String.instancehelper_getChars(text, start, end, chars, 0);
			int pos = 0;
			int length = chars.Length;
			long[] values = new long[9];
			bool[] present = new bool[9];
			if (chars[pos++] != 'P')
			{
				throw new Asn1Exception("Duration must begin with 'P'");
			}
			int field = 0;
			// Parsing stops after a fraction, because it must be the last number. It also stops
			// after weeks, because no later field may follow them. Any text left over is then
			// rejected by the end check.
			while (field < 7 && !present[7] && !present[2] && pos < length)
			{
				long number = 0L;
				// Once the date fields are exhausted (field 4), any remaining text must begin with
				// the 'T' separator.
				if (field == 4 && chars[pos] != 'T')
				{
					throw new Asn1Exception("Expected T separator in duration");
				}
				// A 'T' skips the remaining date slots. This makes a following 'M' match minutes
				// (slot 5) and not months (slot 1).
				if (field <= 4 && chars[pos] == 'T')
				{
					pos++;
					field = 4;
				}
				while (pos < length && '0' <= chars[pos] && chars[pos] <= '9')
				{
					int digit = chars[pos] - '0';
					// A 0 digit while the number is still 0 is rejected. This refuses leading
					// zeros and also any value written as plain "0".
					if (number == 0L && digit == 0)
					{
						throw new Asn1Exception("leading zero not allowed");
					}
					number = number * 10L + (long)digit;
					pos++;
				}
				int suffix = chars[pos++];
				// The fraction stores its digit count in slot 7 and its digit value in slot 8. For
				// example, "1.25S" gives 2 and 25, and the designator letter is read after the
				// fraction digits.
				if (suffix == '.' || suffix == ',')
				{
					present[7] = (present[8] = true);
					values[7] = (values[8] = 0L);
					while (pos < length && '0' <= chars[pos] && chars[pos] <= '9')
					{
						values[7] += 1L;
						values[8] = values[8] * 10L + (long)(chars[pos] - '0');
						pos++;
					}
					suffix = chars[pos++];
				}
				// The search for the suffix letter moves forward from the current slot. If the
				// search reaches slot 4 when it started in a date slot, the text lacked 'T'. For
				// example, in "P1H", the 'H' is reached without a 'T', so the text is rejected.
				int firstField = field;
				for (; field < 7; field++)
				{
					if (firstField < 4 && field == 4)
					{
						throw new Asn1Exception("Expected T separator in duration");
					}
					if (suffix == DurationDesignators[field])
					{
						present[field] = true;
						values[field] = number;
						break;
					}
				}
				if (field == 7)
				{
					throw new Asn1Exception("Incorrect duration suffix");
				}
				// A week count cannot be combined with years or months.
				if (field == 2 && (present[0] || present[1]))
				{
					throw new Asn1Exception("durations with weeks cannot have other fields");
				}
				field++;
			}
			if (pos != length)
			{
				throw new Asn1Exception("duration does not end when expected");
			}
			// Eight presence bits are written, one each for slots 0 to 7. Slot 8 is implied by
			// slot 7, as in DecodeDurationPart.
			for (int i = 0; i < 8; i++)
			{
				encoder.encodeBit(present[i]);
			}
			for (int i = 0; i < 9; i++)
			{
				if (present[i])
				{
					// A set bit means the value is above its DurationFieldLimits bound and is
					// written as an unconstrained integer. A clear bit means the value is written
					// within that bound.
					bool large = values[i] > (long)DurationFieldLimits[i];
					encoder.encodeBit(large);
					if (large)
					{
						encoder.encodeInt(values[i], true, true);
					}
					else
					{
						Asn1Integer.encodeValue(encoder, values[i], (i < 7) ? 0L : 1L, (long)DurationFieldLimits[i]);
					}
				}
			}
		}

		private static void EncodeInterval(Asn1PerEncoder encoder, string text, bool recurring, int startFlags, int endFlags)
		{
			try
			{
				int length = String.instancehelper_length(text);
				int start = 0;
				if (recurring)
				{
					start = EncodeRecurrence(encoder, text);
				}
				// The first '/' after any recurrence prefix separates the two parts. Neither a
				// date, a time nor a duration contains '/', so this split is unambiguous.
				int slash = IndexOf(text, '/', start, length);
				if (slash == length)
				{
					throw new Asn1Exception("interval missing '/' separator");
				}
				if ((startFlags & endFlags & DURATION) != 0)
				{
					throw new Asn1Exception("intervals cannot have two durations");
				}
				EncodeIntervalPart(encoder, text, start, slash, startFlags);
				EncodeIntervalPart(encoder, text, slash + 1, length, endFlags);
			}
			catch (IOException e)
			{
				throw new Asn1Exception(Throwable.instancehelper_toString(e));
			}
		}

		/// <summary>
		/// Dispatches on the flags: a duration, a date-time with 'T', a date alone, or a time
		/// alone.
		/// </summary>
		private static void EncodeIntervalPart(Asn1PerEncoder encoder, string text, int start, int end, int flags)
		{
			if ((flags & DURATION) != 0)
			{
				EncodeDurationPart(encoder, text, start, end);
				return;
			}
			bool hasDate = (flags & 31744) != 0;
			bool hasTime = (flags & 896) != 0;
			if (hasDate && hasTime)
			{
				EncodeDateTimePart(encoder, text, start, end, flags);
			}
			else if (hasDate)
			{
				EncodeDatePart(encoder, text, start, end, flags);
			}
			else
			{
				EncodeTimePart(encoder, text, start, end, flags);
			}
		}

		/// <summary>
		/// The offset needs a '+' or '-', then two hour digits up to 15, then an optional ":mm"
		/// with exactly two digits.
		/// </summary>
		private static void EncodeTimeDifference(Asn1PerEncoder encoder, string text, int start, int end)
		{
			int minutes = 0;
			bool hasMinutes = false;
			bool negative = false;
			char sign = String.instancehelper_charAt(text, start++);
			if (sign == '-')
			{
				negative = true;
			}
			else if (sign != '+')
			{
				throw new Asn1Exception("timezone diff require sign");
			}
			int hours = ParseDigits(text, start, start + 2);
			if (hours > 15)
			{
				throw new Asn1Exception("timezone diff hours out of range -15..15");
			}
			start += 2;
			if (start < end)
			{
				if (String.instancehelper_charAt(text, start++) != ':')
				{
					throw new Asn1Exception("only colon should follow 2 digit hour");
				}
				if (end - start != 2)
				{
					throw new Asn1Exception("timezone diff requires two digits for minutes");
				}
				minutes = ParseDigits(text, start, end);
				// Zero minutes are written as "no minutes". As a result, "+05:00" is encoded the
				// same way as "+05" and decodes as "+05". This is also why the decoder's minutes
				// range starts at 1.
				if (minutes > 0)
				{
					hasMinutes = true;
				}
				if (minutes > 59)
				{
					throw new Asn1Exception("timezone minutes out of range 0..59");
				}
			}
			encoder.encodeBit(hasMinutes);
			// The sign is a whole number with two possible values, 0 for '+' and 1 for '-',
			// matching the decodeConsWholeNumber(2L) read in DecodeTimeDifference.
			encoder.encodeConsWholeNumber(negative ? 1L : 0L, 2L);
			Asn1Integer.encodeValue(encoder, (long)hours, 0L, 15L);
			if (hasMinutes)
			{
				Asn1Integer.encodeValue(encoder, (long)minutes, 1L, 59L);
			}
		}
	}
}

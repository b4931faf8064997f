// Stand-in for java.util.Date, TimeZone, SimpleTimeZone, Calendar and GregorianCalendar with Java semantics (months from 0, field constants), over System.TimeZoneInfo.
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;

namespace java.util
{
	internal static class Epoch
	{
		internal static readonly global::System.DateTime Zero = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc);
		internal const long TicksPerMs = 10000L;
		internal static global::System.DateTime ToDateTime(long ms) { return Zero.AddTicks(ms * TicksPerMs); }
		internal static long ToMillis(global::System.DateTime dt)
		{
			long t = dt.Ticks - Zero.Ticks;
			return t >= 0 ? t / TicksPerMs : -((-t + TicksPerMs - 1) / TicksPerMs);
		}
		internal static long Now() { return ToMillis(global::System.DateTime.UtcNow); }
	}

	[global::System.Serializable]
	public class Date : java.lang.Object, Cloneable.__Interface, Comparable, java.io.Serializable.__Interface
	{
		private long fastTime;

		public Date() { fastTime = Epoch.Now(); }
		public Date(long date) { fastTime = date; }
		[global::System.Obsolete] public Date(int year, int month, int date) : this(year, month, date, 0, 0, 0) { }
		[global::System.Obsolete] public Date(int year, int month, int date, int hrs, int min) : this(year, month, date, hrs, min, 0) { }
		[global::System.Obsolete]
		public Date(int year, int month, int date, int hrs, int min, int sec)
		{
			var c = new GregorianCalendar(year + 1900, month, date, hrs, min, sec);
			fastTime = c.getTimeInMillis();
		}
		[HideFromJava] protected Date(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public virtual long getTime() { return fastTime; }
		public virtual void setTime(long time) { fastTime = time; }
		public virtual bool before(Date when) { return fastTime < when.getTime(); }
		public virtual bool after(Date when) { return fastTime > when.getTime(); }
		public virtual int compareTo(object o) { long t = ((Date)o).getTime(); return fastTime < t ? -1 : (fastTime == t ? 0 : 1); }
		public override bool equals(object o) { return o is Date d && d.getTime() == fastTime; }
		public override int hashCode() { return (int)fastTime ^ (int)(fastTime >> 32); }
		public override object clone() { return MemberwiseClone(); }

		private GregorianCalendar local() { var c = new GregorianCalendar(); c.setTimeInMillis(fastTime); return c; }
		[global::System.Obsolete] public virtual int getYear() { return local().get(Calendar.YEAR) - 1900; }
		[global::System.Obsolete] public virtual int getMonth() { return local().get(Calendar.MONTH); }
		[global::System.Obsolete] public virtual int getDate() { return local().get(Calendar.DATE); }
		[global::System.Obsolete] public virtual int getDay() { return local().get(Calendar.DAY_OF_WEEK) - 1; }
		[global::System.Obsolete] public virtual int getHours() { return local().get(Calendar.HOUR_OF_DAY); }
		[global::System.Obsolete] public virtual int getMinutes() { return local().get(Calendar.MINUTE); }
		[global::System.Obsolete] public virtual int getSeconds() { return local().get(Calendar.SECOND); }
		[global::System.Obsolete] public virtual int getTimezoneOffset() { return -TimeZone.getDefault().getOffset(fastTime) / 60000; }
		[global::System.Obsolete] public virtual void setYear(int y) { var c = local(); c.set(Calendar.YEAR, y + 1900); fastTime = c.getTimeInMillis(); }
		[global::System.Obsolete] public virtual void setMonth(int m) { var c = local(); c.set(Calendar.MONTH, m); fastTime = c.getTimeInMillis(); }
		[global::System.Obsolete] public virtual void setDate(int d) { var c = local(); c.set(Calendar.DATE, d); fastTime = c.getTimeInMillis(); }
		[global::System.Obsolete] public virtual void setHours(int h) { var c = local(); c.set(Calendar.HOUR_OF_DAY, h); fastTime = c.getTimeInMillis(); }
		[global::System.Obsolete] public virtual void setMinutes(int m) { var c = local(); c.set(Calendar.MINUTE, m); fastTime = c.getTimeInMillis(); }
		[global::System.Obsolete] public virtual void setSeconds(int s) { var c = local(); c.set(Calendar.SECOND, s); fastTime = c.getTimeInMillis(); }

		/// <summary>Java's "EEE MMM dd HH:mm:ss zzz yyyy" in the default zone.</summary>
		public override string toString()
		{
			return new java.text.SimpleDateFormat("EEE MMM dd HH:mm:ss zzz yyyy", Locale.US).format(this);
		}
		[global::System.Obsolete] public virtual string toGMTString()
		{
			var f = new java.text.SimpleDateFormat("d MMM yyyy HH:mm:ss 'GMT'", Locale.US);
			f.setTimeZone(TimeZone.getTimeZone("GMT"));
			return f.format(this);
		}
	}

	/// <summary>java.util.TimeZone over System.TimeZoneInfo (custom "GMT+hh:mm" ids as fixed offsets).</summary>
	[global::System.Serializable]
	public class TimeZone : java.lang.Object, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		public const int SHORT = 0;
		public const int LONG = 1;
		private static TimeZone defaultZone;
		private string id;
		internal global::System.TimeZoneInfo info;
		internal int fixedOffset;

		protected TimeZone() { }
		internal TimeZone(string id, global::System.TimeZoneInfo info) { this.id = id; this.info = info; }
		internal TimeZone(string id, int rawOffset) { this.id = id; fixedOffset = rawOffset; }

		public static TimeZone getTimeZone(string id)
		{
			if (id == null) throw new NullPointerException();
			if (id == "GMT" || id == "UTC" || id == "Z") return new TimeZone(id == "Z" ? "GMT" : id, 0);
			if ((id.StartsWith("GMT") || id.StartsWith("UTC")) && id.Length > 3)
			{
				int off = parseOffset(id.Substring(3));
				if (off != int.MinValue)
				{
					int a = global::System.Math.Abs(off) / 60000;
					return new TimeZone("GMT" + (off < 0 ? "-" : "+") + (a / 60).ToString("00") + ":" + (a % 60).ToString("00"), off);
				}
				return new TimeZone("GMT", 0);
			}
			global::System.TimeZoneInfo tzi = find(id);
			return tzi == null ? new TimeZone("GMT", 0) : new TimeZone(id, tzi);
		}

		private static global::System.TimeZoneInfo find(string id)
		{
			try { return global::System.TimeZoneInfo.FindSystemTimeZoneById(id); }
			catch (global::System.Exception) { }
			string alt = id == "Europe/Istanbul" || id == "Turkey" || id == "Asia/Istanbul" ? "Turkey Standard Time" : null;
			if (alt != null) { try { return global::System.TimeZoneInfo.FindSystemTimeZoneById(alt); } catch (global::System.Exception) { } }
			return null;
		}

		private static int parseOffset(string s)
		{
			if (s.Length < 2 || (s[0] != '+' && s[0] != '-')) return int.MinValue;
			int sign = s[0] == '-' ? -1 : 1;
			string b = s.Substring(1);
			int h, m = 0;
			int colon = b.IndexOf(':');
			if (colon >= 0) { if (!int.TryParse(b.Substring(0, colon), out h) || !int.TryParse(b.Substring(colon + 1), out m)) return int.MinValue; }
			else if (b.Length <= 2) { if (!int.TryParse(b, out h)) return int.MinValue; }
			else if (b.Length == 4) { if (!int.TryParse(b.Substring(0, 2), out h) || !int.TryParse(b.Substring(2), out m)) return int.MinValue; }
			else return int.MinValue;
			if (h > 23 || m > 59) return int.MinValue;
			return sign * (h * 3600000 + m * 60000);
		}

		public static TimeZone getDefault()
		{
			if (defaultZone == null)
			{
				var l = global::System.TimeZoneInfo.Local;
				defaultZone = new TimeZone(l.Id == "Local" || string.IsNullOrEmpty(l.Id) ? "GMT" : l.Id, l);
			}
			return (TimeZone)defaultZone.clone();
		}
		public static void setDefault(TimeZone zone) { defaultZone = zone; }
		public static string[] getAvailableIDs()
		{
			var l = new global::System.Collections.Generic.List<string>();
			foreach (var z in global::System.TimeZoneInfo.GetSystemTimeZones()) l.Add(z.Id);
			return l.ToArray();
		}

		public virtual string getID() { return id; }
		public virtual void setID(string id) { this.id = id; }
		public virtual int getRawOffset() { return info != null ? (int)info.BaseUtcOffset.TotalMilliseconds : fixedOffset; }
		public virtual void setRawOffset(int offset) { info = null; fixedOffset = offset; }
		/// <summary>Offset from UTC (with daylight saving) at the given UTC instant.</summary>
		public virtual int getOffset(long date)
		{
			if (info == null) return fixedOffset;
			var dt = Epoch.ToDateTime(date);
			return (int)info.GetUtcOffset(dt).TotalMilliseconds;
		}
		public virtual int getDSTSavings() { return useDaylightTime() ? 3600000 : 0; }
		public virtual bool useDaylightTime() { return info != null && info.SupportsDaylightSavingTime; }
		public virtual bool inDaylightTime(Date date) { return info != null && info.IsDaylightSavingTime(Epoch.ToDateTime(date.getTime())); }
		public virtual bool hasSameRules(TimeZone other) { return other != null && getRawOffset() == other.getRawOffset() && useDaylightTime() == other.useDaylightTime(); }

		/// <summary>UTC millis for a wall-clock time in this zone.</summary>
		internal long toUtc(long localMillis)
		{
			if (info == null) return localMillis - fixedOffset;
			int off = getOffset(localMillis - getRawOffset());
			long guess = localMillis - off;
			int off2 = getOffset(guess);
			return off2 == off ? guess : localMillis - off2;
		}

		public virtual string getDisplayName() { return getDisplayName(false, LONG); }
		public virtual string getDisplayName(bool daylight, int style)
		{
			if (info == null || style == SHORT)
			{
				int off = info == null ? fixedOffset : getRawOffset() + (daylight ? getDSTSavings() : 0);
				if (info == null && (id == "GMT" || id == "UTC")) return id;
				int a = global::System.Math.Abs(off) / 60000;
				return "GMT" + (off < 0 ? "-" : "+") + (a / 60).ToString("00") + ":" + (a % 60).ToString("00");
			}
			return daylight ? info.DaylightName : info.StandardName;
		}
		public virtual object clone() { return MemberwiseClone(); }
		public override bool equals(object o) { return o is TimeZone z && z.id == id && z.getRawOffset() == getRawOffset(); }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(id ?? "") ^ getRawOffset(); }
		public override string toString() { return GetType().FullName + "[id=\"" + id + "\",offset=" + getRawOffset() + "]"; }
	}

	[global::System.Serializable]
	public class SimpleTimeZone : TimeZone
	{
		public const int WALL_TIME = 0;
		public const int STANDARD_TIME = 1;
		public const int UTC_TIME = 2;
		public SimpleTimeZone(int rawOffset, string id) : base(id, rawOffset) { }
	}

	/// <summary>java.util.Calendar: a UTC instant plus broken-down fields in its zone.</summary>
	[global::System.Serializable]
	public abstract class Calendar : java.lang.Object, Cloneable.__Interface, Comparable, java.io.Serializable.__Interface
	{
		public const int ERA = 0, YEAR = 1, MONTH = 2, WEEK_OF_YEAR = 3, WEEK_OF_MONTH = 4, DATE = 5, DAY_OF_MONTH = 5, DAY_OF_YEAR = 6,
			DAY_OF_WEEK = 7, DAY_OF_WEEK_IN_MONTH = 8, AM_PM = 9, HOUR = 10, HOUR_OF_DAY = 11, MINUTE = 12, SECOND = 13, MILLISECOND = 14,
			ZONE_OFFSET = 15, DST_OFFSET = 16, FIELD_COUNT = 17;
		public const int JANUARY = 0, FEBRUARY = 1, MARCH = 2, APRIL = 3, MAY = 4, JUNE = 5, JULY = 6, AUGUST = 7, SEPTEMBER = 8,
			OCTOBER = 9, NOVEMBER = 10, DECEMBER = 11, UNDECIMBER = 12;
		public const int SUNDAY = 1, MONDAY = 2, TUESDAY = 3, WEDNESDAY = 4, THURSDAY = 5, FRIDAY = 6, SATURDAY = 7;
		public const int AM = 0, PM = 1;
		public const int ALL_STYLES = 0, SHORT = 1, LONG = 2;

		protected internal int[] fields = new int[FIELD_COUNT];
		protected internal bool[] _isSet = new bool[FIELD_COUNT];
		protected internal long time;
		protected internal bool isTimeSet;
		protected internal bool areFieldsSet;
		private int[] stamp = new int[FIELD_COUNT];
		private int nextStamp = 1;
		private TimeZone zone;
		private bool lenient = true;
		private int firstDayOfWeek = SUNDAY;
		private int minimalDaysInFirstWeek = 1;

		protected Calendar() : this(TimeZone.getDefault(), Locale.getDefault()) { }
		protected Calendar(TimeZone zone, Locale locale)
		{
			this.zone = zone;
			if (locale != null && !(locale.getCountry() == "US" || (locale.getCountry().Length == 0 && locale.getLanguage() == "en")))
			{
				firstDayOfWeek = MONDAY;
				minimalDaysInFirstWeek = locale.getCountry() == "TR" || locale.getLanguage() == "tr" ? 1 : 4;
			}
		}
		[HideFromJava] protected Calendar(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public static Calendar getInstance() { return new GregorianCalendar(); }
		public static Calendar getInstance(TimeZone zone) { return new GregorianCalendar(zone); }
		public static Calendar getInstance(Locale locale) { return new GregorianCalendar(locale); }
		public static Calendar getInstance(TimeZone zone, Locale locale) { return new GregorianCalendar(zone, locale); }

		protected abstract void computeTime();
		protected abstract void computeFields();

		protected internal void complete()
		{
			if (!isTimeSet) updateTime();
			if (!areFieldsSet) { computeFields(); areFieldsSet = true; for (int i = 0; i < FIELD_COUNT; i++) { _isSet[i] = true; } }
		}
		private void updateTime() { computeTime(); isTimeSet = true; }

		public virtual long getTimeInMillis() { if (!isTimeSet) updateTime(); return time; }
		public virtual void setTimeInMillis(long millis)
		{
			time = millis; isTimeSet = true; areFieldsSet = false;
			computeFields(); areFieldsSet = true;
			for (int i = 0; i < FIELD_COUNT; i++) { _isSet[i] = true; stamp[i] = 0; }
		}
		public Date getTime() { return new Date(getTimeInMillis()); }
		public void setTime(Date date) { setTimeInMillis(date.getTime()); }

		public virtual int get(int field)
		{
			if (field < 0 || field >= FIELD_COUNT) throw new ArrayIndexOutOfBoundsException(field);
			complete();
			return fields[field];
		}
		protected internal int internalGet(int field) { return fields[field]; }
		protected internal int stampOf(int field) { return _isSet[field] ? stamp[field] : -1; }
		protected internal bool wasSet(int field) { return _isSet[field] && stamp[field] > 0; }

		public virtual void set(int field, int value)
		{
			if (field < 0 || field >= FIELD_COUNT) throw new ArrayIndexOutOfBoundsException(field);
			if (areFieldsSet && !isTimeSet) { } // pending
			else if (isTimeSet && !areFieldsSet) complete();
			fields[field] = value;
			_isSet[field] = true;
			stamp[field] = nextStamp++;
			isTimeSet = false;
			areFieldsSet = false;
		}
		public void set(int year, int month, int date) { set(YEAR, year); set(MONTH, month); set(DATE, date); }
		public void set(int year, int month, int date, int hourOfDay, int minute) { set(year, month, date); set(HOUR_OF_DAY, hourOfDay); set(MINUTE, minute); }
		public void set(int year, int month, int date, int hourOfDay, int minute, int second) { set(year, month, date, hourOfDay, minute); set(SECOND, second); }

		public void clear()
		{
			for (int i = 0; i < FIELD_COUNT; i++) { fields[i] = 0; _isSet[i] = false; stamp[i] = 0; }
			isTimeSet = false; areFieldsSet = false;
		}
		public void clear(int field) { fields[field] = 0; _isSet[field] = false; stamp[field] = 0; isTimeSet = false; areFieldsSet = false; }
		public bool isSet(int field) { return _isSet[field]; }

		public abstract void add(int field, int amount);
		public virtual void roll(int field, bool up) { roll(field, up ? 1 : -1); }
		public virtual void roll(int field, int amount) { add(field, amount); }

		public virtual void setTimeZone(TimeZone value)
		{
			if (!isTimeSet && !areFieldsSet) { zone = value; return; }
			long t = getTimeInMillis();
			zone = value;
			setTimeInMillis(t);
		}
		public virtual TimeZone getTimeZone() { return zone; }
		public virtual void setLenient(bool l) { lenient = l; }
		public virtual bool isLenient() { return lenient; }
		public virtual void setFirstDayOfWeek(int v) { firstDayOfWeek = v; areFieldsSet = false; }
		public virtual int getFirstDayOfWeek() { return firstDayOfWeek; }
		public virtual void setMinimalDaysInFirstWeek(int v) { minimalDaysInFirstWeek = v; areFieldsSet = false; }
		public virtual int getMinimalDaysInFirstWeek() { return minimalDaysInFirstWeek; }

		public abstract int getMaximum(int field);
		public abstract int getMinimum(int field);
		public abstract int getActualMaximum(int field);
		public virtual int getActualMinimum(int field) { return getMinimum(field); }
		public virtual int getLeastMaximum(int field) { return getMaximum(field); }
		public virtual int getGreatestMinimum(int field) { return getMinimum(field); }

		public virtual bool before(object when) { return when is Calendar c && compareTo(c) < 0; }
		public virtual bool after(object when) { return when is Calendar c && compareTo(c) > 0; }
		public virtual int compareTo(object o) { long a = getTimeInMillis(), b = ((Calendar)o).getTimeInMillis(); return a < b ? -1 : (a == b ? 0 : 1); }
		public override bool equals(object o)
		{
			return o is Calendar c && c.getTimeInMillis() == getTimeInMillis() && lenient == c.lenient && firstDayOfWeek == c.firstDayOfWeek
				&& minimalDaysInFirstWeek == c.minimalDaysInFirstWeek && zone.equals(c.zone);
		}
		public override int hashCode() { long t = getTimeInMillis(); return (lenient ? 1 : 0) | (firstDayOfWeek << 1) | (minimalDaysInFirstWeek << 4) | (zone.hashCode() << 7) ^ (int)t ^ (int)(t >> 32); }
		public override object clone()
		{
			var c = (Calendar)MemberwiseClone();
			c.fields = (int[])fields.Clone();
			c._isSet = (bool[])_isSet.Clone();
			c.stamp = (int[])stamp.Clone();
			c.zone = (TimeZone)zone.clone();
			return c;
		}
		public override string toString() { return GetType().FullName + "[time=" + (isTimeSet ? time.ToString() : "?") + ",zone=" + zone.getID() + "]"; }
	}

	[global::System.Serializable]
	public class GregorianCalendar : Calendar
	{
		public const int BC = 0;
		public const int AD = 1;
		private static readonly int[] MAX = { 1, 292278994, 11, 53, 6, 31, 366, 7, 6, 1, 11, 23, 59, 59, 999, 14 * 3600000, 2 * 3600000 };
		private static readonly int[] MIN = { 0, 1, 0, 1, 0, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, -13 * 3600000, 0 };

		public GregorianCalendar() : this(TimeZone.getDefault(), Locale.getDefault()) { }
		public GregorianCalendar(TimeZone zone) : this(zone, Locale.getDefault()) { }
		public GregorianCalendar(Locale locale) : this(TimeZone.getDefault(), locale) { }
		public GregorianCalendar(TimeZone zone, Locale locale) : base(zone, locale) { setTimeInMillis(Epoch.Now()); }
		public GregorianCalendar(int year, int month, int dayOfMonth) : this(year, month, dayOfMonth, 0, 0, 0, 0) { }
		public GregorianCalendar(int year, int month, int dayOfMonth, int hourOfDay, int minute) : this(year, month, dayOfMonth, hourOfDay, minute, 0, 0) { }
		public GregorianCalendar(int year, int month, int dayOfMonth, int hourOfDay, int minute, int second) : this(year, month, dayOfMonth, hourOfDay, minute, second, 0) { }
		private GregorianCalendar(int year, int month, int dayOfMonth, int hourOfDay, int minute, int second, int millis) : base(TimeZone.getDefault(), Locale.getDefault())
		{
			set(ERA, AD);
			set(YEAR, year); set(MONTH, month); set(DAY_OF_MONTH, dayOfMonth);
			set(HOUR_OF_DAY, hourOfDay); set(MINUTE, minute); set(SECOND, second); set(MILLISECOND, millis);
		}
		[HideFromJava] protected GregorianCalendar(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public virtual bool isLeapYear(int year) { return (year % 4 == 0) && (year % 100 != 0 || year % 400 == 0); }

		private static long daysFromCivil(long y, int m, int d)
		{
			// m: 1..12
			y -= m <= 2 ? 1 : 0;
			long era = (y >= 0 ? y : y - 399) / 400;
			long yoe = y - era * 400;
			long doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
			long doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
			return era * 146097 + doe - 719468;
		}

		private static void civilFromDays(long z, out long y, out int m, out int d)
		{
			z += 719468;
			long era = (z >= 0 ? z : z - 146096) / 146097;
			long doe = z - era * 146097;
			long yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
			y = yoe + era * 400;
			long doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
			long mp = (5 * doy + 2) / 153;
			d = (int)(doy - (153 * mp + 2) / 5 + 1);
			m = (int)(mp < 10 ? mp + 3 : mp - 9);
			if (m <= 2) y++;
		}

		private static long floorDiv(long a, long b) { long q = a / b; if ((a % b != 0) && ((a < 0) != (b < 0))) q--; return q; }
		private static long floorMod(long a, long b) { return a - floorDiv(a, b) * b; }

		protected override void computeFields()
		{
			TimeZone z = getTimeZone();
			int offset = z.getOffset(time);
			long local = time + offset;
			long days = floorDiv(local, 86400000L);
			long msOfDay = floorMod(local, 86400000L);
			civilFromDays(days, out long y, out int m, out int d);
			int era = y > 0 ? AD : BC;
			fields[ERA] = era;
			fields[YEAR] = (int)(era == AD ? y : 1 - y);
			fields[MONTH] = m - 1;
			fields[DAY_OF_MONTH] = d;
			fields[DAY_OF_YEAR] = (int)(days - daysFromCivil(y, 1, 1)) + 1;
			fields[DAY_OF_WEEK] = (int)floorMod(days + 4, 7) + 1; // 1970-01-01 was a Thursday
			fields[DAY_OF_WEEK_IN_MONTH] = (d - 1) / 7 + 1;
			fields[HOUR_OF_DAY] = (int)(msOfDay / 3600000);
			fields[AM_PM] = fields[HOUR_OF_DAY] >= 12 ? PM : AM;
			fields[HOUR] = fields[HOUR_OF_DAY] % 12;
			fields[MINUTE] = (int)(msOfDay / 60000 % 60);
			fields[SECOND] = (int)(msOfDay / 1000 % 60);
			fields[MILLISECOND] = (int)(msOfDay % 1000);
			fields[ZONE_OFFSET] = z.getRawOffset();
			fields[DST_OFFSET] = offset - z.getRawOffset();
			fields[WEEK_OF_YEAR] = weekNumber(fields[DAY_OF_YEAR], fields[DAY_OF_WEEK]);
			fields[WEEK_OF_MONTH] = weekNumber(d, fields[DAY_OF_WEEK]);
			if (fields[WEEK_OF_YEAR] == 0)
			{
				// belongs to the last week of the previous year
				long prevYear = y - 1;
				int prevLen = isLeapYear((int)prevYear) ? 366 : 365;
				fields[WEEK_OF_YEAR] = weekNumber(fields[DAY_OF_YEAR] + prevLen, fields[DAY_OF_WEEK]);
			}
			else if (fields[MONTH] == DECEMBER)
			{
				int yearLen = isLeapYear((int)y) ? 366 : 365;
				int nextJan1Dow = (int)floorMod(fields[DAY_OF_WEEK] - 1 + (yearLen - fields[DAY_OF_YEAR] + 1), 7) + 1;
				int rel = (nextJan1Dow - getFirstDayOfWeek() + 7) % 7;
				int daysInFirstWeek = 7 - rel;
				if (daysInFirstWeek >= getMinimalDaysInFirstWeek())
				{
					int startOfFirstWeekDoy = yearLen + 1 - rel;
					if (fields[DAY_OF_YEAR] >= startOfFirstWeekDoy) fields[WEEK_OF_YEAR] = 1;
				}
			}
		}

		private int weekNumber(int dayOfPeriod, int dayOfWeek)
		{
			int periodStartDow = (dayOfWeek - getFirstDayOfWeek() - dayOfPeriod + 1) % 7;
			if (periodStartDow < 0) periodStartDow += 7;
			int weekNo = (dayOfPeriod + periodStartDow - 1) / 7;
			if ((7 - periodStartDow) >= getMinimalDaysInFirstWeek()) weekNo++;
			return weekNo;
		}

		protected override void computeTime()
		{
			int era = wasSet(ERA) || isSet(ERA) ? fields[ERA] : AD;
			long year = isSet(YEAR) ? fields[YEAR] : 1970;
			if (era == BC) year = 1 - year;
			long days;
			bool useDoy = isSet(DAY_OF_YEAR) && stampOf(DAY_OF_YEAR) > stampOf(DAY_OF_MONTH) && stampOf(DAY_OF_YEAR) > stampOf(MONTH);
			if (!isLenient()) validate();
			if (useDoy)
			{
				days = daysFromCivil(year, 1, 1) + fields[DAY_OF_YEAR] - 1;
			}
			else
			{
				long month = isSet(MONTH) ? fields[MONTH] : 0;
				year += floorDiv(month, 12);
				month = floorMod(month, 12);
				int dom = isSet(DAY_OF_MONTH) ? fields[DAY_OF_MONTH] : 1;
				days = daysFromCivil(year, (int)month + 1, 1) + dom - 1;
			}
			long hour;
			bool useHour = isSet(HOUR) && stampOf(HOUR) > stampOf(HOUR_OF_DAY);
			if (useHour) hour = fields[HOUR] + (isSet(AM_PM) && fields[AM_PM] == PM ? 12 : 0);
			else hour = isSet(HOUR_OF_DAY) ? fields[HOUR_OF_DAY] : 0;
			long ms = hour * 3600000L + (isSet(MINUTE) ? fields[MINUTE] : 0) * 60000L + (isSet(SECOND) ? fields[SECOND] : 0) * 1000L + (isSet(MILLISECOND) ? fields[MILLISECOND] : 0);
			long local = days * 86400000L + ms;
			if (wasSet(ZONE_OFFSET)) time = local - fields[ZONE_OFFSET] - (isSet(DST_OFFSET) ? fields[DST_OFFSET] : 0);
			else time = getTimeZone().toUtc(local);
		}

		private void validate()
		{
			for (int f = 0; f < FIELD_COUNT; f++)
			{
				if (!isSet(f) || f == ZONE_OFFSET || f == DST_OFFSET) continue;
				int v = fields[f];
				int max = f == DAY_OF_MONTH && isSet(MONTH) && isSet(YEAR) ? monthLength(fields[MONTH], fields[YEAR]) : MAX[f];
				if (v < MIN[f] || v > max) throw new IllegalArgumentException(fieldName(f));
			}
		}

		private static readonly string[] names = { "ERA", "YEAR", "MONTH", "WEEK_OF_YEAR", "WEEK_OF_MONTH", "DAY_OF_MONTH", "DAY_OF_YEAR", "DAY_OF_WEEK", "DAY_OF_WEEK_IN_MONTH", "AM_PM", "HOUR", "HOUR_OF_DAY", "MINUTE", "SECOND", "MILLISECOND", "ZONE_OFFSET", "DST_OFFSET" };
		private static string fieldName(int f) { return names[f]; }

		private int monthLength(int month, int year)
		{
			int[] len = { 31, isLeapYear(year) ? 29 : 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			return len[((month % 12) + 12) % 12];
		}

		public override void add(int field, int amount)
		{
			if (amount == 0) return;
			complete();
			switch (field)
			{
				case YEAR:
				case MONTH:
				{
					long months = (long)fields[YEAR] * 12 + fields[MONTH] + (field == YEAR ? (long)amount * 12 : amount);
					int y = (int)floorDiv(months, 12), m = (int)floorMod(months, 12);
					int dom = global::System.Math.Min(fields[DAY_OF_MONTH], monthLength(m, y));
					long msOfDay = fields[HOUR_OF_DAY] * 3600000L + fields[MINUTE] * 60000L + fields[SECOND] * 1000L + fields[MILLISECOND];
					setTimeInMillis(getTimeZone().toUtc((daysFromCivil(y, m + 1, dom)) * 86400000L + msOfDay));
					break;
				}
				case DATE:
				case DAY_OF_YEAR:
				case DAY_OF_WEEK:
				case WEEK_OF_YEAR:
				case WEEK_OF_MONTH:
				case DAY_OF_WEEK_IN_MONTH:
				{
					long d = field == DATE || field == DAY_OF_YEAR || field == DAY_OF_WEEK ? amount : amount * 7L;
					long local = time + getTimeZone().getOffset(time) + d * 86400000L;
					setTimeInMillis(getTimeZone().toUtc(local));
					break;
				}
				case ERA: set(ERA, fields[ERA] + amount); complete(); break;
				case AM_PM: setTimeInMillis(time + amount * 12L * 3600000L); break;
				case HOUR:
				case HOUR_OF_DAY: setTimeInMillis(time + amount * 3600000L); break;
				case MINUTE: setTimeInMillis(time + amount * 60000L); break;
				case SECOND: setTimeInMillis(time + amount * 1000L); break;
				case MILLISECOND: setTimeInMillis(time + amount); break;
				default: throw new IllegalArgumentException();
			}
		}

		public override int getMaximum(int field) { return MAX[field]; }
		public override int getMinimum(int field) { return MIN[field]; }
		public override int getLeastMaximum(int field)
		{
			switch (field) { case DAY_OF_MONTH: return 28; case DAY_OF_YEAR: return 365; case WEEK_OF_YEAR: return 52; case WEEK_OF_MONTH: return 4; }
			return MAX[field];
		}
		public override int getActualMaximum(int field)
		{
			complete();
			switch (field)
			{
				case DAY_OF_MONTH: return monthLength(fields[MONTH], fields[YEAR]);
				case DAY_OF_YEAR: return isLeapYear(fields[YEAR]) ? 366 : 365;
				case WEEK_OF_YEAR:
				{
					var c = (GregorianCalendar)clone();
					c.set(MONTH, DECEMBER); c.set(DAY_OF_MONTH, 31);
					int w = c.get(WEEK_OF_YEAR);
					if (w == 1) { c.add(DATE, -7); w = c.get(WEEK_OF_YEAR); }
					return w;
				}
				case WEEK_OF_MONTH:
				{
					var c = (GregorianCalendar)clone();
					c.set(DAY_OF_MONTH, monthLength(fields[MONTH], fields[YEAR]));
					return c.get(WEEK_OF_MONTH);
				}
			}
			return MAX[field];
		}
	}
}

/*
 * Converts between the ASN.1 Time choice used in X.509 structures and Java calendar values,
 * choosing UTCTime or GeneralizedTime by date. Decoding reads whichever choice is set and moves
 * UTCTime years of 2050 and later back a century. Encoding compares the instant against the shared
 * UTC threshold calendar, which the static constructor builds once.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	public class UtilTime
	{
		/// <summary>
		/// Shared threshold instant. RFC3280_TRESHOLDDATE returns this same object, so changing it
		/// changes how every later call encodes.
		/// </summary>
		internal static global::java.util.GregorianCalendar ThresholdCalendar;

		public static global::java.util.GregorianCalendar RFC3280_TRESHOLDDATE
		{
			get
			{
				return ThresholdCalendar;
			}
		}

		public UtilTime()
		{
		}

		public static global::java.util.Calendar timeToCalendar(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Time aTime)
		{
			if (aTime == null || aTime.getElement() == null)
			{
				return null;
			}
			try
			{
				int choiceId = aTime.getChoiceID();
				if (choiceId == 1)
				{
					global::com.garlabex.asn1j.runtime.Asn1UTCTime asn1UTCTime = (global::com.garlabex.asn1j.runtime.Asn1UTCTime)aTime.getElement();
					global::java.util.Calendar calendar = asn1UTCTime.getTime();
					// Field 1 is the year, so a decoded 2051 becomes 1951. The change is made on a
					// clone, so the calendar object returned by getTime is not modified.
					if (calendar.get(1) >= 2050)
					{
						global::java.util.Calendar calendar2 = (global::java.util.Calendar)calendar.clone();
						calendar2.set(1, calendar.get(1) - 100);
						return calendar2;
					}
					return calendar;
				}
				if (choiceId == 2)
				{
					global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime asn1GeneralizedTime = (global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime)aTime.getElement();
					return asn1GeneralizedTime.getTime();
				}
				// Any other choice ID, or a decoding error caught below, gives null rather than
				// throwing.
				return null;
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception e)
			{
				e.printStackTrace();
				return null;
			}
		}

		public static global::java.util.Date timeToDate(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Time aTime)
		{
			global::java.util.Calendar calendar = timeToCalendar(aTime);
			if (calendar != null)
			{
				return calendar.getTime();
			}
			return null;
		}

		public static global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Time calendarToTimeFor3280(global::java.util.Calendar aaCal)
		{
			global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Time time = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
			// Only the instant is copied into a UTC calendar, so the caller's time zone never
			// affects the encoding.
			global::java.util.GregorianCalendar gregorianCalendar = new global::java.util.GregorianCalendar(new global::java.util.SimpleTimeZone(0, "UTC"));
			gregorianCalendar.setTimeInMillis(aaCal.getTimeInMillis());
			// Instants at or after the threshold become GeneralizedTime with an empty fraction,
			// and earlier ones become UTCTime.
			if (!gregorianCalendar.before(ThresholdCalendar))
			{
				global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime asn1GeneralizedTime = new global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime();
				try
				{
					asn1GeneralizedTime.setTime(gregorianCalendar);
					asn1GeneralizedTime.setFraction("");
				}
				catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex)
				{
					// An encoding failure is wrapped in a runtime exception instead of returning a
					// half-filled Time.
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException("Certificate Expireation Date", ex);
				}
				time.set_generalTime(asn1GeneralizedTime);
			}
			else
			{
				global::com.garlabex.asn1j.runtime.Asn1UTCTime asn1UTCTime = new global::com.garlabex.asn1j.runtime.Asn1UTCTime();
				try
				{
					asn1UTCTime.setTime(gregorianCalendar);
				}
				catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex2)
				{
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException("Certificate Expireation Date", ex2);
				}
				time.set_utcTime(asn1UTCTime);
			}
			return time;
		}

		static UtilTime()
		{
			ThresholdCalendar = new global::java.util.GregorianCalendar(new global::java.util.SimpleTimeZone(0, "UTC"));
			// The value is in milliseconds since the Unix epoch, interpreted in UTC.
			ThresholdCalendar.setTimeInMillis(2524608000000L);
		}
	}
}

/*
 * Builds a transaction id from the current time: an underscore, then day of week, month, year,
 * hour, minute and second, joined without padding.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper {
    
    public class ETransIdManager : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getNewTransId()
        {
            Calendar calendar = Calendar.getInstance();
            Date now = calendar.getTime();
            // Date gives the year minus 1900, a zero-based month, and the day of week (0 is
            // Sunday) rather than the day of month.
            int year = now.getYear();
            int month = now.getMonth();
            int dayOfWeek = now.getDay();
            int hours = now.getHours();
            int minutes = now.getMinutes();
            int seconds = now.getSeconds();
            // Example: dayOfWeek 3, month 0, year 124 at 9:05:07 yields "_30124957".
            return new StringBuilder().append("_").append(dayOfWeek).append("").append(month).append("").append(year).append("").append(hours).append("").append(minutes).append("").append(seconds).toString();
        }
    }
}

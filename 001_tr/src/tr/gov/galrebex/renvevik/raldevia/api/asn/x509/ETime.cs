using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>An X.509 Time (UTCTime or GeneralizedTime).</summary>
    [Serializable]
    public class ETime : BaseASNWrapper
    {
        public ETime(Time aObject)
            : base(aObject)
        {
        }

        /// <summary>UTCTime through 2049, GeneralizedTime after (RFC 5280 4.1.2.5).</summary>
        public ETime(java.util.Calendar aTime)
            : base(UtilTime.calendarToTimeFor3280(aTime))
        {
        }

        [HideFromJava]
        protected ETime(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual java.util.Calendar getTime()
        {
            return UtilTime.timeToCalendar((Time)mObject);
        }

        public override string toString()
        {
            java.util.Calendar time = getTime();
            return time == null ? "null" : time.getTime().toString();
        }
    }
}

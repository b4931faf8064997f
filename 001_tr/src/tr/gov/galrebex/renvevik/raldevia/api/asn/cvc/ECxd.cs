using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cvc;
using tr.gov.galrebex.renvevik.raldevia.asn.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cvc
{
    /// <summary>The card-verifiable certificate's certificate expiry date: six BCD digits YYMMDD.</summary>
    [Serializable]
    public class ECxd : BaseASNWrapper
    {
        public ECxd(ExpiryDate aObject)
            : base(aObject)
        {
        }

        public ECxd(byte[] aBcdDate)
            : base(new ExpiryDate(aBcdDate))
        {
        }

        /// <summary>The date of aTime (its year, month and day).</summary>
        public ECxd(java.util.Calendar aTime)
            : base(new ExpiryDate(UtilBCD.date(aTime.get(java.util.Calendar.YEAR), aTime.get(java.util.Calendar.MONTH) + 1, aTime.get(java.util.Calendar.DAY_OF_MONTH))))
        {
        }

        [HideFromJava]
        protected ECxd(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual byte[] getByteValues()
        {
            return ((ExpiryDate)mObject).value;
        }
    }
}

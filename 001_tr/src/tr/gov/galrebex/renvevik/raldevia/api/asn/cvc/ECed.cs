using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cvc;
using tr.gov.galrebex.renvevik.raldevia.asn.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cvc
{
    /// <summary>The card-verifiable certificate's certificate effective date: six BCD digits YYMMDD.</summary>
    [Serializable]
    public class ECed : BaseASNWrapper
    {
        public ECed(CertificateEffectiveDate aObject)
            : base(aObject)
        {
        }

        public ECed(byte[] aBcdDate)
            : base(new CertificateEffectiveDate(aBcdDate))
        {
        }

        /// <summary>The date of aTime (its year, month and day).</summary>
        public ECed(java.util.Calendar aTime)
            : base(new CertificateEffectiveDate(UtilBCD.date(aTime.get(java.util.Calendar.YEAR), aTime.get(java.util.Calendar.MONTH) + 1, aTime.get(java.util.Calendar.DAY_OF_MONTH))))
        {
        }

        [HideFromJava]
        protected ECed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual byte[] getByteValues()
        {
            return ((CertificateEffectiveDate)mObject).value;
        }
    }
}

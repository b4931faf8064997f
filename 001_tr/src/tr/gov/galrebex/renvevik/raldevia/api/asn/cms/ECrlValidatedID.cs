using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>A CRL reference (CAdES CrlValidatedID): the CRL's hash and, optionally, issuer, issue time and number.</summary>
    [Serializable]
    public class ECrlValidatedID : BaseASNWrapper
    {
        public ECrlValidatedID(CrlValidatedID aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected ECrlValidatedID(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private CrlIdentifier identifier()
        {
            return ((CrlValidatedID)mObject).crlIdentifier;
        }

        public virtual int[] getDigestAlg()
        {
            return OtherHashReader.algorithm(((CrlValidatedID)mObject).crlHash);
        }

        public virtual byte[] getDigestValue()
        {
            return OtherHashReader.value(((CrlValidatedID)mObject).crlHash);
        }

        public virtual EName getCrlissuer()
        {
            return identifier() == null ? null : new EName(identifier().crlissuer);
        }

        public virtual java.util.Calendar getCrlIssuedTime()
        {
            return identifier() == null || identifier().crlIssuedTime == null ? null : identifier().crlIssuedTime.getTime();
        }

        public virtual java.math.BigInteger getCrlNumber()
        {
            return identifier() == null || identifier().crlNumber == null ? null : identifier().crlNumber.value;
        }
    }
}

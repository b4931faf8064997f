using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>The revocation values attribute (CAdES RevocationValues): CRLs and basic OCSP responses.</summary>
    [Serializable]
    public class ERevocationValues : BaseASNWrapper
    {
        public ERevocationValues(RevocationValues aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ERevocationValues(byte[] aBytes)
            : base(aBytes, new RevocationValues())
        {
        }

        [HideFromJava]
        protected ERevocationValues(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private RevocationValues rv()
        {
            return (RevocationValues)mObject;
        }

        public virtual int getCRLCount()
        {
            return rv().crlVals == null || rv().crlVals.elements == null ? 0 : rv().crlVals.elements.Length;
        }

        public virtual ECRL getCRL(int aIndex)
        {
            return new ECRL(rv().crlVals.elements[aIndex]);
        }

        public virtual int getBasicOCSPResponseCount()
        {
            return rv().ocspVals == null || rv().ocspVals.elements == null ? 0 : rv().ocspVals.elements.Length;
        }

        public virtual EBasicOCSPResponse getBasicOCSPResponse(int aIndex)
        {
            return new EBasicOCSPResponse(rv().ocspVals.elements[aIndex]);
        }
    }
}

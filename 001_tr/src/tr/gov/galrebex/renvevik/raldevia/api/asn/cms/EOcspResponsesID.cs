using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>An OCSP response reference (CAdES OcspResponsesID): responder, production time and, optionally, the response hash.</summary>
    [Serializable]
    public class EOcspResponsesID : BaseASNWrapper
    {
        public EOcspResponsesID(OcspResponsesID aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EOcspResponsesID(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private OcspResponsesID id()
        {
            return (OcspResponsesID)mObject;
        }

        public virtual int[] getDigestAlg()
        {
            return OtherHashReader.algorithm(id().ocspRepHash);
        }

        public virtual byte[] getDigestValue()
        {
            return OtherHashReader.value(id().ocspRepHash);
        }

        public virtual EResponderID getOcspResponderID()
        {
            return new EResponderID(id().ocspIdentifier.ocspResponderID);
        }

        public virtual java.util.Calendar getProducedAt()
        {
            return id().ocspIdentifier.producedAt.getTime();
        }
    }
}

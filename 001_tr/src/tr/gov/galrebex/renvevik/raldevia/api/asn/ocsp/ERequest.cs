using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>One certificate request of an OCSP request.</summary>
    [Serializable]
    public class ERequest : BaseASNWrapper<Request>
    {
        public ERequest(Request aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected ERequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual ECertID getReqCert()
        {
            return new ECertID(mObject.reqCert);
        }

        public virtual EExtensions getSingleRequestExtensions()
        {
            return mObject.singleRequestExtensions == null ? null : new EExtensions(mObject.singleRequestExtensions);
        }
    }
}

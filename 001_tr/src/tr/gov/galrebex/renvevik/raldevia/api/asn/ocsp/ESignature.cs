using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>The optional signature of an OCSP request.</summary>
    [Serializable]
    public class ESignature : BaseASNWrapper<Signature>
    {
        public ESignature(Signature aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected ESignature(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual EAlgorithmIdentifier getSignatureAlgorithm()
        {
            return new EAlgorithmIdentifier(mObject.signatureAlgorithm);
        }

        public virtual byte[] getSignature()
        {
            return mObject.signature.value;
        }

        public virtual java.util.List getCertificates()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            if (mObject.certs != null && mObject.certs.elements != null)
            {
                foreach (tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate certificate in mObject.certs.elements)
                {
                    result.add(new ECertificate(certificate));
                }
            }
            return result;
        }
    }
}

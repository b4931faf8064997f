using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>A basic OCSP response (RFC 6960 BasicOCSPResponse).</summary>
    [Serializable]
    public class EBasicOCSPResponse : BaseASNWrapper
    {
        public EBasicOCSPResponse(BasicOCSPResponse aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EBasicOCSPResponse(byte[] aBytes)
            : base(aBytes, new BasicOCSPResponse())
        {
        }

        [HideFromJava]
        protected EBasicOCSPResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private BasicOCSPResponse br()
        {
            return (BasicOCSPResponse)mObject;
        }

        public virtual EResponseData getTbsResponseData()
        {
            return new EResponseData(br().tbsResponseData);
        }

        public virtual java.util.Calendar getProducedAt()
        {
            return getTbsResponseData().getProducedAt();
        }

        public virtual int getSingleResponseCount()
        {
            return getTbsResponseData().getSingleResponseCount();
        }

        public virtual ESingleResponse getSingleResponse(int aIndex)
        {
            return getTbsResponseData().getSingleResponse(aIndex);
        }

        public virtual EAlgorithmIdentifier getSignatureAlgorithm()
        {
            return new EAlgorithmIdentifier(br().signatureAlgorithm);
        }

        public virtual byte[] getSignature()
        {
            return br().signature.value;
        }

        /// <summary>The DER encoding of the response data, the bytes the responder's signature covers.</summary>
        public virtual byte[] getTBSEncodedBytes()
        {
            return derEncode(br().tbsResponseData);
        }

        public virtual int getCertificateCount()
        {
            return br().certs == null || br().certs.elements == null ? 0 : br().certs.elements.Length;
        }

        public virtual ECertificate getCertificate(int aIndex)
        {
            return new ECertificate(br().certs.elements[aIndex]);
        }

        /// <summary>The certificates the responder included (a list of ECertificate).</summary>
        public virtual java.util.List getCertificates()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            for (int i = 0; i < getCertificateCount(); i++)
            {
                result.add(getCertificate(i));
            }
            return result;
        }
    }
}

using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>
    /// An OCSP response (RFC 6960 OCSPResponse): its status (0 successful) and, when successful,
    /// the basic response it carries.
    /// </summary>
    [Serializable]
    public class EOCSPResponse : BaseASNWrapper
    {
        /// <summary>id-pkix-ocsp-basic (1.3.6.1.5.5.7.48.1.1).</summary>
        private static readonly int[] ID_PKIX_OCSP_BASIC = { 1, 3, 6, 1, 5, 5, 7, 48, 1, 1 };

        [NonSerialized]
        private EBasicOCSPResponse mBasicResponse;

        public EOCSPResponse(OCSPResponse aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EOCSPResponse(byte[] aBytes)
            : base(aBytes, new OCSPResponse())
        {
        }

        [HideFromJava]
        protected EOCSPResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>A successful OCSP response carrying aBasicResponse.</summary>
        public static EOCSPResponse getEOCSPResponse(EBasicOCSPResponse aBasicResponse)
        {
            OCSPResponse response = new OCSPResponse(OCSPResponseStatus.successful(),
                new ResponseBytes(ID_PKIX_OCSP_BASIC, aBasicResponse.getEncoded()));
            return new EOCSPResponse(response);
        }

        /// <summary>0 successful, 1 malformedRequest, 2 internalError, 3 tryLater, 5 sigRequired, 6 unauthorized.</summary>
        public virtual int getResponseStatus()
        {
            return (int)((OCSPResponse)mObject).responseStatus.value;
        }

        /// <summary>The basic response, or null when the response carries none (unsuccessful status).</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public virtual EBasicOCSPResponse getBasicOCSPResponse()
        {
            if (mBasicResponse == null)
            {
                ResponseBytes bytes = ((OCSPResponse)mObject).responseBytes;
                if (bytes == null || bytes.response == null)
                {
                    return null;
                }
                mBasicResponse = new EBasicOCSPResponse(bytes.response.value);
            }
            return mBasicResponse;
        }

        /// <summary>The first single response, or null.</summary>
        public virtual ESingleResponse getSingleResponse()
        {
            EBasicOCSPResponse basic = getBasicOCSPResponse();
            return basic == null || basic.getSingleResponseCount() == 0 ? null : basic.getSingleResponse(0);
        }
    }
}

using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.common;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.signature
{
    /// <summary>
    /// Presents an operator MSS_SignatureRespType as an ISignatureResponse. Every read goes to
    /// the wrapped reply.
    /// </summary>
    public class RalrovanSignatureResponse : java.lang.Object, ISignatureResponse
    {
        private readonly MSS_SignatureRespType response;

        public RalrovanSignatureResponse(MSS_SignatureRespType aSignatureResponse)
        {
            response = aSignatureResponse;
        }

        public virtual Status getStatus()
        {
            return new Status(response.Status.StatusCode.Value, response.Status.StatusMessage);
        }

        public virtual string getMSSPTransID()
        {
            return response.MSSP_TransID;
        }

        /// <summary>
        /// The Base64Signature bytes, or null when the reply carries none (an asynchronous
        /// request's first answer, or an XML signature).
        /// </summary>
        public virtual byte[] getSignature()
        {
            if (response.MSS_Signature == null)
                return null;
            return response.MSS_Signature.Item as byte[];
        }
    }
}

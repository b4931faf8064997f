using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.common;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.status;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.status
{
    /// <summary>
    /// Presents an operator MSS_StatusRespType as an IStatusResponse. Every read goes to the
    /// wrapped reply.
    /// </summary>
    public class RalrovanStatusResponse : java.lang.Object, IStatusResponse
    {
        private readonly MSS_StatusRespType response;

        public RalrovanStatusResponse(MSS_StatusRespType aStatusResponse)
        {
            response = aStatusResponse;
        }

        public virtual Status getStatus()
        {
            return new Status(response.Status.StatusCode.Value, response.Status.StatusMessage);
        }

        public virtual byte[] getSignature()
        {
            if (response.MSS_Signature == null)
                return null;
            return response.MSS_Signature.Item as byte[];
        }
    }
}

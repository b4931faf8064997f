using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.signature
{
	/// <summary>
	/// An MSSP's answer to a signature request: a synchronous one carries the signature, an
	/// asynchronous one only the MSSP transaction id to query the status with.
	/// </summary>
	public interface ISignatureResponse
	{
		Status getStatus();

		string getMSSPTransID();

		byte[] getSignature();
	}
}

using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.status
{
	/// <summary>
	/// An MSSP's answer to a status query: the transaction's state and, once signed, the
	/// signature.
	/// </summary>
	public interface IStatusResponse
	{
		Status getStatus();

		byte[] getSignature();
	}
}

/*
 * Extends DepoOCSP with one byte array field whose setter keeps the caller's array reference and
 * whose getter returns that same reference.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>
	/// <font size="3">Attributes come from DepoOCSP</font> 
	/// </summary>
    public class DepoOCSPToWrite : DepoOCSP
    {
		public virtual void  setOCSPResponse(byte[] aOCSPResponse)
		{
			OCSPResponse = aOCSPResponse;
		}
		public virtual byte[] getOCSPResponse()
		{
			return OCSPResponse;
		}
		private byte[] OCSPResponse;
    }
}

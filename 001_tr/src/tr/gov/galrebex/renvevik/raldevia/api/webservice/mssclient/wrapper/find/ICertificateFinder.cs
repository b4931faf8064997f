namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find
{
	/// <summary>
	/// Fetches a mobile signing certificate (DER) from its issuer by serial number.
	/// </summary>
	public interface ICertificateFinder
	{
		byte[] find(string certSerial);
	}
}

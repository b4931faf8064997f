using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.profile
{
	/// <summary>
	/// An MSSP's answer to a profile query, whatever the operator's reply type.
	/// </summary>
	public interface IProfileResponse
	{
		Status getStatus();

		string getMSSUri();

		ProfileInfo getProfileInfo();

		tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getCertificate();
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted
{
	/// <summary>The trusted roots of a certificate store (the store and levels as for TrustedCertificateFinderFromECertStoreV2).</summary>
	public class TrustedCertificateFinderFromECertStore : TrustedCertificateFinderFromECertStoreV2
	{
	}
}

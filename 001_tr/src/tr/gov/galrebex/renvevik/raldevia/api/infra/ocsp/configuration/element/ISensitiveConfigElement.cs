namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	using BufferedCipher = tr.gov.galrebex.renvevik.raldevia.api.crypto.BufferedCipher;

	/// <summary>An OCSP responder configuration element that holds secrets (PINs, passwords, keys), which it wraps with a cipher before they are written.</summary>
	public interface ISensitiveConfigElement
	{
		void wrapSensitiveData(BufferedCipher cipher);
	}
}

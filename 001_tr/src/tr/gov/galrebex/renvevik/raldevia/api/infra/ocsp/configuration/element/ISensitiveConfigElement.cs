namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	/// <summary>
	/// Marks an OCSP responder configuration element that holds secrets (PINs, passwords, keys); the elements
	/// that must wrap theirs before writing have wrapSensitiveData(BufferedCipher) of their own.
	/// </summary>
	public interface ISensitiveConfigElement
	{
	}
}

/*
 * Converts the implementer into an X.509 EExtension, with the caller choosing the critical flag;
 * conversion may throw RALDEVIAException.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
	public interface ExtensionType
	{
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		EExtension toExtension(bool critical);
	}
}

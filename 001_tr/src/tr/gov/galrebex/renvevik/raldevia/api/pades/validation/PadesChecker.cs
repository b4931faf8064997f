/*
 * Runs one check against a PAdESSignature and reports the outcome as a ValidationResultDetail,
 * which carries a result type, a message and nested details.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation
{
	public interface PadesChecker
	{
		global::tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultDetail check(global::tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature paess);
	}
}

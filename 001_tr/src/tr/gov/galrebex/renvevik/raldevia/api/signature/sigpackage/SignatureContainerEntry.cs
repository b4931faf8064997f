/*
 * Links a SignatureContainer to its document name inside an ASiC package. PackageValidationResult
 * uses these entries as the keys of its result map.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.io;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage
{
	public interface SignatureContainerEntry
	{
		string getASiCDocumentName();

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer getContainer();
	}
}

/*
 * Result of validating a signature package: an overall PackageValidationResultType and a map,
 * typed by the Signature attribute, from SignatureContainerEntry to ContainerValidationResult.
 * Each entry pairs a container with its ASiC document name, so a result can be traced back to a
 * named document.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java;
using global::java.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage
{
	public interface PackageValidationResult
	{
		global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType getResultType();

		[Signature("()Ljava/util/Map<Ltr/gov/galrebex/renvevik/raldevia/api/signature/sigpackage/SignatureContainerEntry;Ltr/gov/galrebex/renvevik/raldevia/api/signature/ContainerValidationResult;>;")]
		global::java.util.Map getAllResults();
	}
}

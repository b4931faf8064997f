/*
 * Outcome of verifying a container's signatures, as returned by SignatureContainer.verifyAll. It
 * gives an overall ContainerValidationResultType, a map from Signature to
 * SignatureValidationResult, and a list of the invalid results. The map and the list are raw
 * java.util types, and their key and element types come from Signature attributes.
 */
using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	public interface ContainerValidationResult
	{
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureValidationResult;>;")]
		global::java.util.List getInvalidValidationResults();

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.ContainerValidationResultType getResultType();

		[Signature("()Ljava/util/Map<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signature;Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureValidationResult;>;")]
		global::java.util.Map getSignatureValidationResults();
	}
}

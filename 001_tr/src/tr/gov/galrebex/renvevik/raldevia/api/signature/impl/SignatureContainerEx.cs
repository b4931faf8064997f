/*
 * Extends SignatureContainer with two mutators. setSignaturePackage takes a SignaturePackage, the
 * same type that getPackage returns. detachSignature takes a Signature and declares
 * SignatureException. The Implements attribute repeats the SignatureContainer base for the Java
 * side.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.impl
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer"
	})]
	public interface SignatureContainerEx : global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer
	{
		void setSignaturePackage(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackage sp);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		void detachSignature(global::tr.gov.galrebex.renvevik.raldevia.api.signature.Signature s);
	}
}

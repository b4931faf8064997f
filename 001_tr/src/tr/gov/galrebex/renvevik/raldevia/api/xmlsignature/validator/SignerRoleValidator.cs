/*
 * Implements Validator with members that do no work: validate returns null whatever signature and
 * certificate it receives, and getName also returns null, so callers of either must handle a null
 * result.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class SignerRoleValidator : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.Validator
	{
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual ValidationResult validate(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			return null;
		}

		public virtual string getName()
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public SignerRoleValidator()
		{
		}
	}
}

/*
 * Implements Validator: getName reports the runtime class name, and validate returns null for any
 * signature and certificate without reading either.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class AttrAuthoritiesCertValuesValidator : global::java.lang.Object, Validator
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// Uses the runtime class, so a subclass reports its own fully qualified name rather
			// than this class's.
			return global::java.lang.Object.instancehelper_getClass(this).getName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttrAuthoritiesCertValuesValidator()
		{
		}

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual ValidationResult validate(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			return null;
		}
	}
}

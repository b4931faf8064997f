/*
 * Implements Validator by walking a signature's attribute certificate references. validate
 * descends through the qualifying and unsigned signature properties and fetches each reference by
 * index. getName reports the runtime class name. Every path through validate returns null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class AttributeCertificateRefsValidator : global::java.lang.Object, Validator
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// Uses the runtime class, so a subclass is named after itself.
			return global::java.lang.Object.instancehelper_getClass(this).getName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeCertificateRefsValidator()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual ValidationResult validate(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			// Any missing level (qualifying properties, unsigned signature properties or the
			// attribute certificate references) ends the walk early with null.
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			if ((object)qualifyingProperties != null)
			{
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = qualifyingProperties.getUnsignedSignatureProperties();
				if ((object)unsignedSignatureProperties != null)
				{
					tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttributeCertificateRefs attributeCertificateRefs = unsignedSignatureProperties.getAttributeCertificateRefs();
					if ((object)attributeCertificateRefs != null)
					{
						// Each reference from index 0 to count minus 1 is fetched in turn and its
						// value is not kept. With zero references the loop body never runs.
						for (int i = 0; i < attributeCertificateRefs.getCertificateReferenceCount(); i++)
						{
							attributeCertificateRefs.getCertificateReference(i);
						}
						return null;
					}
					return null;
				}
				return null;
			}
			return null;
		}
	}
}

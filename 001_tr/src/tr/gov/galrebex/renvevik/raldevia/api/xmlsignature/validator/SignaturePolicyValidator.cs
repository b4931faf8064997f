using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.profile;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	/// <summary>
	/// Checks the signature's SignaturePolicyIdentifier as the CAdES policy checker does: the policy hash must equal
	/// the digest of the policy document. A Turkish profile's document digest comes from the profile; any other
	/// policy document is read from the policy's URI qualifier when the validation settings allow it, through the
	/// policy's transforms. A signature with no policy identifier passes; an implied policy, a missing hash or a
	/// document that cannot be had fails.
	/// </summary>
	public class SignaturePolicyValidator : java.lang.Object, Validator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignaturePolicyValidator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationResult validate(XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			SignedSignatureProperties signedSignatureProperties = qualifyingProperties == null || qualifyingProperties.getSignedProperties() == null ? null : qualifyingProperties.getSignedProperties().getSignedSignatureProperties();
			SignaturePolicyIdentifier policyIdentifier = signedSignatureProperties == null ? null : signedSignatureProperties.getSignaturePolicyIdentifier();
			// Levels above EPES run this validator too; without a policy identifier there is nothing to check.
			if (policyIdentifier == null)
			{
				return this.Result(ValidationResultType.ValidResult, "validation.policy.none");
			}
			SignaturePolicyId policyId = policyIdentifier.getSignaturePolicyId();
			if (policyId == null)
			{
				return this.Result(ValidationResultType.InvalidResult, "validation.policy.noPolicyId");
			}
			DigestMethod digestMethod = policyId.getDigestMethod();
			byte[] hashValue = policyId.getDigestValue();
			if (digestMethod == null || hashValue == null)
			{
				return this.Result(ValidationResultType.InvalidResult, "validation.policy.noHash");
			}
			DigestAlg alg = digestMethod.getAlgorithm();
			byte[] digest;
			try
			{
				int[] policyOid = policyId.getPolicyId() == null || policyId.getPolicyId().getIdentifier() == null ? null : policyId.getPolicyId().getIdentifier().getOID();
				TurkishESigProfile signatureProfile = TurkishESigProfile.getSignatureProfile(policyOid);
				if (signatureProfile != null)
				{
					digest = signatureProfile.getDigestofProfile(alg.getOID());
				}
				else
				{
					byte[] policyBytes = this.GetPolicyDocument(aSignature.getContext(), policyId);
					if (policyBytes == null)
					{
						return this.Result(ValidationResultType.InvalidResult, "validation.policy.noDocument");
					}
					// A DER-encoded policy is re-encoded after its own signPolicyHash is checked, as the CAdES checker does.
					byte[] bytes = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.SignaturePolicyChecker.GetEncodedPolicy(policyBytes);
					if (bytes != null)
					{
						policyBytes = bytes;
					}
					digest = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(alg, policyBytes);
				}
			}
			catch (System.Exception ex)
			{
				if (IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
				return this.Result(ValidationResultType.InvalidResult, "validation.policy.digestFailed");
			}
			if (digest == null)
			{
				return this.Result(ValidationResultType.InvalidResult, "validation.policy.noDocument");
			}
			if (java.util.Arrays.equals(hashValue, digest))
			{
				return this.Result(ValidationResultType.ValidResult, "validation.policy.valid");
			}
			return this.Result(ValidationResultType.InvalidResult, "validation.policy.hashMismatch");
		}

		/// <summary>
		/// The policy document named by the first URI qualifier, after the policy's transforms; null when the settings
		/// do not allow reading it or no qualifier names one.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		private byte[] GetPolicyDocument(Context aContext, SignaturePolicyId aPolicyId)
		{
			if (aContext == null || aContext.getConfig() == null || aContext.getConfig().getValidationConfig() == null || !aContext.getConfig().getValidationConfig().isCheckPolicyURI())
			{
				return null;
			}
			for (int i = 0; i < aPolicyId.getPolicyQualifierCount(); i++)
			{
				string uri = aPolicyId.getPolicyQualifier(i).getURI();
				if (uri != null)
				{
					tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document document = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.Resolver.resolve(uri, aContext);
					if (aPolicyId.getTransforms() != null)
					{
						document = aPolicyId.getTransforms().apply(document);
					}
					return document.getBytes();
				}
			}
			return null;
		}

		private ValidationResult Result(ValidationResultType aType, string aCheckMessageKey)
		{
			return new ValidationResult(aType, I18n.translate("validation.policy.check", new object[0]), I18n.translate(aCheckMessageKey, new object[0]), null, java.lang.Object.instancehelper_getClass(this));
		}
	}
}

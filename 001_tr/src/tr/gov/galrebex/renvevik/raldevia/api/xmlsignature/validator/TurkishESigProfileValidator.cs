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
	/// The rules of the Turkish e-signature profiles (P1_1 to P4_1, known by the policy OID), as the CAdES and PAdES
	/// profile checkers apply them: the policy hash must use SHA-256, the signing time and the signing certificate
	/// must be present and, outside P1_1, the first signature timestamp must lie from 5 minutes before to 2 hours
	/// after the signing time. A signature under any other policy, or none, passes without checks.
	/// </summary>
	public class TurkishESigProfileValidator : java.lang.Object, Validator
	{
		private const int TimeToleranceSeconds = 300;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TurkishESigProfileValidator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationResult validate(XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			SignedSignatureProperties signedSignatureProperties = qualifyingProperties == null || qualifyingProperties.getSignedProperties() == null ? null : qualifyingProperties.getSignedProperties().getSignedSignatureProperties();
			SignaturePolicyIdentifier policyIdentifier = signedSignatureProperties == null ? null : signedSignatureProperties.getSignaturePolicyIdentifier();
			SignaturePolicyId policyId = policyIdentifier == null ? null : policyIdentifier.getSignaturePolicyId();
			TurkishESigProfile profile = policyId == null || policyId.getPolicyId() == null || policyId.getPolicyId().getIdentifier() == null ? null : TurkishESigProfile.getSignatureProfile(policyId.getPolicyId().getIdentifier().getOID());
			// Signatures outside the national profiles pass without any checks.
			if (profile == null)
			{
				return this.Result(ValidationResultType.ValidResult, "validation.turkishProfile.notInProfile");
			}
			// The policy hash must name exactly SHA-256; a missing one fails too.
			DigestMethod policyDigestMethod = policyId.getDigestMethod();
			if (policyDigestMethod == null || (object)policyDigestMethod.getAlgorithm() != (object)DigestAlg.phw)
			{
				return this.Result(ValidationResultType.InvalidResult, "validation.turkishProfile.policyDigestAlgorithm");
			}
			javax.xml.datatype.XMLGregorianCalendar signingTime = signedSignatureProperties.getSigningTime();
			if (signingTime == null)
			{
				return this.Result(ValidationResultType.InvalidResult, "validation.turkishProfile.noSigningTime");
			}
			if (signedSignatureProperties.getSigningCertificate() == null)
			{
				return this.Result(ValidationResultType.InvalidResult, "validation.turkishProfile.noSigningCertificate");
			}
			// P1_1 needs no timestamp. Every other profile requires one within the allowed window.
			if (profile != TurkishESigProfile.P1_1)
			{
				try
				{
					// Only the first encapsulated timestamp of the first signature timestamp is read; a missing one
					// throws and is reported below.
					java.util.Calendar timeStampTime = qualifyingProperties.getUnsignedSignatureProperties().getSignatureTimeStamp(0).getEncapsulatedTimeStamp(0).getTime();
					java.util.Calendar calendar = signingTime.toGregorianCalendar();
					bool outOfRange = false;
					// The calendar is shifted in place, so the later add of 7500 is relative to the already shifted
					// time: for a signing time of 10:00:00 the timestamp must fall between 09:55:00 and 12:00:00.
					calendar.@add(java.util.Calendar.SECOND, -TimeToleranceSeconds);
					if (calendar.after(timeStampTime))
					{
						outOfRange = true;
					}
					calendar.@add(java.util.Calendar.SECOND, 7500);
					if (timeStampTime.after(calendar))
					{
						outOfRange = true;
					}
					if (outOfRange)
					{
						return this.Result(ValidationResultType.InvalidResult, "validation.turkishProfile.timeStampOutOfRange");
					}
				}
				catch (System.Exception ex)
				{
					if (IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
					{
						throw;
					}
					return this.Result(ValidationResultType.InvalidResult, "validation.turkishProfile.timeStampCheckFailed");
				}
			}
			return this.Result(ValidationResultType.ValidResult, "validation.turkishProfile.valid");
		}

		private ValidationResult Result(ValidationResultType aType, string aCheckMessageKey)
		{
			return new ValidationResult(aType, I18n.translate("validation.turkishProfile.check", new object[0]), I18n.translate(aCheckMessageKey, new object[0]), null, java.lang.Object.instancehelper_getClass(this));
		}
	}
}

/*
 * Checks the attributes that a Turkish signature-policy profile requires of a PAdES signature.
 * After the policy OID is mapped to a profile, the policy digest algorithm must be krj, a
 * signing-time attribute must be present, and the npe signed attribute must be non-empty. Profiles
 * other than P1_1 also need a document timestamp that falls in a window around the signing time.
 * Each failed requirement returns qlz with its own message, a signature meeting all of them
 * returns qly, and a missing policy or unknown profile returns null.
 */
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.profile;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.asn.algorithms;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check
{
	public class PadesTurkishProfileAttributesChecker : PadesChecker
	{
		/// <summary>
		/// This is how far, in seconds, a document timestamp may precede the signing time.
		/// </summary>
		private const int TimeToleranceSeconds = 300;

		public virtual ValidationResultDetail check(PAdESSignature signature)
		{
			string msg = CMSSignatureI18n.getMsg(E_KEYS.nzj, new string[0]);
			string msg2 = CMSSignatureI18n.getMsg(E_KEYS.nxy, new string[0]);
			tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier signaturePolicy = signature.getSignaturePolicy();
			if (signaturePolicy == null)
			{
				return null;
			}
			int[] value = signaturePolicy.getPolicyId().getValue();
			TurkishESigProfile signatureProfile = TurkishESigProfile.getSignatureProfile(value);
			if (signatureProfile != null)
			{
				DigestAlg digestAlg = signaturePolicy.getDigestAlg();
				// A missing digest algorithm fails in the same way as a different one.
				if (digestAlg == null || digestAlg.getOID() != _algorithmsValues.krj)
				{
					msg2 = CMSSignatureI18n.getMsg(E_KEYS.nya, new string[0]);
					return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), msg, msg2, ValidationResultType.qlz);
				}
				if (signature.getSigningTimeAttrFromM() == null)
				{
					msg2 = CMSSignatureI18n.getMsg(E_KEYS.nyb, new string[0]);
					return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), msg, msg2, ValidationResultType.qlz);
				}
				// The npe attribute is read from the signer info of the underlying object, which
				// the cast requires to be a CMSSignatureImpl.
				List signedAttribute = ((CMSSignatureImpl)signature.getUnderlyingObject()).getSigner().getSignerInfo().getSignedAttribute(AttributeOIDs.npe);
				if (signedAttribute == null || signedAttribute.size() == 0)
				{
					msg2 = CMSSignatureI18n.getMsg(E_KEYS.nyc, new string[0]);
					return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), msg, msg2, ValidationResultType.qlz);
				}
				if (signatureProfile != TurkishESigProfile.P1_1)
				{
					bool outOfRange = false;
					Calendar calendar = signature.getSigningTimeAttrFromM();
					Calendar docTimeStampTime = signature.getDocTimeStampTime();
					if (docTimeStampTime != null)
					{
						// For example, with a signing time of 12:00:00 the calendar first moves to
						// 11:55:00, and a timestamp before that is out of range. The next add
						// moves it to 14:00:00 (−300 + 7500 = +7200 s), and a timestamp after that
						// is also out of range.
						calendar.add(Calendar.SECOND, -TimeToleranceSeconds);
						if (calendar.after(docTimeStampTime))
						{
							outOfRange = true;
						}
						calendar.add(Calendar.SECOND, 7500);
						if (docTimeStampTime.after(calendar))
						{
							outOfRange = true;
						}
						if (outOfRange)
						{
							msg2 = CMSSignatureI18n.getMsg(E_KEYS.nyd, new string[0]);
							return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), msg, msg2, ValidationResultType.qlz);
						}
					}
					else
					{
						// A profile other than P1_1 that has no document timestamp fails outright.
						msg2 = CMSSignatureI18n.getMsg(E_KEYS.nwk, new string[0]);
						return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), msg, msg2, ValidationResultType.qlz);
					}
				}
				return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), msg, msg2, ValidationResultType.qly);
			}
			return null;
		}
	}
}

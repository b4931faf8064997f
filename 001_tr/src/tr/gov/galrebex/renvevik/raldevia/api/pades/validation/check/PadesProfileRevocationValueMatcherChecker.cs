/*
 * Checks a PAdES signature that carries a known Turkish signature-policy profile against the
 * revocation data in the CertificateStatusInfo passed to the constructor. The policy OID selects
 * the profile. For P3_1 the stored CRL statuses are searched, and for P4_1 the stored OCSP
 * response statuses. The first entry with the sought status yields a qly result. Four listed
 * signature types, a search with no match, and any exception all yield qlz instead.
 */
using System;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.profile;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check
{
	public class PadesProfileRevocationValueMatcherChecker : PadesChecker
	{
		/// <summary>
		/// Holds the CRL and OCSP status lists that check searches.
		/// </summary>
		internal CertificateStatusInfo certificateStatusInfo;

		public PadesProfileRevocationValueMatcherChecker(CertificateStatusInfo aCsi)
		{
			this.certificateStatusInfo = aCsi;
		}

		public virtual ValidationResultDetail check(PAdESSignature signature)
		{
			tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier signaturePolicy = signature.getSignaturePolicy();
			// Without a policy the check does not apply, so null is returned instead of a result;
			// an OID that maps to no TurkishESigProfile is treated the same way just below.
			if (signaturePolicy == null)
			{
				return null;
			}
			int[] value = signaturePolicy.getPolicyId().getValue();
			TurkishESigProfile signatureProfile = TurkishESigProfile.getSignatureProfile(value);
			if (signatureProfile == null)
			{
				return null;
			}
			// These are the default messages; resultMessage is switched to nxx on every path that
			// returns qlz.
			string checkMessage = CMSSignatureI18n.getMsg(E_KEYS.nzi, new string[0]);
			string resultMessage = CMSSignatureI18n.getMsg(E_KEYS.nxw, new string[0]);
			try
			{
				SignatureType signatureType = signature.getSignatureType();
				// Any of these four signature types ends the check with qlz before the profile is
				// looked at.
				if (signatureType == SignatureType.qln || signatureType == SignatureType.qlo || signatureType == SignatureType.qlp || signatureType == SignatureType.qlq)
				{
					resultMessage = CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0]);
					return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qlz);
				}
				// For P3_1 a single CRL whose status is ngn is enough for qly; an empty list, or
				// one with no such entry, falls through to qlz.
				if (signatureProfile == TurkishESigProfile.P3_1)
				{
					List cRLInfoList = this.certificateStatusInfo.getCRLInfoList();
					Iterator iterator = cRLInfoList.iterator();
					while (iterator.hasNext())
					{
						CRLStatusInfo cRLStatusInfo = (CRLStatusInfo)iterator.next();
						if (cRLStatusInfo.getCRLStatus() == CRLStatus.ngn)
						{
							return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qly);
						}
					}
					resultMessage = CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0]);
					return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qlz);
				}
				// For P4_1 the same search runs over OCSP responses, looking for the nil status.
				if (signatureProfile == TurkishESigProfile.P4_1)
				{
					List ocspresponseInfoList = this.certificateStatusInfo.getOCSPResponseInfoList();
					Iterator iterator2 = ocspresponseInfoList.iterator();
					while (iterator2.hasNext())
					{
						OCSPResponseStatusInfo oCSPResponseStatusInfo = (OCSPResponseStatusInfo)iterator2.next();
						if (oCSPResponseStatusInfo.getOCSPResponseStatus() == OCSPResponseStatusInfo.OCSPResponseStatus.nil)
						{
							return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qly);
						}
					}
					resultMessage = CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0]);
					return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qlz);
				}
			}
			catch (Exception)
			{
				// Any exception while reading the type or the lists, such as a list entry that
				// fails the cast, is reported as qlz rather than thrown.
				resultMessage = CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0]);
				return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qlz);
			}
			// Profiles other than P3_1 and P4_1 need no revocation match and pass with qly.
			return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, resultMessage, ValidationResultType.qly);
		}
	}
}

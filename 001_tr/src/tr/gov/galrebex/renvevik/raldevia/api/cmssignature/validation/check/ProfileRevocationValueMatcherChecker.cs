/*
 * Checks whether a signer's revocation data fits its Turkish e-signature profile. For profile P3_1
 * it looks for a CRL entry with status ngn, and for P4_1 it looks for an OCSP response with status
 * nil. Signature types obd, obe, obf and obg skip that search unless SignMode is set. A found
 * entry gives true with status ocp. A failed or skipped search, or a RALDEVIAException, gives
 * false with status ocq. Any other profile passes without reading StatusInfo.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.profile;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{

    public class ProfileRevocationValueMatcherChecker : BaseChecker
    {
        /// <summary>
        /// Supplies the CRL and OCSP status lists that _check searches. It is read only, never
        /// replaced after construction.
        /// </summary>
        internal CertificateStatusInfo StatusInfo;
        /// <summary>
        /// When true, it forces the list search even for the four signature types that would
        /// otherwise skip it.
        /// </summary>
        internal bool SignMode;

        public ProfileRevocationValueMatcherChecker(CertificateStatusInfo aCsi, bool aSign)
        {
            StatusInfo = aCsi;
            SignMode = aSign;
        }

        /// <summary>
        /// Same as calling the two-argument constructor with aSign false.
        /// </summary>
        public ProfileRevocationValueMatcherChecker(CertificateStatusInfo aCsi)
        {
            StatusInfo = aCsi;
            SignMode = false;
        }

        protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
        {
            // The checker name is set before the try block, so it is recorded even when the
            // exception path returns.
            aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nzi, new string[0]), ikvm.@internal.ClassLiteral<ProfileRevocationValueMatcherChecker>.Value);
            try
            {
                TurkishESigProfile profile = aSigner.getSignerInfo().getProfile();
                ESignatureType type = aSigner.getType();
                // Stays true for every signature type except the four listed below.
                bool revocationRequired = true;
                if (((object)type) == (object)ESignatureType.obd
                    || ((object)type) == (object)ESignatureType.obe
                    || ((object)type) == (object)ESignatureType.obf
                    || ((object)type) == (object)ESignatureType.obg)
                {
                    revocationRequired = false;
                }

                if (((object)profile) == (object)TurkishESigProfile.P3_1)
                {
                    // If the search is skipped, control falls to the failure lines. For example, a
                    // P3_1 signer of type obd with SignMode false always returns false.
                    if (revocationRequired || SignMode)
                    {
                        java.util.List crlInfoList = StatusInfo.getCRLInfoList();
                        java.util.Iterator iterator = crlInfoList.iterator();
                        while (iterator.hasNext())
                        {
                            CRLStatusInfo crlStatusInfo = (CRLStatusInfo)(object)iterator.next();
                            // The first matching entry ends the check. An empty list, or one with
                            // no ngn entry, reaches the failure lines.
                            if (((object)crlStatusInfo.getCRLStatus()) == (object)CRLStatus.ngn)
                            {
                                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxw, new string[0])));
                                aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
                                return true;
                            }
                        }
                    }
                    // Same failure result as the P4_1 branch and the catch block.
                    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0])));
                    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
                    return false;
                }

                if (((object)profile) == (object)TurkishESigProfile.P4_1)
                {
                    if (revocationRequired || SignMode)
                    {
                        java.util.List ocspInfoList = StatusInfo.getOCSPResponseInfoList();
                        java.util.Iterator iterator = ocspInfoList.iterator();
                        while (iterator.hasNext())
                        {
                            OCSPResponseStatusInfo ocspStatusInfo = (OCSPResponseStatusInfo)(object)iterator.next();
                            // Mirrors the CRL loop, comparing against the nested
                            // OCSPResponseStatus value nil instead.
                            if (((object)ocspStatusInfo.getOCSPResponseStatus()) == (object)OCSPResponseStatusInfo.OCSPResponseStatus.nil)
                            {
                                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxw, new string[0])));
                                aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
                                return true;
                            }
                        }
                    }
                    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0])));
                    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
                    return false;
                }
            }
            catch (RALDEVIAException)
            {
                // Only RALDEVIAException is caught here, so any other exception propagates to the
                // caller with no status set.
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxx, new string[0])));
                aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
                return false;
            }

            // Reached only when the profile is neither P3_1 nor P4_1, so StatusInfo is never
            // consulted on this path.
            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxw, new string[0])));
            aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
            return true;
        }
    }
}

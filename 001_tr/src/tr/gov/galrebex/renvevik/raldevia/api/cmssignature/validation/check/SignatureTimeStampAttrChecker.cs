/*
 * Validates every signature time-stamp attribute among a signer's unsigned attributes. _check
 * collects the attributes for AttributeOIDs.nov and parses the first value of each as a
 * ContentInfo wrapping SignedData. It runs five time-stamp checkers on each one and adds each
 * checker's result as a sub-result of the caller's CheckerResult. A missing or unreadable
 * attribute, or any failing sub-check, makes it return false; only when all sub-checks pass does
 * it set status ocp and return true.
 */
using System;
using System.Collections.Generic;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
    public class SignatureTimeStampAttrChecker : BaseChecker
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignatureTimeStampAttrChecker()
        {
        }

        /// <summary>
        /// The same aSigner is passed to every sub-checker; each time-stamp's SignedData reaches
        /// them through their constructors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
        {
            aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nyx, new string[0]), ikvm.runtime.Util.getClassFromTypeHandle(typeof(SignatureTimeStampAttrChecker).TypeHandle));
            List list;
            try
            {
                list = aSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov);
                // Having no time-stamp attribute is reported with status ocr, which differs from
                // the ocp success status.
                if (list.isEmpty())
                {
                    aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwk, new string[0])));
                    aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocr);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A java.lang.Exception while reading attributes adds the cause and returns false
                // without setting a status; other throwables are rethrown.
                java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }
                aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwl, new string[0]), mapped));
                return false;
            }
            // allValid accumulates over all attributes and all sub-checkers; it starts true, so a
            // run where everything passes keeps it true.
            bool allValid = true;
            Iterator iterator = list.iterator();
            while (iterator.hasNext())
            {
                tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute attribute = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute) iterator.next();
                // A new checker list is built for each attribute, binding every checker to that
                // attribute's SignedData.
                List checkers = new ArrayList();
                tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData signedData;
                try
                {
                    // Only value 0 of each attribute is parsed; a parse failure returns false at
                    // once, leaving in place the sub-results already added for earlier attributes.
                    tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo contentInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo(attribute.getValue(0));
                    signedData = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData(contentInfo.getContent());
                }
                catch (Exception ex)
                {
                    java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (mapped == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwn, new string[0]), mapped));
                    return false;
                }
                TimeStampSignatureChecker signatureChecker = new TimeStampSignatureChecker(signedData);
                // The time and message-digest checkers also receive TS_Type.odo along with the
                // SignedData.
                TimeStampTimeChecker timeChecker = new TimeStampTimeChecker(Types.TS_Type.odo, signedData);
                TimeStampMessageDigestChecker digestChecker = new TimeStampMessageDigestChecker(Types.TS_Type.odo, signedData);
                TimeStampCertificateChecker certificateChecker = new TimeStampCertificateChecker(signedData);
                SigningTimeChecker signingTimeChecker = new SigningTimeChecker(signedData);
                checkers.add(signatureChecker);
                checkers.add(timeChecker);
                checkers.add(digestChecker);
                checkers.add(certificateChecker);
                checkers.add(signingTimeChecker);
                Iterator checkerIterator = checkers.iterator();
                while (checkerIterator.hasNext())
                {
                    Checker checker = (Checker) checkerIterator.next();
                    CheckerResult result = new CheckerResult();
                    // Each sub-checker shares this checker's parameter map and writes to its own
                    // new CheckerResult.
                    checker.setParameters(getParameters());
                    bool passed = checker.check(aSigner, result);
                    // check runs before the && is evaluated, so every sub-checker executes even
                    // after a failure; for example, results true, false, true leave allValid false
                    // while all three results are still added.
                    allValid = allValid && passed;
                    aCheckerResult.addCheckerResult(result);
                }
            }
            // On failure the nwn message is added but no status is set.
            if (!allValid)
            {
                aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwn, new string[0])));
                return false;
            }
            aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwm, new string[0])));
            aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocp);
            return true;
        }
    }
}

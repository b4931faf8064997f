/*
 * Validates a CMS signer's certificate at a chosen reference time and records the outcome,
 * messages and status in a CheckerResult. _check stores the signer, picks the reference time
 * through getTimeForValidation, decides whether finders are closed and whether strict references
 * apply, then calls checkCertificateAtTime. That method collects the policy, certificates, CRLs
 * and OCSP responses from the checker parameters, builds a validation system, optionally swaps its
 * revocation checkers for one fed only from the signature's complete references, and runs the
 * validation. For some signers a profile matcher checker then runs, and its result is combined
 * with the certificate result.
 */
using System;
using System.Collections.Generic;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
    /// <summary>
    /// Parameters are read through getParameters() from BaseChecker, using keys taken from the
    /// texts table, so callers must store values under those same keys with the expected Java
    /// types.
    /// </summary>
    public class CertificateChecker : global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.BaseChecker
    {
        /// <summary>
        /// When true, revocation data comes only from what findRevocationInfos resolves from the
        /// signer's complete certificate and revocation references, and user CRL and OCSP sets are
        /// not handed to the validation system; _check may overwrite this value, and the new value
        /// stays for later calls on the same instance.
        /// </summary>
        private bool strictReferences;
        /// <summary>
        /// Stored by _check and read by findRevocationInfos, so strict-reference validation depends
        /// on _check having run first on this instance.
        /// </summary>
        private tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer signer;
        /// <summary>
        /// Entries are used both as parameter lookup keys and as log or message text, and code
        /// refers to them only by index, so reordering the entries changes which key or message
        /// every index points to.
        /// </summary>
        private static readonly string[] texts;

        /// <summary>
        /// Builds the texts table once per type, before any instance method can use an index.
        /// </summary>
        static CertificateChecker()
        {
            // Each entry is passed through decodeText, and identical inputs yield the same
            // interned string.
            texts = new string[]
            {
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB!\u0001!zS>\u0001,;N9\u0008-;A8\u001Cb"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB1\u000B0~I4\u000Bb"),
                decodeText("\u0014\u000B0o\u00076\0&;u2\u0018-xF#\u0007-u\u0007\u0005\u000B$~U2\0!~\u00074\u00017uS$N&tB$N,tSw\u0003#oD?Ob"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N!~U#N4zK>\n#oBw\r'iS>\u0008+xF#\u0007-u\u00071"),
                decodeText("w\"+hSk+\0zT>\r\rXt\u0007<'hW8\01~\u0019"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB!\u0001!zS>\u0001,;N9\u0008-;A8\u001Cb"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB1\u000B0~I4\u000Bb"),
                decodeText("w\"+hSk+\u0001~U#\u0007$rD6\u001A'%"),
                decodeText("\u0014\u000B0o\u00076\0&;u2\u0018-xF#\u0007-u\u0007\u0005\u000B$~U2\0!~\u00074\u00017uS$N&tB$N,tSw\u0003#oD?Ob"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N\u0010~Q8\r#oN8\0\u000BuA8##k\u00070\u000B,~U6\u001A+tI"),
                decodeText("\u0014\u000F,;I8\u001AbxU2\u000F6~\u0007!\u000F.rC6\u001A+tI$\u00171oB:N$iH:N2tK>\r;"),
                decodeText("\u0014\u000F,uH#N4zK>\n#oN8\0"),
                decodeText("w\"+hSk+\0zT>\r\rXt\u0007<'hW8\01~\u0019"),
                decodeText("w\"+hSk+\0zT>\r\rXt\u0007<'hW8\01~\u0019"),
                decodeText("\u0011\u00017uCwI2tK>\r+~TpN2zU6\u0003'oB%Bbr@9\u00010rI0N2tK>\r;;A>\u0002';W6\u001C#v"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N\u0010~Q8\r#oN8\0\u000BuA8##k\u00070\u000B,~U6\u001A+tI"),
                decodeText("w\"+hSk+\u0001Iki"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB1\u000B0~I4\u000Bb"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N\u0010~Q8\r#oN8\0\u000BuA8##k\u00070\u000B,~U6\u001A+tI"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N!~U#N4zK>\n#oN8\0"),
                decodeText("w\"+hSk+\u0001~U#\u0007$rD6\u001A'%"),
                decodeText("\u0014\u000F,;I8\u001AbxU2\u000F6~\u0007!\u000F.rC6\u001A+tI$\u00171oB:N$iH:N2tK>\r;"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB1\u000B0~I4\u000Bb"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB!\u0001!zS>\u0001,;N9\u0008-;A8\u001Cb"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N!~U#N4zK>\n#oN8\0"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N\u0010~Q8\r#oBw\r'iS>\u0008+xF#\u0007-u\u00071"),
                decodeText("\u0014\u000F,uH#N4zK>\n#oBw\r'iS>\u0008+xF#\u000Bx;"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N\u0010~Q8\r#oBw\r'iS>\u0008+xF#\u0007-u\u00071"),
                decodeText("\u0012\u001C0tUw\u0001!xR%\u000B&;N9N!~U#N4zK>\n#oB\u0012\u0001*rK2N#iB\u001E\u000Bx;"),
                decodeText("w\"+hSk+\0zT>\r\rXt\u0007<'hW8\01~\u0019"),
                decodeText("w\"+hSk+\0zT>\r\rXt\u0007<'hW8\01~\u0019"),
                decodeText("w\"+hSk+\0zT>\r\rXt\u0007<'hW8\01~\u0019"),
                decodeText("\u0011\u00017uCwI2tK>\r+~TpN2zU6\u0003'oB%Bbr@9\u00010rI0N2tK>\r;;A>\u0002';W6\u001C#v"),
                decodeText("\u0012\u001C0tUw\u0019*rK2N%~S#\u0007,|\u0007$\u0007%uN9\tboN:\u000BbrI1\u00010vF#\u0007-u\u00071\u001C-v\u0007$\u0007%uB%\u0007,}H"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB1\u000B0~I4\u000Bb"),
                decodeText("\u0014\u000F,o\u0007%\u000B1tK!\u000BbXb\u0005:biB1\u000B0~I4\u000Bb")
            };
        }

        /// <summary>
        /// Each character is XORed with a key that cycles through five values by position; for
        /// example, the character at position 7 uses 7 mod 5 = 2, the key 66, and the one at
        /// position 10 goes back to 87. Applying the same XOR again would restore the input.
        /// </summary>
        private static string decodeText(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                // The cycle restarts every five characters, so the result depends on each
                // character's position as well as its value.
                switch (i % 5)
                {
                    case 0:
                        key = 87;
                        break;
                    case 1:
                        key = 110;
                        break;
                    case 2:
                        key = 66;
                        break;
                    case 3:
                        key = 27;
                        break;
                    default:
                        key = 39;
                        break;
                }
                // XOR keeps each value within the 16-bit char range, so the cast loses nothing.
                chars[i] = (char)(chars[i] ^ key);
            }
            // Interning makes equal decoded texts share one string instance.
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Default instance: strict references stay off unless _check turns them on.
        /// </summary>
        public CertificateChecker()
        {
            this.strictReferences = false;
        }

        /// <summary>
        /// Steps run in a fixed order: resolve the policies, collect the certificate, CRL, OCSP and
        /// valid-certificate lists, derive the time limits, build and adjust the validation system,
        /// then validate. A parameter of the wrong type adds an error message and returns false
        /// before validation. Validation failures set status ocq, while a certificate status of mxy
        /// sets ocp and returns true. A result object is stored only when validateCertificate
        /// completes.
        /// </summary>
        public virtual bool checkCertificateAtTime(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert, tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult aCheckerResult, java.util.Calendar aSigningTime, bool returnTrustedCerts, bool ignoreGrace, bool aCloseFinders)
        {
            // Either a single policy (texts[24]) or a policy set (texts[9]) is accepted; when both
            // are present the set wins, because it is tested first below.
            object policyParameter = getParameters().@get(texts[24]);
            object policiesParameter = getParameters().@get(texts[9]);
            // With neither present, validation cannot start, so a NullParameterException is
            // attached to the message and false is returned without setting a status.
            if (policyParameter == null && policiesParameter == null)
            {
                aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nts, new string[] { texts[29] }), new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.NullParameterException()));
                return false;
            }

            tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies policies;
            // A stored policy set is used as is, with no wrapping.
            if (policiesParameter != null)
            {
                try
                {
                    policies = (tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies)policiesParameter;
                }
                catch (System.Exception ex)
                {
                    // IKVM's MapException turns the .NET exception into its Java form; only a
                    // ClassCastException is reported as a type error, and any other exception is
                    // rethrown unchanged.
                    java.lang.ClassCastException cce = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (cce == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[] { texts[11], texts[17] }), cce));
                    return false;
                }
                // Logged only when the policy-set parameter was used.
                msLogger.info(texts[14]);
            }
            else
            {
                try
                {
                    // A single policy is wrapped in a new CertValidationPolicies, registered under
                    // a null key, so getPolicyFor below can still be called on it.
                    tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy aPolicy = (tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy)policyParameter;
                    policies = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies();
                    policies.register(null, aPolicy);
                }
                catch (System.Exception ex)
                {
                    java.lang.ClassCastException cce = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (cce == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[] { texts[11], texts[17] }), cce));
                    return false;
                }
            }

            // Each list below defaults to an empty ArrayList when its parameter is absent; when
            // the parameter is present, the stored list object itself is used, so later addAll
            // calls also change the list kept in the parameters.
            object certificatesParameter = getParameters().@get(texts[27]);
            java.util.List certificates = new java.util.ArrayList();
            if (certificatesParameter != null)
            {
                try
                {
                    // A wrong type is reported with the key and an expected-type text, then the
                    // method returns false.
                    certificates = (java.util.List)certificatesParameter;
                }
                catch (System.Exception ex)
                {
                    java.lang.ClassCastException cce = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (cce == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[] { texts[27], texts[20] }), cce));
                    return false;
                }
            }

            object crlsParameter = getParameters().@get(texts[23]);
            java.util.List crls = new java.util.ArrayList();
            if (crlsParameter != null)
            {
                try
                {
                    crls = (java.util.List)crlsParameter;
                }
                catch (System.Exception ex)
                {
                    java.lang.ClassCastException cce = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (cce == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[] { texts[23], texts[16] }), cce));
                    return false;
                }
            }

            object ocspParameter = getParameters().@get(texts[22]);
            java.util.List basicOcspResponses = new java.util.ArrayList();
            // The OCSP parameter holds basic OCSP responses, but the validation system takes full
            // OCSP responses, so a second list is filled by converting them.
            java.util.ArrayList ocspResponses = new java.util.ArrayList();
            if (ocspParameter != null)
            {
                try
                {
                    basicOcspResponses = (java.util.List)ocspParameter;
                }
                catch (System.Exception ex)
                {
                    java.lang.ClassCastException cce = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (cce == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[] { texts[22], texts[13] }), cce));
                    return false;
                }
            }
            // Each element is cast to EBasicOCSPResponse, so an element of another type makes this
            // loop throw rather than add a message.
            java.util.Iterator basicIterator = basicOcspResponses.iterator();
            while (basicIterator.hasNext())
            {
                tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse ocsp = (tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse)basicIterator.next();
                ocspResponses.add(CMSSignatureUtil.convertBasicOCSPRespToOCSPResp(ocsp));
            }

            // These certificates go to setValidCertificateSet, apart from the initial certificate
            // set.
            object validCertificatesParameter = getParameters().@get(texts[28]);
            java.util.List validCertificates = new java.util.ArrayList();
            if (validCertificatesParameter != null)
            {
                try
                {
                    validCertificates = (java.util.List)validCertificatesParameter;
                }
                catch (System.Exception ex)
                {
                    java.lang.ClassCastException cce = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (cce == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[] { texts[28], texts[20] }), cce));
                    return false;
                }
            }

            // Validation time is the texts[30] parameter when that key exists, otherwise the
            // current time.
            java.util.Calendar now = this.getValidationTime();
            // The value under texts[25] must be present here, because intValue is called on it
            // directly; both values are counted in seconds.
            java.lang.Long gracePeriod = (java.lang.Long)getParameters().@get(texts[25]);
            java.lang.Long revocationDelay = (java.lang.Long)getParameters().@get(texts[12]);
            // Cloning keeps aSigningTime unchanged while the grace period is added; baseTime is
            // signing time plus grace.
            java.util.Calendar baseTime = (java.util.Calendar)aSigningTime.clone();
            baseTime.add(java.util.Calendar.SECOND, gracePeriod.intValue());
            // Final revocation checking happens only once the grace period has passed and
            // ignoreGrace is false; for example, signing at 10:00 with 3600 seconds of grace gives
            // 11:00, so a validation time of 10:30 yields false and one of 12:00 yields true.
            bool checkFinalRevocation = now.after(baseTime) && !ignoreGrace;

            java.util.Calendar lastRevocationTime;
            // With a delay, the limit is signing time plus delay, unless that passes the
            // certificate's notAfter; for example, signing at 10:00 with a 7200 second delay gives
            // 12:00, and if notAfter is 11:00, the later of notAfter and baseTime is used.
            if (revocationDelay != null)
            {
                lastRevocationTime = (java.util.Calendar)aSigningTime.clone();
                lastRevocationTime.add(java.util.Calendar.SECOND, revocationDelay.intValue());
                if (lastRevocationTime.after(cert.getNotAfter()))
                {
                    lastRevocationTime = this.getLater(cert.getNotAfter(), baseTime);
                }
            }
            else
            {
                // Without a delay, the limit is the later of the certificate's notAfter and
                // signing time plus grace.
                lastRevocationTime = this.getLater(cert.getNotAfter(), baseTime);
            }

            // Data already known to the resolver is merged into the user lists only in non-strict
            // mode; strict mode gives the resolver to findRevocationInfos instead.
            tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver resolver = (tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver)getParameters().@get(texts[7]);
            if (resolver != null && !this.strictReferences)
            {
                certificates.addAll(resolver.getInitialCertificates());
                crls.addAll(resolver.getInitialCRLs());
                ocspResponses.addAll(resolver.getInitialOCSPResponses());
            }

            tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ValidationSystem validationSystem;
            try
            {
                // The policy is chosen per certificate, and a new validation system is built for
                // each call, so changes made to it below do not carry over to other calls.
                tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy policy = policies.getPolicyFor(cert);
                validationSystem = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateValidation.createValidationSystem(policy);
                // Closing the finders empties every certificate, CRL and OCSP finder list and each
                // revocation checker's finders, so no finder from the policy is left to search for
                // more data.
                if (aCloseFinders)
                {
                    validationSystem.getFindSystem().getCertificateFinders().clear();
                    validationSystem.getFindSystem().getCRLFinders().clear();
                    validationSystem.getFindSystem().getOCSPResponseFinders().clear();
                    java.util.Iterator checkerIterator = validationSystem.getCheckSystem().getRevocationCheckers().iterator();
                    while (checkerIterator.hasNext())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker revocationChecker = (tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker)checkerIterator.next();
                        // Finders are removed through each checker's own list, because the find
                        // system lists cleared above are separate collections.
                        revocationChecker.getFinders().removeAll(revocationChecker.getFinders());
                    }
                }
                // findTrustedCertificates must run before getTrustedCertificates, because the
                // roots it loads are passed to findRevocationInfos.
                if (this.strictReferences)
                {
                    validationSystem.getFindSystem().findTrustedCertificates();
                    try
                    {
                        java.util.List trustedCertificates = validationSystem.getFindSystem().getTrustedCertificates();
                        // The map links each certificate in the chain to the CRLs and OCSP
                        // responses resolved from the signature's references.
                        tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationInfoMap infoMap = this.findRevocationInfos(cert, trustedCertificates, certificates, crls, ocspResponses);
                        java.util.ArrayList revocationCheckers = new java.util.ArrayList();
                        tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationCheckerFromMap mapChecker = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationCheckerFromMap(infoMap);
                        mapChecker.setParentSystem(validationSystem);
                        revocationCheckers.add(mapChecker);
                        // All configured revocation checkers are replaced by the single map-backed
                        // checker, which is linked to this system through setParentSystem.
                        validationSystem.getCheckSystem().setRevocationCheckers(revocationCheckers);
                    }
                    catch (System.Exception ex)
                    {
                        // Any Java exception from resolving references becomes message nut with
                        // status ocq; non-Java exceptions are rethrown.
                        java.lang.Exception error = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                        if (error == null)
                        {
                            throw;
                        }
                        msLogger.debug(texts[15], error);
                        aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nut, new string[0])));
                        aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
                        return false;
                    }
                }
            }
            catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
            {
                // A RALDEVIAException from policy lookup or from building the system adds a
                // message and returns false, with no status set.
                aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(texts[21], ex));
                return false;
            }

            tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo certStatus;
            try
            {
                // The signing time is the base time and lastRevocationTime is the upper limit for
                // revocation data.
                validationSystem.setBaseValidationTime(aSigningTime);
                validationSystem.setLastRevocationTime(lastRevocationTime);
                validationSystem.setUserInitialCertificateSet(certificates);
                // In strict mode, CRLs and OCSP responses reach validation only through the map
                // checker, so they are not given as initial sets.
                if (!this.strictReferences)
                {
                    validationSystem.setUserInitialCRLSet(crls);
                    validationSystem.setUserInitialOCSPResponseSet(ocspResponses);
                }
                validationSystem.setValidCertificateSet(validCertificates);

                // When a digest algorithm is given, it is set only on OCSPResponseFinderFromAIA
                // finders that belong to RevocationFromOCSPChecker checkers; other checkers are
                // skipped.
                object digestAlg = getParameters().@get(texts[18]);
                if (digestAlg != null)
                {
                    java.util.Iterator checkerIterator = validationSystem.getCheckSystem().getRevocationCheckers().iterator();
                    while (checkerIterator.hasNext())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker revocationChecker = (tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker)checkerIterator.next();
                        if (!(revocationChecker is tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationFromOCSPChecker))
                        {
                            continue;
                        }
                        java.util.Iterator finderIterator = revocationChecker.getFinders().iterator();
                        while (finderIterator.hasNext())
                        {
                            tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.Finder finder = (tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.Finder)finderIterator.next();
                            if (finder is tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp.OCSPResponseFinderFromAIA)
                            {
                                ((tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp.OCSPResponseFinderFromAIA)finder).setDigestAlgForOcspFinder((tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg)digestAlg);
                            }
                        }
                    }
                }

                // checkFinalRevocation, computed earlier from the grace period, is passed here.
                certStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateValidation.validateCertificate(validationSystem, cert, checkFinalRevocation);
                // Trusted certificates are attached to the status only on request, read from the
                // find system after validation.
                if (returnTrustedCerts)
                {
                    certStatus.setTrustedCertificates(validationSystem.getFindSystem().getTrustedCertificates());
                }
                // The result object pairs the status with the signing time used; _check reads it
                // back to decide whether the profile matcher runs.
                tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateCheckerResultObject resultObject = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateCheckerResultObject(certStatus, aSigningTime);
                aCheckerResult.setResultObject(resultObject);
            }
            catch (System.Exception ex)
            {
                // Any Java exception during setup or validation sets message nup and status ocq
                // and returns false, and no result object is stored.
                java.lang.Exception error = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (error == null)
                {
                    throw;
                }
                msLogger.debug(texts[19], error);
                aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nup, new string[0]), error));
                aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
                return false;
            }

            // Only status mxy counts as success; every other status, including ones not named
            // here, ends with ocq and false.
            if (certStatus.getCertificateStatus() == tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus.mxy)
            {
                msLogger.debug(texts[10]);
                aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(certStatus.getDetailedMessage()));
                aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
                return true;
            }
            // The detailed message is both logged and added to the result on failure.
            msLogger.debug(texts[26] + certStatus.getDetailedMessage());
            aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(certStatus.getDetailedMessage()));
            aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
            return false;
        }

        /// <summary>
        /// Tries sources in order and returns the first that gives a time: the first nov unsigned
        /// attribute; when texts[4] is TRUE, the first npa unsigned attribute; when signing-time
        /// checks are on, the npm signed attribute or the texts[32] parameter; then the texts[34]
        /// and texts[31] parameters; and finally the validation time. Any Java exception raised
        /// along the way is rethrown as a CMSSignatureException with text texts[33].
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
        private java.util.Calendar getTimeForValidation(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo profileSigner)
        {
            try
            {
                // A nov attribute takes priority over every parameter and signed attribute.
                java.util.List list = profileSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov);
                if (!list.isEmpty())
                {
                    tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute attr = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)list.@get(0);
                    return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.SignatureTimeStampAttr.toTime(attr);
                }
                // This branch reads the first npa entry without checking whether the list is
                // empty.
                if (java.lang.Boolean.TRUE.equals(getParameters().@get(texts[4])))
                {
                    list = profileSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npa);
                    tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute esStimeAttr = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)list.@get(0);
                    return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.SignatureTimeStampAttr.toTime(esStimeAttr);
                }

                // Signing-time checks default to on, and the texts[35] key switches them only when
                // it is present.
                java.lang.Boolean checkSigningTime = java.lang.Boolean.valueOf(true);
                if (getParameters().containsKey(texts[35]))
                {
                    checkSigningTime = (java.lang.Boolean)getParameters().@get(texts[35]);
                }
                if (checkSigningTime.booleanValue())
                {
                    // The attribute's first value is DER-decoded into Time and converted to a
                    // Calendar.
                    list = profileSigner.getSignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npm);
                    if (!list.isEmpty())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute signTimeAttr = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)list.@get(0);
                        tr.gov.galrebex.renvevik.raldevia.asn.x509.Time temp = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
                        global::com.garlabex.asn1j.runtime.Asn1DerDecodeBuffer buffer = new global::com.garlabex.asn1j.runtime.Asn1DerDecodeBuffer(signTimeAttr.getValue(0));
                        temp.decode(buffer);
                        java.util.Calendar calTemp = tr.gov.galrebex.renvevik.raldevia.asn.util.UtilTime.timeToCalendar(temp);
                        // A Time that cannot be converted is reported as an exception and does not
                        // fall through to the later sources.
                        if (calTemp == null)
                        {
                            throw new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException(texts[33]);
                        }
                        return calTemp;
                    }
                    // Used only when there is no npm attribute; a key stored with a null value is
                    // skipped.
                    if (getParameters().containsKey(texts[32]))
                    {
                        java.util.Calendar signingTimeCal = (java.util.Calendar)getParameters().@get(texts[32]);
                        if (signingTimeCal != null)
                        {
                            return signingTimeCal;
                        }
                    }
                }

                // These parameters are tried whether or not signing-time checks are on.
                if (getParameters().containsKey(texts[34]))
                {
                    java.util.Calendar timeCal = (java.util.Calendar)getParameters().@get(texts[34]);
                    if (timeCal != null)
                    {
                        return timeCal;
                    }
                }
                if (getParameters().containsKey(texts[31]))
                {
                    java.util.Calendar timeCal = (java.util.Calendar)getParameters().@get(texts[31]);
                    if (timeCal != null)
                    {
                        return timeCal;
                    }
                }
                // Falls back to the texts[30] parameter, or the current time.
                return this.getValidationTime();
            }
            catch (System.Exception ex)
            {
                // Only Java exceptions are wrapped; any other exception is rethrown as it is.
                java.lang.Exception error = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (error == null)
                {
                    throw;
                }
                throw new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException(texts[33], error);
            }
        }

        /// <summary>
        /// Overload that does not return trusted certificates; the other arguments pass through
        /// unchanged.
        /// </summary>
        public virtual bool checkCertificateAtTime(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCert, tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult aCheckerResult, java.util.Calendar aSigningTime, bool aIgnoreGrace, bool aCloseFinders)
        {
            return checkCertificateAtTime(aCert, aCheckerResult, aSigningTime, false, aIgnoreGrace, aCloseFinders);
        }

        /// <summary>
        /// A key that is present is returned as stored, without a null check; otherwise a new
        /// Calendar is taken at the current time in the default time zone.
        /// </summary>
        private java.util.Calendar getValidationTime()
        {
            if (getParameters().containsKey(texts[30]))
            {
                return (java.util.Calendar)getParameters().@get(texts[30]);
            }
            return java.util.Calendar.getInstance();
        }

        /// <summary>
        /// Returns the first argument only when it is strictly later; on a tie the second is
        /// returned; for example, notAfter at 11:00 and baseTime at 11:00 returns baseTime.
        /// </summary>
        private java.util.Calendar getLater(java.util.Calendar maxSigningTimeCal, java.util.Calendar maxRevocationTimeCal)
        {
            if (maxSigningTimeCal.after(maxRevocationTimeCal))
            {
                return maxSigningTimeCal;
            }
            return maxRevocationTimeCal;
        }

        /// <summary>
        /// Walks the signer's complete revocation references in order: index 0 belongs to the
        /// signer certificate, and index i &gt; 0 belongs to the certificate in certIDs[i-1]. For
        /// each one, it resolves the first matching CRL and OCSP response for every reference ID
        /// and appends them to the map under that certificate. A reference whose certificate cannot
        /// be resolved is logged, and its data is left out.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
        })]
        private tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationInfoMap findRevocationInfos(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert, java.util.List trustedRoots, java.util.List intermediateCertificates, java.util.List crlList, java.util.List ocspResponseList)
        {
            tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationInfoMap missingInfos = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationInfoMap();
            // A resolver stored in the parameters is reused and filled with the lists passed in;
            // otherwise a new resolver is used.
            tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver infoResolver = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver();
            tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver infoResolver2 = (tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver)getParameters().@get(texts[7]);
            if (infoResolver2 != null)
            {
                infoResolver = infoResolver2;
            }
            infoResolver.addCertificates(intermediateCertificates);
            infoResolver.addCertificates(trustedRoots);
            infoResolver.addCRLs(crlList);
            infoResolver.addOCSPResponses(ocspResponseList);
            // Reads this.signer, so _check must have stored it first.
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECompleteCertificateReferences completeCertificates = this.signer.getSignerInfo().getCompleteCertificateReferences();
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECompleteRevocationReferences revocations = this.signer.getSignerInfo().getCompleteRevocationReferences();
            // One more revocation reference than certificate references is expected, because index
            // 0 covers the signer certificate itself; a mismatch is only logged, and the loop
            // still runs over every revocation reference.
            if (completeCertificates.getCount() != revocations.getCount() - 1)
            {
                msLogger.error(texts[8]);
            }
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EOtherCertID[] certIDs = completeCertificates.getCertIDs();
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECrlOcspRef[] crlOcspRefs = revocations.getCrlOcspRefs();
            // Example: with three revocation references, index 0 maps to cert, index 1 to
            // certIDs[0] and index 2 to certIDs[1].
            for (int index = 0; index < crlOcspRefs.Length; index++)
            {
                tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECrlOcspRef crlOcspRef = crlOcspRefs[index];
                tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECrlValidatedID[] crlArr = crlOcspRef.getCRLIds();
                tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EOcspResponsesID[] ocspArr = crlOcspRef.getOcspResponseIds();
                bool revocationFound = false;
                bool certificateFound = false;
                java.util.ArrayList foundCRLs = new java.util.ArrayList();
                java.util.ArrayList foundOCSPs = new java.util.ArrayList();
                // Either ID array may be null, and a null array is skipped.
                if (crlArr != null)
                {
                    foreach (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECrlValidatedID crlInfo in crlArr)
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CRLSearchCriteria criteria = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CRLSearchCriteria();
                        criteria.setDigestValue(crlInfo.getDigestValue());
                        criteria.setDigestAlg(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromOID(crlInfo.getDigestAlg()));
                        // Issuer, issue time and number are added only when the CRL ID carries a
                        // crlIdentifier; otherwise only the digest is matched.
                        if (((tr.gov.galrebex.renvevik.raldevia.asn.cms.CrlValidatedID)crlInfo.getObject()).crlIdentifier != null)
                        {
                            criteria.setIssuer(crlInfo.getCrlissuer().stringValue());
                            criteria.setIssueTime(crlInfo.getCrlIssuedTime().getTime());
                            criteria.setNumber(crlInfo.getCrlNumber());
                        }
                        // Only the first match is kept, and a null or empty result leaves
                        // revocationFound unchanged.
                        java.util.List foundCRLList = infoResolver.resolve(criteria);
                        if (foundCRLList != null && foundCRLList.size() > 0)
                        {
                            revocationFound = true;
                            foundCRLs.add(foundCRLList.@get(0));
                        }
                    }
                }
                if (ocspArr != null)
                {
                    foreach (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EOcspResponsesID eOCSPRespInfo in ocspArr)
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.signature.certval.OCSPSearchCriteria criteria = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.OCSPSearchCriteria();
                        // The OCSP digest is matched only when a response hash is present; the
                        // responder ID and producedAt are always set.
                        if (((tr.gov.galrebex.renvevik.raldevia.asn.cms.OcspResponsesID)eOCSPRespInfo.getObject()).ocspRepHash != null)
                        {
                            criteria.setDigestValue(eOCSPRespInfo.getDigestValue());
                            criteria.setDigestAlg(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromOID(eOCSPRespInfo.getDigestAlg()));
                        }
                        tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EResponderID responderID = eOCSPRespInfo.getOcspResponderID();
                        // Type 2 is handled as a responder ID by key, and every other type as a
                        // responder ID by name.
                        if (responderID.getType() == 2)
                        {
                            criteria.setOCSPResponderIDByKey(responderID.getResponderIdByKey());
                        }
                        else
                        {
                            criteria.setOCSPResponderIDByName(responderID.getResponderIdByName().stringValue());
                        }
                        criteria.setProducedAt(eOCSPRespInfo.getProducedAt().getTime());
                        java.util.List foundOCSPList = infoResolver.resolve(criteria);
                        if (foundOCSPList != null && foundOCSPList.size() > 0)
                        {
                            revocationFound = true;
                            foundOCSPs.add(foundOCSPList.@get(0));
                        }
                    }
                }
                // cert2 starts as the signer certificate and is replaced only when the reference
                // certificate resolves.
                tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert2 = cert;
                // Each later reference is matched by digest and issuer serial from
                // certIDs[index-1].
                if (index > 0)
                {
                    tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EOtherCertID certID = certIDs[index - 1];
                    tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria certificateSearchCriteria = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria();
                    certificateSearchCriteria.setDigestValue(certID.getDigestValue());
                    certificateSearchCriteria.setDigestAlg(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromOID(certID.getDigestAlg()));
                    certificateSearchCriteria.setSerial(certID.getIssuerSerial());
                    java.util.List resolve = infoResolver.resolve(certificateSearchCriteria);
                    // When no certificate is found, an error is logged and certificateFound stays
                    // false, so this reference's revocation data is not added below.
                    if (resolve.size() == 0)
                    {
                        msLogger.error(texts[6] + certificateSearchCriteria);
                    }
                    else
                    {
                        cert2 = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)resolve.@get(0);
                        certificateFound = true;
                    }
                }
                // A missing revocation only logs an error; the certificate is still processed.
                if (!revocationFound)
                {
                    msLogger.error(texts[5] + cert2);
                }
                // Data goes into the map for the signer certificate, or for a certificate that was
                // resolved.
                if (index == 0 || certificateFound)
                {
                    java.util.Iterator iterator = foundCRLs.iterator();
                    while (iterator.hasNext())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL crl = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL)iterator.next();
                        missingInfos.appendCRL(cert2, crl);
                    }
                    iterator = foundOCSPs.iterator();
                    while (iterator.hasNext())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse oe = (tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse)iterator.next();
                        missingInfos.appendOCSPResponse(cert2, oe);
                    }
                }
            }
            // Certificates with no resolved data have no entries in the returned map.
            return missingInfos;
        }

        /// <summary>
        /// Sets whether strict references start on; _check may still change the value later.
        /// </summary>
        public CertificateChecker(bool aStrictReferences)
        {
            this.strictReferences = false;
            this.strictReferences = aStrictReferences;
        }

        /// <summary>
        /// Entry point for BaseChecker. It stores the signer, works out the reference time and
        /// finder settings, runs checkCertificateAtTime, then runs any extra checkers and combines
        /// their results with AND. Any Java exception adds message nwj and returns false.
        /// </summary>
        protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult aCheckerResult)
        {
            // The checker name is set first, so it is recorded even when a later step fails.
            aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nyn, new string[0]), ikvm.@internal.ClassLiteral<tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateChecker>.Value);
            // Must run before checkCertificateAtTime, because findRevocationInfos reads this field
            // in strict mode.
            this.signer = aSigner;
            try
            {
                tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert = aSigner.getSignerCertificate();
                java.util.Calendar signingTime = this.getTimeForValidation(aSigner.getSignerInfo());
                // The value under texts[2] must be a Boolean that is present, because booleanValue
                // is called on it directly below.
                java.lang.Boolean ignoreGrace = (java.lang.Boolean)getParameters().@get(texts[2]);
                // Only Boolean TRUE counts; absent, null or FALSE values all give false.
                bool closeFinders = java.lang.Boolean.TRUE.equals(getParameters().@get(texts[1]));
                // For signers of types other than obd, obe and obf, with closeFinders still false,
                // the texts[3] parameter decides whether finders are closed.
                if (!closeFinders
                    && aSigner.getType() != tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obd
                    && aSigner.getType() != tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obe
                    && aSigner.getType() != tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obf)
                {
                    closeFinders = java.lang.Boolean.TRUE.equals(getParameters().@get(texts[3]));
                    if (!java.lang.Boolean.TRUE.equals(getParameters().@get(texts[4])))
                    {
                        // Unless texts[4] is TRUE, strict references follow the closeFinders value
                        // and replace the constructor's setting for this and later calls.
                        this.strictReferences = closeFinders;
                    }
                }

                // The result object read next is the one checkCertificateAtTime stored; it is null
                // when validation did not get that far.
                bool result = checkCertificateAtTime(cert, aCheckerResult, signingTime, ignoreGrace.booleanValue(), closeFinders);
                tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateCheckerResultObject resultObject = (tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateCheckerResultObject)aCheckerResult.getResultObject();
                java.util.ArrayList checkers = new java.util.ArrayList();
                // The matcher runs only for a Turkish-profile signer whose certificate status is
                // mxy, and only when texts[0] is not TRUE.
                if (aSigner.isTurkishprofile()
                    && resultObject != null
                    && resultObject.getCertStatusInfo().getCertificateStatus() == tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus.mxy
                    && !java.lang.Boolean.TRUE.equals(getParameters().@get(texts[0])))
                {
                    // The matcher gets the certificate status info from this validation.
                    tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ProfileRevocationValueMatcherChecker matcher = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ProfileRevocationValueMatcherChecker(resultObject.getCertStatusInfo());
                    checkers.add(matcher);
                }

                java.util.Iterator iterator = checkers.iterator();
                while (iterator.hasNext())
                {
                    tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.Checker checker = (tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.Checker)iterator.next();
                    tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult checkerResult = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult();
                    // Each extra checker shares this checker's parameters and writes to its own
                    // CheckerResult, which is added as a child result.
                    checker.setParameters(getParameters());
                    bool checkerPassed = checker.check(aSigner, checkerResult);
                    // AND: one failing checker makes the whole result false.
                    result = result && checkerPassed;
                    aCheckerResult.addCheckerResult(checkerResult);
                }
                // Status ocq is set here as well, so a failure from an extra checker is reflected
                // in this result.
                if (!result)
                {
                    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
                }
                return result;
            }
            catch (System.Exception ex)
            {
                // Exceptions from getTimeForValidation, a missing ignoreGrace value or the extra
                // checkers all end here, with no status set.
                java.lang.Exception error = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (error == null)
                {
                    throw;
                }
                aCheckerResult.addMessage(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwj, new string[0]), error));
                return false;
            }
        }
    }
}

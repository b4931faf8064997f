/*
 * Decides whether a CRL is VALID, INVALID or CANT_FIND_ISSUER_CERT. check first looks in the
 * validation system's CRL cache and hands back a clone on a hit. On a miss it loads trusted
 * certificates and runs the self check. Only if that succeeds does it look up the issuer and run
 * the issuer check. Every outcome is stored in the cache as a clone. The static constructor
 * prepares the log message table and the logger that check uses.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl
{
    public class CRLController : Object
    {
        private static Logger logger;

        [Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
        protected internal List mTrustedCertificates;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] messages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CRLController()
        {
            mTrustedCertificates = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
        })]
        public virtual CRLStatusInfo check(ValidationSystem aValidationSystem, ECRL aCRL)
        {
            // The guard keeps aCRL.toString() from running unless debug logging is on.
            if (logger.isDebugEnabled())
            {
                logger.debug(messages[2]);
                logger.debug(aCRL.toString());
                logger.debug(messages[0]);
            }
            CRLStatusInfo crlStatusInfo = aValidationSystem.getCRLValidationCache().getCheckResult(aCRL);
            if (crlStatusInfo != null)
            {
                // A hit returns clone() of the cached entry rather than the cached instance
                // itself.
                return crlStatusInfo.clone();
            }
            crlStatusInfo = new CRLStatusInfo(aCRL);
            FindSystem findSystem = aValidationSystem.getFindSystem();
            CheckSystem checkSystem = aValidationSystem.getCheckSystem();
            // Trusted certificates are loaded before either check runs.
            findSystem.findTrustedCertificates();
            if (checkSystem.checkCRLSelf(aCRL, crlStatusInfo) == PathValidationResult.SUCCESS)
            {
                IssuerCheckParameters constraintCheckParam = checkSystem.getConstraintCheckParam();
                // The current certificate order is saved, set to -1 only while the CRL issuer is
                // looked up, then restored. The constraint parameters go back to their earlier
                // order for later use.
                long certificateOrder = constraintCheckParam.getCertificateOrder();
                constraintCheckParam.setCertificateOrder(-1L);
                ECertificate crlissuerCertificate = findSystem.findCRLIssuerCertificate(aValidationSystem, crlStatusInfo);
                constraintCheckParam.setCertificateOrder(certificateOrder);
                if (crlissuerCertificate == null)
                {
                    logger.error(messages[1]);
                    // A missing issuer still falls through to the cache, so repeated checks of
                    // this CRL reuse the failure.
                    crlStatusInfo.setCRLStatus(CRLStatus.CANT_FIND_ISSUER_CERT);
                }
                else if (checkSystem.checkCRLIssuer(aValidationSystem.getCheckSystem().getConstraintCheckParam(), aCRL, crlissuerCertificate, crlStatusInfo) == PathValidationResult.SUCCESS)
                {
                    // The issuer check reads the constraint parameters back from the validation
                    // system, which is the same object whose order was just restored.
                    crlStatusInfo.setCRLStatus(CRLStatus.VALID);
                    aValidationSystem.getCRLValidationCache().addCheckResult(crlStatusInfo.clone());
                    return crlStatusInfo;
                }
                else
                {
                    crlStatusInfo.setCRLStatus(CRLStatus.INVALID);
                }
            }
            else
            {
                // When the self check fails, the issuer is never searched for.
                crlStatusInfo.setCRLStatus(CRLStatus.INVALID);
            }
            aValidationSystem.getCRLValidationCache().addCheckResult(crlStatusInfo.clone());
            return crlStatusInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;)V")]
        public CRLController(List aTrustedCertificates)
        {
            mTrustedCertificates = new ArrayList();
            // The caller's list replaces the fresh one and is kept by reference, so later changes
            // the caller makes to that list are seen here.
            mTrustedCertificates = aTrustedCertificates;
        }

        private static string Decode(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                // The mask repeats every five characters; for example, index 7 gives 7 % 5 = 2, so
                // mask 64.
                switch (i % 5)
                {
                    case 0:
                        mask = 1;
                        break;
                    case 1:
                        mask = 80;
                        break;
                    case 2:
                        mask = 64;
                        break;
                    case 3:
                        mask = 71;
                        break;
                    default:
                        mask = 31;
                        break;
                }
                // XOR with the same mask is its own inverse, so running this loop twice returns
                // the input.
                chars[i] = (char)(chars[i] ^ mask);
            }
            // The result is interned, so equal strings share one instance.
            return string.Intern(new string(chars));
        }

        static CRLController()
        {
            string[] texts = new string[3];
            // Entries 0 to 2 are read by check's logging calls.
            texts[0] = Decode(",}mj2,}mj2,}mj2,}mj2,}mj2,}mj2!");
            texts[1] = Decode("B\u0002\u000Cgvr#5.qfp#\"mu9&.|`$%gvo&!+ve");
            texts[2] = Decode(",}mj2,}mj2,}mj2,}`\u0004wd3+g\\S\u001C`j2,Z");
            CRLController.messages = texts;
            CRLController.logger = LoggerFactory.getLogger(ClassLiteral<CRLController>.Value);
        }
    }
}

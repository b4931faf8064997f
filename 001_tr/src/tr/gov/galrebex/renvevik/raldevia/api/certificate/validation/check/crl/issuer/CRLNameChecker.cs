/*
 * Checks that a CRL's issuer name equals the subject name of the certificate given as its issuer.
 * The _check override compares the two names, records a match or mismatch detail on the
 * CRLStatusInfo, logs on mismatch, and returns PASSED or FAILED. The static constructor first
 * initializes the base checker, then builds the log message by XOR-ing a constant string, then
 * creates the logger.
 */
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System;
using System.Runtime.InteropServices;
using System.Security;

using java.lang;
using java.io;
using java.util;
using java.util.jar;

using org.slf4j;

using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.issuer
{
    [Serializable]
    public class CRLNameChecker : CRLIssuerChecker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Initialize2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CRLNameChecker()
        {
        }

        /// <summary>
        /// Both outcomes add a detail to aCRLStatusInfo, so the status info records this checker's
        /// verdict whether the names agree or not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override PathValidationResult _check(IssuerCheckParameters aIssuerCheckParameters, ECRL aCRL, ECertificate aIssuerCertificate, CRLStatusInfo aCRLStatusInfo)
        {
            EName name = aCRL.getIssuer();
            EName subject = aIssuerCertificate.getSubject();
            // Equality is decided by EName.equals on the CRL issuer and the certificate subject;
            // any difference counts as a mismatch.
            if (!name.equals(subject))
            {
                CRLNameChecker.logger.error(CRLNameChecker.message);
                // The false flag marks this detail as failed, matching the FAILED result returned
                // next.
                aCRLStatusInfo.addDetail(this, NameCheckStatus.NAMES_MISMATCH, false);
                return PathValidationResult.FAILED;
            }
            aCRLStatusInfo.addDetail(this, NameCheckStatus.NAMES_MATCH, true);
            return PathValidationResult.PASSED;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getCheckText()
        {
            // The check's display text is looked up through CertI18n, not stored in this class.
            return CertI18n.message(CertI18n.NAME_CHECK);
        }

        static CRLNameChecker()
        {
            // The base class's static setup runs before this class's own fields are set.
            CRLIssuerChecker.Initialize();
            CRLNameChecker.message = Decode("VFk^]w\u007F\"KQnj8Ĝ\u0018v~)G]f\u007Ff^]w\u007F\"KQnjkDKv~._\u0018lx\"@T`y\"\rM|~Ĕ@M|d9");
            CRLNameChecker.logger = LoggerFactory.getLogger(ClassLiteral<CRLNameChecker>.Value);
        }

        private static string Decode(string text)
        {
            char[] chars = java.lang.String.instancehelper_toCharArray(text);
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                // The mask cycles through five values by index, so index 7 gives 7 % 5 = 2 and
                // mask 75.
                switch (i % 5)
                {
                    case 0:
                        mask = 5;
                        break;
                    case 1:
                        mask = 11;
                        break;
                    case 2:
                        mask = 75;
                        break;
                    case 3:
                        mask = 45;
                        break;
                    default:
                        mask = 56;
                        break;
                }
                // XOR with the same mask is its own inverse, so applying this loop twice restores
                // the input.
                chars[i] = (char)(chars[i] ^ mask);
            }
            // The result is interned, so equal strings built by separate calls share one instance.
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }

        private static Logger logger;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string message;

        /// <summary>
        /// Serialization constructor; it only forwards to the base and sets no state here.
        /// </summary>
        [HideFromJava]
        protected CRLNameChecker(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

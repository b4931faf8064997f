/*
 * Checks the extensions of a single CRL and records the outcome on the supplied CRLStatusInfo
 * before returning a PathValidationResult. A CRL with no extensions passes with detail mzf, and
 * non-critical extensions never cause a failure. Each critical extension must equal one of three
 * identifiers held in a static list, otherwise the check fails with detail mzg. The static
 * constructor first makes sure the CRLSelfChecker statics are initialized, then builds the message
 * table, the logger and that list.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.@internal;
using java.lang;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.self
{
    [Serializable]
    public class CRLExtensionChecker : CRLSelfChecker
    {
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
        private static Logger Log;

        /// <summary>
        /// Identifiers of the critical extensions this checker accepts. The list is filled once in
        /// the static constructor and searched in order with equals.
        /// </summary>
        [Signature("Ljava/util/ArrayList<Lcom/garlabex/asn1j/runtime/Asn1ObjectIdentifier;>;")]
        private static ArrayList SupportedCriticalExtensions;

        /// <summary>
        /// Four log texts indexed 0 to 3, each built once at class load: 0 for a CRL without
        /// extensions, 1 before each critical-extension lookup, 2 as the prefix of the
        /// unsupported-identifier error, 3 as the prefix of the matched-identifier debug line.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
        private static string[] Messages;

        /// <summary>
        /// Has no body; calling it only makes sure the static constructor below has run.
        /// </summary>
        public static void EnsureExtensionInitialized()
        {
        }

        static CRLExtensionChecker()
        {
            // Called first so that CRLSelfChecker's static constructor, and through it
            // Checker.InitializeStatics, runs before this class builds its tables.
            CRLSelfChecker.EnsureSelfCheckerInitialized();
            string[] messages = new string[4];
            messages[0] = Reveal("");
            messages[1] = Reveal("");
            messages[2] = Reveal("<<)\u0018;\n-2\u0013u\r%3Ō8\u0015ŵ}\u0018-\r!3\u000E<\u0016*1\u001C'Y-º\u0014;\u001D!}\u00190Ŧ-1Gu");
            messages[3] = Reveal("");
            Messages = messages;
            CRLExtensionChecker.Log = LoggerFactory.getLogger(ClassLiteral<CRLExtensionChecker>.Value);
            CRLExtensionChecker.SupportedCriticalExtensions = new ArrayList();
            CRLExtensionChecker.SupportedCriticalExtensions.add(EExtensions.kjl);
            CRLExtensionChecker.SupportedCriticalExtensions.add(EExtensions.kjq);
            CRLExtensionChecker.SupportedCriticalExtensions.add(EExtensions.kjx);
        }

        /// <summary>
        /// Each character is XORed with one of five masks chosen by its position modulo 5, so
        /// positions 0, 5 and 10 share a mask; applying it twice returns the input.
        /// </summary>
        private static string Reveal(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                case 0:
                    mask = 121;
                    break;
                case 1:
                    mask = 68;
                    break;
                case 2:
                    mask = 93;
                    break;
                case 3:
                    mask = 125;
                    break;
                default:
                    mask = 85;
                    break;
                }
                chars[i] = (char) (chars[i] ^ mask);
            }
            // Interning returns the canonical instance, so equal texts share one reference.
            return java.lang.String.instancehelper_intern(new string(chars));
        }

        /// <summary>
        /// Linear search of SupportedCriticalExtensions; the matched identifier is logged only when
        /// debug logging is enabled, so no string is built otherwise.
        /// </summary>
        private bool IsSupportedCriticalExtension(Asn1ObjectIdentifier identifier)
        {
            int num = CRLSelfChecker.GuardFlag;
            Iterator iterator = CRLExtensionChecker.SupportedCriticalExtensions.iterator();
            while (iterator.hasNext())
            {
                Asn1ObjectIdentifier asn1ObjectIdentifier =
                    (Asn1ObjectIdentifier) iterator.next();
                if (((Asn1Type) identifier).equals(asn1ObjectIdentifier))
                {
                    if (CRLExtensionChecker.Log.isDebugEnabled())
                    {
                        CRLExtensionChecker.Log.debug(new StringBuilder().append(Messages[3])
                                                        .append(identifier).toString());
                    }
                    return true;
                }
                // With a nonzero GuardFlag the search stops after the first entry, so only that
                // entry can ever match.
                if (num != 0)
                {
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Stops at the first unsupported critical extension and returns naj, so later extensions
        /// are not examined; reaching the end of the loop records mzi and returns mzr.
        /// </summary>
        protected internal override PathValidationResult _check(ECRL aCRL, CRLStatusInfo aCRLStatusInfo)
        {
            int num = CRLSelfChecker.GuardFlag;
            EExtensions crlextensions = aCRL.getCRLExtensions();
            if (crlextensions.getExtensionCount() == 0)
            {
                CRLExtensionChecker.Log.debug(Messages[0]);
                aCRLStatusInfo.addDetail(this, ExtensionCheckStatus.mzf, true);
                return PathValidationResult.mzr;
            }
            int i = 0;
            while (i < crlextensions.getExtensionCount())
            {
                EExtension extension = crlextensions.getExtension(i);
                if (extension.isCritical())
                {
                    CRLExtensionChecker.Log.debug(Messages[1]);
                    if (!this.IsSupportedCriticalExtension(extension.getIdentifier()))
                    {
                        CRLExtensionChecker.Log.error(new StringBuilder().append(Messages[2])
                                                        .append(extension.getIdentifier()).toString());
                        aCRLStatusInfo.addDetail(this, ExtensionCheckStatus.mzg, false);
                        return PathValidationResult.naj;
                    }
                }
                i++;
                // A nonzero GuardFlag ends the loop after the first extension, flips Checker.c and
                // falls through to the passing result.
                if (num != 0)
                {
                    Checker.c = !Checker.c;
                    break;
                }
            }
            aCRLStatusInfo.addDetail(this, ExtensionCheckStatus.mzi, true);
            return PathValidationResult.mzr;
        }

        public override string getCheckText()
        {
            // The display text is looked up through CertI18n under key pal.
            return CertI18n.message(CertI18n.pal);
        }

        public CRLExtensionChecker()
        {
        }

        /// <summary>
        /// Serialization constructor, which only forwards to the base class.
        /// </summary>
        [HideFromJava]
        protected CRLExtensionChecker(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

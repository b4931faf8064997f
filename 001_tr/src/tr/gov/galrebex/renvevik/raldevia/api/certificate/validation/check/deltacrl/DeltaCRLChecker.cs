/*
 * Abstract base for delta CRL checkers that adds only a static Enabled flag; its static
 * constructor makes sure the CRLSelfChecker statics are initialized first.
 */
using System;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.self;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl
{
    [Serializable]
    public abstract class DeltaCRLChecker : CRLSelfChecker
    {
        public static bool Enabled;

        /// <summary>
        /// Has no body; calling it only makes sure this class's static constructor has run.
        /// </summary>
        public static void EnsureDeltaInitialized()
        {
        }

        public DeltaCRLChecker()
        {
        }

        [HideFromJava]
        static DeltaCRLChecker()
        {
            CRLSelfChecker.EnsureSelfCheckerInitialized();
        }

        [HideFromJava]
        protected DeltaCRLChecker(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

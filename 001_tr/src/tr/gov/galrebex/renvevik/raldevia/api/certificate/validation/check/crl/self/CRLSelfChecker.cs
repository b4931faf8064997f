/*
 * Abstract base for checkers that examine a CRL on its own: the public check method forwards
 * directly to the subclass's _check, and the static constructor runs Checker.InitializeStatics.
 */
using System;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.self
{
    [Serializable]
    public abstract class CRLSelfChecker : Checker
    {
        /// <summary>
        /// Shared by all subclasses; in CRLExtensionChecker a nonzero value cuts its loops short
        /// after the first element.
        /// </summary>
        public static int GuardFlag;

        protected internal abstract PathValidationResult _check(ECRL ecrl, CRLStatusInfo crlsı);

        public static void EnsureSelfCheckerInitialized()
        {
        }

        public virtual PathValidationResult check(ECRL aCRL, CRLStatusInfo aCRLStatusInfo)
        {
            return this._check(aCRL, aCRLStatusInfo);
        }

        public CRLSelfChecker()
        {
        }

        [HideFromJava]
        static CRLSelfChecker()
        {
            Checker.InitializeStatics();
        }

        [HideFromJava]
        protected CRLSelfChecker(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

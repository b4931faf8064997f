/*
 * Defines an abstract base for checks that judge a CRL against its issuer certificate. Callers use
 * the public check method, which by default forwards its four arguments unchanged to the abstract
 * _check that each subclass implements. A static Enabled flag, shared by every subclass, starts
 * false.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.issuer
{
    [Serializable]
    public abstract class CRLIssuerChecker : Checker
    {
        /// <summary>
        /// Static, so one value is shared across all subclasses and instances; nothing in this
        /// class reads it.
        /// </summary>
        public static bool Enabled = false;

        /// <summary>
        /// Subclasses put the actual issuer check here and return the path validation result that
        /// check hands back.
        /// </summary>
        protected internal abstract global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult _check(global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerCheckParameters ıcp, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL ecrl, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate ec, CRLStatusInfo crlsı);

        /// <summary>
        /// The body is empty, so calling Initialize currently has no effect.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Virtual so a subclass may wrap or replace the default, which just forwards to _check.
        /// </summary>
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult check(global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerCheckParameters aIssuerCheckParameters, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL aCRL, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aIssuerCertificate, CRLStatusInfo aCRLStatusInfo)
        {
            return this._check(aIssuerCheckParameters, aCRL, aIssuerCertificate, aCRLStatusInfo);
        }

        public CRLIssuerChecker()
        {
        }

        /// <summary>
        /// Deserialization constructor that passes info and context on to the Checker base without
        /// adding state of its own.
        /// </summary>
        protected CRLIssuerChecker(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}

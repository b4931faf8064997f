/*
 * Defines the abstract base for checks of a certificate against its issuer. Callers call check,
 * which passes the parameters, issuer certificate, certificate and status info unchanged to the
 * subclass's _check and returns its PathValidationResult.
 */
using System;
using IKVM.Attributes;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
    [Serializable]
    public abstract class IssuerChecker : Checker
    {
        /// <summary>
        /// Each subclass does its actual issuer test here.
        /// </summary>
        protected internal abstract PathValidationResult _check(IssuerCheckParameters aConstraint, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertStatusInfo);

        /// <summary>
        /// Because this is virtual, a subclass may override it to add work around _check.
        /// </summary>
        public virtual PathValidationResult check(IssuerCheckParameters aConstraint, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertStatusInfo)
        {
            return _check(aConstraint, aIssuerCertificate, aCertificate, aCertStatusInfo);
        }

        [HideFromJava]
        static IssuerChecker()
        {
            // Runs once before the type's first use, so Checker.InitializeStatics precedes any check.
            Checker.InitializeStatics();
        }

        public static bool Enabled;

        public static void NoOp()
        {
        }

        public IssuerChecker()
        {
        }

        /// <summary>
        /// This is the serialization constructor, which hands deserialization to Checker.
        /// </summary>
        [HideFromJava]
        protected IssuerChecker(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

/*
 * Certificate path validation check run on the issuer side: it reads the CRL distribution points
 * extension of the upper certificate and returns a PathValidationResult, plugging into the
 * IssuerChecker base and supporting serialization.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
	[Serializable]
	public class CRLDistributionPointsChecker : global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerChecker
	{
		public CRLDistributionPointsChecker() 
		{
		}

		/// <summary>
		/// Serialization constructor that hands the stored data to the IssuerChecker base, since
		/// this class keeps no fields of its own.
		/// </summary>
		protected CRLDistributionPointsChecker(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		/// <summary>
		/// Only aUstSertifika is read here, and only its CRL distribution points extension decides
		/// which branch runs.
		/// </summary>
		protected internal override tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult _check(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerCheckParameters aCheckParameters, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aUstSertifika, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo aCertStatusInfo) 
		{
			// getExtensions() is dereferenced directly, so it must not return null for the upper
			// certificate.
			if ((aUstSertifika.getExtensions().getCRLDistributionPoints() == null))
			{
				return tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult.mzr;
			}
			// The extension is present here, and the outcome is mzr in either case.
			return tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult.mzr;
		}
	}
}

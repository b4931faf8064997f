namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>The issuer certificate must be a CA certificate (basic constraints).</summary>
	[System.Serializable]
	public class CACertificateChecker : IssuerChecker
	{
		protected internal override PathValidationResult _check(IssuerCheckParameters aConstraint, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (aIssuerCertificate.isCACertificate())
			{
				aCertStatusInfo.addDetail(this, ExtensionCheckStatus.EXTENSIONS_VALID, true);
				return PathValidationResult.SUCCESS;
			}
			aCertStatusInfo.addDetail(this, ExtensionCheckStatus.NOT_CA_CERTIFICATE, false);
			return PathValidationResult.ISSUER_NOT_CA;
		}

		public CACertificateChecker()
		{
		}

		[HideFromJava]
		protected CACertificateChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>The issuer certificate's public key must verify the certificate's signature.</summary>
	[System.Serializable]
	public class CertificateSignatureChecker : IssuerChecker
	{
		protected internal override PathValidationResult _check(IssuerCheckParameters aConstraint, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (BouncyCastleBridge.verifies(aCertificate, aIssuerCertificate))
			{
				aCertStatusInfo.addDetail(this, SignatureCheckStatus.SIGNATURE_VALID, true);
				return PathValidationResult.SUCCESS;
			}
			aCertStatusInfo.addDetail(this, SignatureCheckStatus.SIGNATURE_INVALID, false);
			return PathValidationResult.SIGNATURE_INVALID;
		}

		public CertificateSignatureChecker()
		{
		}

		[HideFromJava]
		protected CertificateSignatureChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

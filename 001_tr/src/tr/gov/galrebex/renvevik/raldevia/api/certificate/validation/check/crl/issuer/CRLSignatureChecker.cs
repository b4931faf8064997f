namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.issuer
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using IssuerCheckParameters = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerCheckParameters;

	/// <summary>The CRL issuer certificate's public key must verify the CRL's signature.</summary>
	[System.Serializable]
	public class CRLSignatureChecker : CRLIssuerChecker
	{
		protected internal override PathValidationResult _check(IssuerCheckParameters aParameters, ECRL aCRL, ECertificate aIssuerCertificate, CRLStatusInfo aCRLStatusInfo)
		{
			if (BouncyCastleBridge.verifies(aCRL, aIssuerCertificate))
			{
				aCRLStatusInfo.addDetail(this, SignatureCheckStatus.SIGNATURE_VALID, true);
				return PathValidationResult.SUCCESS;
			}
			aCRLStatusInfo.addDetail(this, SignatureCheckStatus.SIGNATURE_INVALID, false);
			return PathValidationResult.SIGNATURE_INVALID;
		}

		public CRLSignatureChecker()
		{
		}

		[HideFromJava]
		protected CRLSignatureChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

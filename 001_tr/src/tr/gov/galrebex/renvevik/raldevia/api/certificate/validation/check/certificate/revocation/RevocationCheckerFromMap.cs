namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;

	/// <summary>
	/// Decides revocation only from the information recorded for the certificate in a RevocationInfoMap (the
	/// CRLs and OCSP answers a signature references), finding nothing elsewhere. The CRLs are tried first,
	/// then the OCSP answers that are about the certificate; the first valid one decides.
	/// </summary>
	[System.Serializable]
	public class RevocationCheckerFromMap : RevocationChecker
	{
		[System.NonSerialized]
		private readonly RevocationInfoMap mInfoMap;

		public RevocationCheckerFromMap(RevocationInfoMap aInfoMap)
		{
			mInfoMap = aInfoMap ?? new RevocationInfoMap();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal override RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (mParentSystem == null)
			{
				return RevokeCheckStatus.CANT_CHECK;
			}
			ECertificate certificate = aCertStatusInfo.getCertificate();
			java.util.Iterator crls = mInfoMap.getCRLs(certificate).iterator();
			while (crls.hasNext())
			{
				RevokeCheckStatus status = RevocationFromCRLChecker.Decide(this, (ECRL)crls.next(), aCertStatusInfo);
				if (status != RevokeCheckStatus.CANT_CHECK)
				{
					return status;
				}
			}
			java.util.Iterator responses = mInfoMap.getOCSPResponses(certificate).iterator();
			while (responses.hasNext())
			{
				EOCSPResponse response = (EOCSPResponse)responses.next();
				if (!BouncyCastleBridge.answersFor(response, certificate, aIssuerCertificate))
				{
					continue;
				}
				RevokeCheckStatus status = RevocationFromOCSPChecker.Decide(this, response, aCertStatusInfo);
				if (status != RevokeCheckStatus.CANT_CHECK)
				{
					return status;
				}
			}
			aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromCRLChecker.RevocationFromCRLCheckStatus.NO_VALID_CRL, RevokeCheckStatus.CANT_CHECK);
			aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.NO_RESPONSE, RevokeCheckStatus.CANT_CHECK);
			return RevokeCheckStatus.CANT_CHECK;
		}

		[HideFromJava]
		protected RevocationCheckerFromMap(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	/// <summary>
	/// Checks a certificate's revocation only with the CRLs and OCSP responses a RevocationInfoMap
	/// holds for it: its OCSP responses first, then its CRLs, each through the checker of initial
	/// revocation data.
	/// </summary>
	[System.Serializable]
	public class RevocationCheckerFromMap : RevocationChecker
	{
		[System.NonSerialized]
		private readonly RevocationInfoMap mInfoMap;

		public RevocationCheckerFromMap(RevocationInfoMap aInfoMap)
		{
			mInfoMap = aInfoMap;
		}

		protected internal override RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (mParentSystem == null)
			{
				return RevokeCheckStatus.ngt;
			}
			ECertificate certificate = aCertStatusInfo.getCertificate();
			ValidationSystem system = mParentSystem.clone();
			system.setUserInitialOCSPResponseSet(mInfoMap.getOCSPResponses(certificate));
			system.setUserInitialCRLSet(mInfoMap.getCRLs(certificate));
			RevocationChecker ocspChecker = new RevocationFromInitialOCSPChecker();
			ocspChecker.setParentSystem(system);
			RevokeCheckStatus status = ocspChecker.check(aIssuerCertificate, aCertStatusInfo);
			if (status != RevokeCheckStatus.ngt)
			{
				return status;
			}
			RevocationChecker crlChecker = new RevocationFromInitialCRLChecker();
			crlChecker.setParentSystem(system);
			return crlChecker.check(aIssuerCertificate, aCertStatusInfo);
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>The certificate must be within its validity period (not before, not after) at the validation time.</summary>
	[System.Serializable]
	public class CertificateDateChecker : CertificateSelfChecker
	{
		protected internal override PathValidationResult _check(CertificateStatusInfo aCertStatusInfo)
		{
			ECertificate certificate = aCertStatusInfo.getCertificate();
			java.util.Calendar time = mParentSystem == null ? java.util.Calendar.getInstance() : mParentSystem.getBaseValidationTime();
			try
			{
				if (time.compareTo(certificate.getNotBefore()) >= 0 && time.compareTo(certificate.getNotAfter()) <= 0)
				{
					aCertStatusInfo.addDetail(this, DateCheckStatus.DATES_VALID, true);
					return PathValidationResult.SUCCESS;
				}
				aCertStatusInfo.addDetail(this, DateCheckStatus.DATES_INVALID, false);
			}
			catch (System.Exception)
			{
				aCertStatusInfo.addDetail(this, DateCheckStatus.DATES_UNREADABLE, false);
			}
			return PathValidationResult.DATE_INVALID;
		}

		public CertificateDateChecker()
		{
		}

		[HideFromJava]
		protected CertificateDateChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

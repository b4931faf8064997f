namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;

	/// <summary>Base of the checks made on a certificate alone (dates, extensions...), without its issuer.</summary>
	[System.Serializable]
	public abstract class CertificateSelfChecker : Checker
	{
		protected internal abstract PathValidationResult _check(CertificateStatusInfo aCertStatusInfo);

		public virtual PathValidationResult check(CertificateStatusInfo aCertStatusInfo)
		{
			return _check(aCertStatusInfo);
		}

		/// <summary>Runs the static initialisation of the class.</summary>
		public static void EnsureBaseLoaded()
		{
		}

		public CertificateSelfChecker()
		{
		}

		[HideFromJava]
		protected CertificateSelfChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

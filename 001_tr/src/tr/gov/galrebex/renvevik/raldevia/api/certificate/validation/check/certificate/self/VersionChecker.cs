namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EVersion = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EVersion;

	/// <summary>A certificate with extensions must be a version 3 certificate (RFC 5280, 4.1.2.1).</summary>
	[System.Serializable]
	public class VersionChecker : CertificateSelfChecker
	{
		/// <summary>Details of the version check.</summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class VersionCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
		{
			/// <summary>The certificate version fits its contents.</summary>
			public static readonly VersionCheckStatus VERSION_VALID = new VersionCheckStatus("VERSION_VALID", 0, "The certificate version fits its contents.");
			/// <summary>The certificate has extensions but is not a version 3 certificate.</summary>
			public static readonly VersionCheckStatus VERSION_INVALID = new VersionCheckStatus("VERSION_INVALID", 1, "The certificate has extensions but is not a version 3 certificate.");
			/// <summary>The signature of the certificate is not valid.</summary>
			public static readonly VersionCheckStatus SELF_CERTIFCATE_INVALID_SIGN = new VersionCheckStatus("SELF_CERTIFCATE_INVALID_SIGN", 2, "The signature of the certificate is not valid.");
			/// <summary>The certificate of the signer has expired.</summary>
			public static readonly VersionCheckStatus SELF_CERTIFCATE_CERTIFICATE_EXPIRED = new VersionCheckStatus("SELF_CERTIFCATE_CERTIFICATE_EXPIRED", 3, "The certificate of the signer has expired.");
			/// <summary>The certificate has expired.</summary>
			public static readonly VersionCheckStatus SELF_CERTIFICATE_EXPIRED = new VersionCheckStatus("SELF_CERTIFICATE_EXPIRED", 4, "The certificate has expired.");
			/// <summary>A constraint of the certificate is not met.</summary>
			public static readonly VersionCheckStatus SELF_CONSTRAINT_RESULT_FALSE = new VersionCheckStatus("SELF_CONSTRAINT_RESULT_FALSE", 5, "A constraint of the certificate is not met.");
			/// <summary>The issuer certificate was not found.</summary>
			public static readonly VersionCheckStatus ISSUER_CERTIFICATE_NOT_FOUND = new VersionCheckStatus("ISSUER_CERTIFICATE_NOT_FOUND", 6, "The issuer certificate was not found.");
			/// <summary>The check could not be made.</summary>
			public static readonly VersionCheckStatus ENGINE_ERROR = new VersionCheckStatus("ENGINE_ERROR", 7, "The check could not be made.");
			private static readonly VersionCheckStatus[] allValues = { VERSION_VALID, VERSION_INVALID, SELF_CERTIFCATE_INVALID_SIGN, SELF_CERTIFCATE_CERTIFICATE_EXPIRED, SELF_CERTIFICATE_EXPIRED, SELF_CONSTRAINT_RESULT_FALSE, ISSUER_CERTIFICATE_NOT_FOUND, ENGINE_ERROR };
			private readonly string mText;
			private VersionCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
			/// <summary>The text of the status in reports.</summary>
			public string getText() { return mText; }
			public static VersionCheckStatus[] values() { return (VersionCheckStatus[])allValues.Clone(); }
			public static VersionCheckStatus valueOf(string aName)
			{
				foreach (VersionCheckStatus value in allValues) if (value.name() == aName) return value;
				throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
			}
		}

		protected internal override PathValidationResult _check(CertificateStatusInfo aCertStatusInfo)
		{
			ECertificate certificate = aCertStatusInfo.getCertificate();
			try
			{
				bool hasExtensions = certificate.getExtensions() != null && certificate.getExtensions().getExtensionCount() > 0;
				if (!hasExtensions || certificate.getVersion().getValue() == EVersion.V3)
				{
					aCertStatusInfo.addDetail(this, VersionCheckStatus.VERSION_VALID, true);
					return PathValidationResult.SUCCESS;
				}
				aCertStatusInfo.addDetail(this, VersionCheckStatus.VERSION_INVALID, false);
			}
			catch (System.Exception)
			{
				aCertStatusInfo.addDetail(this, VersionCheckStatus.ENGINE_ERROR, false);
			}
			return PathValidationResult.FAILURE;
		}

		public VersionChecker()
		{
		}

		[HideFromJava]
		protected VersionChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

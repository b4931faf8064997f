namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	/// <summary>The outcome of validating a certificate (the short names are the ones other parts of the library use).</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class CertificateStatus : global::java.lang.Enum
	{
		/// <summary>The path to a trusted certificate was built and every check passed.</summary>
		public static readonly CertificateStatus VALID = new CertificateStatus("VALID", 0);
		/// <summary>The certificate was revoked before the validation time.</summary>
		public static readonly CertificateStatus REVOKED = new CertificateStatus("REVOKED", 1);
		/// <summary>A check on the certificate alone (dates, extensions...) failed.</summary>
		public static readonly CertificateStatus CERTIFICATE_SELF_CHECK_FAILURE = new CertificateStatus("CERTIFICATE_SELF_CHECK_FAILURE", 2);
		/// <summary>No issuer leading to a trusted certificate was found.</summary>
		public static readonly CertificateStatus NO_TRUSTED_CERT_FOUND = new CertificateStatus("NO_TRUSTED_CERT_FOUND", 3);
		/// <summary>The revocation status could not be established.</summary>
		public static readonly CertificateStatus REVOCATION_CHECK_FAILURE = new CertificateStatus("REVOCATION_CHECK_FAILURE", 4);
		/// <summary>An issuer was found but a check between it and the certificate, or its own validation, failed.</summary>
		public static readonly CertificateStatus PATH_VALIDATION_FAILURE = new CertificateStatus("PATH_VALIDATION_FAILURE", 5);
		/// <summary>Not validated yet.</summary>
		public static readonly CertificateStatus NOT_CHECKED = new CertificateStatus("NOT_CHECKED", 6);
		public static readonly CertificateStatus mxy = VALID;
		public static readonly CertificateStatus Valid = VALID;
		public static readonly CertificateStatus mxz = REVOKED;
		public static readonly CertificateStatus mya = CERTIFICATE_SELF_CHECK_FAILURE;
		public static readonly CertificateStatus myb = NO_TRUSTED_CERT_FOUND;
		public static readonly CertificateStatus myc = REVOCATION_CHECK_FAILURE;
		private static readonly CertificateStatus[] allValues = { VALID, REVOKED, CERTIFICATE_SELF_CHECK_FAILURE, NO_TRUSTED_CERT_FOUND, REVOCATION_CHECK_FAILURE, PATH_VALIDATION_FAILURE, NOT_CHECKED };
		private CertificateStatus(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static CertificateStatus[] values() { return (CertificateStatus[])allValues.Clone(); }
		public static CertificateStatus valueOf(string aName)
		{
			foreach (CertificateStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}

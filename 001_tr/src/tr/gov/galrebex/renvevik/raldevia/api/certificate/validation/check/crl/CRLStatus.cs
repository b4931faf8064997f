namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl
{
	/// <summary>The outcome of validating a CRL.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class CRLStatus : global::java.lang.Enum
	{
		/// <summary>The CRL is well formed, current and signed by its issuer.</summary>
		public static readonly CRLStatus VALID = new CRLStatus("VALID", 0);
		/// <summary>The certificate of the CRL issuer was not found.</summary>
		public static readonly CRLStatus CANT_FIND_ISSUER_CERT = new CRLStatus("CANT_FIND_ISSUER_CERT", 1);
		/// <summary>A check on the CRL failed.</summary>
		public static readonly CRLStatus INVALID = new CRLStatus("INVALID", 2);
		/// <summary>Not validated yet.</summary>
		public static readonly CRLStatus NOT_CHECKED = new CRLStatus("NOT_CHECKED", 3);
		public static readonly CRLStatus ngn = VALID;
		public static readonly CRLStatus ngo = CANT_FIND_ISSUER_CERT;
		public static readonly CRLStatus ngp = INVALID;
		private static readonly CRLStatus[] allValues = { VALID, CANT_FIND_ISSUER_CERT, INVALID, NOT_CHECKED };
		private CRLStatus(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static CRLStatus[] values() { return (CRLStatus[])allValues.Clone(); }
		public static CRLStatus valueOf(string aName)
		{
			foreach (CRLStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl
{
	/// <summary>The outcome of one revocation check.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class RevokeCheckStatus : global::java.lang.Enum
	{
		/// <summary>No usable CRL or OCSP answer.</summary>
		public static readonly RevokeCheckStatus CANT_CHECK = new RevokeCheckStatus("CANT_CHECK", 0);
		/// <summary>The certificate is revoked.</summary>
		public static readonly RevokeCheckStatus REVOKED = new RevokeCheckStatus("REVOKED", 1);
		/// <summary>The certificate is not revoked.</summary>
		public static readonly RevokeCheckStatus NOT_REVOKED = new RevokeCheckStatus("NOT_REVOKED", 2);
		public static readonly RevokeCheckStatus ngt = CANT_CHECK;
		public static readonly RevokeCheckStatus ngu = REVOKED;
		public static readonly RevokeCheckStatus ngv = NOT_REVOKED;
		private static readonly RevokeCheckStatus[] allValues = { CANT_CHECK, REVOKED, NOT_REVOKED };
		private RevokeCheckStatus(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static RevokeCheckStatus[] values() { return (RevokeCheckStatus[])allValues.Clone(); }
		public static RevokeCheckStatus valueOf(string aName)
		{
			foreach (RevokeCheckStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}

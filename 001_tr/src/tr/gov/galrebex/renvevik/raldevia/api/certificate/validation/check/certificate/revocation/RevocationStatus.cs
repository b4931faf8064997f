namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	/// <summary>The revocation state a CRL or OCSP answer gives for a certificate.</summary>
	[global::System.Serializable]
	public sealed class RevocationStatus : global::java.lang.Enum
	{
		/// <summary>Not revoked (the answer lists no revocation).</summary>
		public static readonly RevocationStatus ACTIVE = new RevocationStatus("ACTIVE", 0);
		/// <summary>Revoked.</summary>
		public static readonly RevocationStatus REVOKED = new RevocationStatus("REVOKED", 1);
		/// <summary>Unknown.</summary>
		public static readonly RevocationStatus UNKNOWN = new RevocationStatus("UNKNOWN", 2);
		public static readonly RevocationStatus nev = ACTIVE;
		public static readonly RevocationStatus nex = REVOKED;
		private static readonly RevocationStatus[] allValues = { ACTIVE, REVOKED, UNKNOWN };
		private RevocationStatus(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static RevocationStatus[] values() { return (RevocationStatus[])allValues.Clone(); }
	}
}

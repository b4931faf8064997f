namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	/// <summary>Details of the signature checks.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class SignatureCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
	{
		/// <summary>The signature verifies with the issuer key.</summary>
		public static readonly SignatureCheckStatus SIGNATURE_VALID = new SignatureCheckStatus("SIGNATURE_VALID", 0, "The signature verifies with the issuer key.");
		/// <summary>The signature does not verify with the issuer key.</summary>
		public static readonly SignatureCheckStatus SIGNATURE_INVALID = new SignatureCheckStatus("SIGNATURE_INVALID", 1, "The signature does not verify with the issuer key.");
		private static readonly SignatureCheckStatus[] allValues = { SIGNATURE_VALID, SIGNATURE_INVALID };
		private readonly string mText;
		private SignatureCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
		/// <summary>The text of the status in reports.</summary>
		public string getText() { return mText; }
		public static SignatureCheckStatus[] values() { return (SignatureCheckStatus[])allValues.Clone(); }
		public static SignatureCheckStatus valueOf(string aName)
		{
			foreach (SignatureCheckStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}

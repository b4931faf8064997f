namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	/// <summary>Details of the extension checks.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class ExtensionCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
	{
		/// <summary>There are no extensions.</summary>
		public static readonly ExtensionCheckStatus NO_EXTENSIONS = new ExtensionCheckStatus("NO_EXTENSIONS", 0, "There are no extensions.");
		/// <summary>A critical extension is not supported.</summary>
		public static readonly ExtensionCheckStatus UNSUPPORTED_CRITICAL_EXTENSION = new ExtensionCheckStatus("UNSUPPORTED_CRITICAL_EXTENSION", 1, "A critical extension is not supported.");
		/// <summary>The extensions are valid.</summary>
		public static readonly ExtensionCheckStatus EXTENSIONS_VALID = new ExtensionCheckStatus("EXTENSIONS_VALID", 2, "The extensions are valid.");
		/// <summary>The extended key usage does not hold the required purpose.</summary>
		public static readonly ExtensionCheckStatus INVALID_EXTENDED_KEY_USAGE = new ExtensionCheckStatus("INVALID_EXTENDED_KEY_USAGE", 3, "The extended key usage does not hold the required purpose.");
		/// <summary>The basic constraints do not make the certificate a CA.</summary>
		public static readonly ExtensionCheckStatus NOT_CA_CERTIFICATE = new ExtensionCheckStatus("NOT_CA_CERTIFICATE", 4, "The basic constraints do not make the certificate a CA.");
		/// <summary>The key usage does not allow signing certificates.</summary>
		public static readonly ExtensionCheckStatus INVALID_KEY_USAGE = new ExtensionCheckStatus("INVALID_KEY_USAGE", 5, "The key usage does not allow signing certificates.");
		public static readonly ExtensionCheckStatus mzf = NO_EXTENSIONS;
		public static readonly ExtensionCheckStatus mzg = UNSUPPORTED_CRITICAL_EXTENSION;
		public static readonly ExtensionCheckStatus mzi = EXTENSIONS_VALID;
		private static readonly ExtensionCheckStatus[] allValues = { NO_EXTENSIONS, UNSUPPORTED_CRITICAL_EXTENSION, EXTENSIONS_VALID, INVALID_EXTENDED_KEY_USAGE, NOT_CA_CERTIFICATE, INVALID_KEY_USAGE };
		private readonly string mText;
		private ExtensionCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
		/// <summary>The text of the status in reports.</summary>
		public string getText() { return mText; }
		public static ExtensionCheckStatus[] values() { return (ExtensionCheckStatus[])allValues.Clone(); }
		public static ExtensionCheckStatus valueOf(string aName)
		{
			foreach (ExtensionCheckStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}

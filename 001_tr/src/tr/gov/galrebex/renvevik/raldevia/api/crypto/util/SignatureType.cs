namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	/// <summary>
	/// The kind of signature a mobile-signature request asks for. Its callers use only the
	/// default constant (named qfe in the obfuscated code) and the process-wide flag c.
	/// </summary>
	public sealed class SignatureType : java.lang.Enum
	{
		public static readonly SignatureType qfe = new SignatureType("qfe", 0);

		private static readonly SignatureType[] allValues = { qfe };

		public static bool c;

		private SignatureType(string name, int ordinal) : base(name, ordinal) { }

		public static SignatureType[] values() { return (SignatureType[])allValues.Clone(); }
	}
}

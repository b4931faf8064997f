using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>The Encoding attribute values of XAdES EncapsulatedPKIData (DER when absent).</summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class PKIEncodingType : java.lang.Enum
	{
		public static readonly PKIEncodingType DER = new PKIEncodingType("DER", 0, "http://uri.etsi.org/01903/v1.2.2#DER");
		public static readonly PKIEncodingType BER = new PKIEncodingType("BER", 1, "http://uri.etsi.org/01903/v1.2.2#BER");
		public static readonly PKIEncodingType CER = new PKIEncodingType("CER", 2, "http://uri.etsi.org/01903/v1.2.2#CER");
		public static readonly PKIEncodingType PER = new PKIEncodingType("PER", 3, "http://uri.etsi.org/01903/v1.2.2#PER");
		public static readonly PKIEncodingType XER = new PKIEncodingType("XER", 4, "http://uri.etsi.org/01903/v1.2.2#XER");
		private static readonly PKIEncodingType[] allValues = new PKIEncodingType[] { DER, BER, CER, PER, XER };

		/// <summary>DER, under the name the converted code calls it.</summary>
		public static PKIEncodingType rfa { get { return DER; } }

		private readonly string mURI;

		private PKIEncodingType(string name, int ordinal, string aURI) : base(name, ordinal) { this.mURI = aURI; }

		public static PKIEncodingType[] values() { return (PKIEncodingType[])allValues.Clone(); }

		public string getURI() { return this.mURI; }

		/// <summary>The encoding of an attribute value; an empty or missing value means DER.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static PKIEncodingType resolve(string aURI)
		{
			if (aURI == null || aURI.Length == 0) return DER;
			foreach (PKIEncodingType t in allValues)
			{
				if (t.mURI.Equals(aURI)) return t;
			}
			throw new XMLSignatureException("unknown.pki.encoding", aURI);
		}
	}
}

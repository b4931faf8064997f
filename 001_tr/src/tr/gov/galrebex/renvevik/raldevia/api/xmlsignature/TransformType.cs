using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>Transform algorithms other than canonicalization.</summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class TransformType : java.lang.Enum
	{
		public static readonly TransformType BASE64 = new TransformType("BASE64", 0, "http://www.w3.org/2000/09/xmldsig#base64");
		public static readonly TransformType ENVELOPED = new TransformType("ENVELOPED", 1, "http://www.w3.org/2000/09/xmldsig#enveloped-signature");
		public static readonly TransformType XPATH = new TransformType("XPATH", 2, "http://www.w3.org/TR/1999/REC-xpath-19991116");
		public static readonly TransformType XSLT = new TransformType("XSLT", 3, "http://www.w3.org/TR/1999/REC-xslt-19991116");
		private static readonly TransformType[] allValues = new TransformType[] { BASE64, ENVELOPED, XPATH, XSLT };

		public static TransformType rgo { get { return BASE64; } }
		public static TransformType rgp { get { return ENVELOPED; } }
		public static TransformType rgq { get { return XPATH; } }

		private readonly string mUrl;

		private TransformType(string name, int ordinal, string aUrl) : base(name, ordinal) { this.mUrl = aUrl; }

		public static TransformType[] values() { return (TransformType[])allValues.Clone(); }
		public string getUrl() { return this.mUrl; }
	}
}

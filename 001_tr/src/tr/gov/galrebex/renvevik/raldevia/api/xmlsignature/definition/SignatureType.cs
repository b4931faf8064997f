using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition
{
	/// <summary>
	/// The XML signature levels in ascending order: plain XML-DSig, then XAdES BES, EPES, T, C, X, X-L and A. Each level's
	/// validators include the ones of the level below it. The short field names the converted callers use are the same
	/// constants under their other spelling.
	/// </summary>
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/definition/SignatureType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class SignatureType : java.lang.Enum
	{
		public static readonly SignatureType XMLDSIG = new SignatureType("XMLDSIG", 0);
		public static readonly SignatureType XADES_BES = new SignatureType("XADES_BES", 1);
		public static readonly SignatureType XADES_EPES = new SignatureType("XADES_EPES", 2);
		public static readonly SignatureType XADES_T = new SignatureType("XADES_T", 3);
		public static readonly SignatureType XADES_C = new SignatureType("XADES_C", 4);
		public static readonly SignatureType XADES_X = new SignatureType("XADES_X", 5);
		public static readonly SignatureType XADES_X_L = new SignatureType("XADES_X_L", 6);
		public static readonly SignatureType XADES_A = new SignatureType("XADES_A", 7);

		private static readonly SignatureType[] AllValues = { XMLDSIG, XADES_BES, XADES_EPES, XADES_T, XADES_C, XADES_X, XADES_X_L, XADES_A };

		// the same constants as the converted callers spell them
		public static SignatureType rgd { get { return XMLDSIG; } }
		public static SignatureType rge { get { return XADES_BES; } }
		public static SignatureType rgf { get { return XADES_EPES; } }
		public static SignatureType rgg { get { return XADES_T; } }
		public static SignatureType rgh { get { return XADES_C; } }
		public static SignatureType rgi { get { return XADES_X; } }
		public static SignatureType rgj { get { return XADES_X_L; } }
		public static SignatureType rgk { get { return XADES_A; } }
		public static SignatureType ES_C { get { return XADES_C; } }
		public static SignatureType ES_X { get { return XADES_X; } }
		public static SignatureType ES_X_L { get { return XADES_X_L; } }
		public static SignatureType ES_A { get { return XADES_A; } }

		private SignatureType(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static SignatureType[] values()
		{
			return (SignatureType[])AllValues.Clone();
		}

		public static SignatureType valueOf(string name)
		{
			return (SignatureType)java.lang.Enum.valueOf(ClassLiteral<SignatureType>.Value, name);
		}
	}
}

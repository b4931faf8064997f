using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>
	/// Format-neutral signature levels. The ten levels are in ascending order (the CAdES/XAdES providers map their own
	/// level enums onto them one to one, and the PAdES level helpers compare by this order). The short field names
	/// the converted callers use are the same constants under their other spelling.
	/// </summary>
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class SignatureType : java.lang.Enum
	{
		public static readonly SignatureType ES_BES = new SignatureType("ES_BES", 0);
		public static readonly SignatureType ES_EPES = new SignatureType("ES_EPES", 1);
		public static readonly SignatureType ES_T = new SignatureType("ES_T", 2);
		public static readonly SignatureType ES_C = new SignatureType("ES_C", 3);
		public static readonly SignatureType ES_X_Type1 = new SignatureType("ES_X_Type1", 4);
		public static readonly SignatureType ES_X_Type2 = new SignatureType("ES_X_Type2", 5);
		public static readonly SignatureType ES_XL = new SignatureType("ES_XL", 6);
		public static readonly SignatureType ES_XL_Type1 = new SignatureType("ES_XL_Type1", 7);
		public static readonly SignatureType ES_XL_Type2 = new SignatureType("ES_XL_Type2", 8);
		public static readonly SignatureType ES_A = new SignatureType("ES_A", 9);

		private static readonly SignatureType[] AllValues = { ES_BES, ES_EPES, ES_T, ES_C, ES_X_Type1, ES_X_Type2, ES_XL, ES_XL_Type1, ES_XL_Type2, ES_A };

		// the same constants as the converted callers spell them
		public static SignatureType qln { get { return ES_BES; } }
		public static SignatureType qlo { get { return ES_EPES; } }
		public static SignatureType qlp { get { return ES_T; } }
		public static SignatureType qlq { get { return ES_C; } }
		public static SignatureType qlr { get { return ES_X_Type1; } }
		public static SignatureType qls { get { return ES_X_Type2; } }
		public static SignatureType qlt { get { return ES_XL; } }
		public static SignatureType qlu { get { return ES_XL_Type1; } }
		public static SignatureType qlv { get { return ES_XL_Type2; } }
		public static SignatureType qlw { get { return ES_A; } }
		/// <summary>The PAdES upgrade stages: signature timestamp, validation data (DSS), document timestamp.</summary>
		public static SignatureType PHA { get { return ES_T; } }
		public static SignatureType PHC { get { return ES_XL; } }
		public static SignatureType PHR { get { return ES_A; } }
		/// <summary>A basic signature with a signature timestamp.</summary>
		public static SignatureType BES_T { get { return ES_T; } }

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

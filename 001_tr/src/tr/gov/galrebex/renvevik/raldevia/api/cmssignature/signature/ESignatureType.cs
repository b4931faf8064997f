namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>
	/// CAdES signature levels. Callers name the same level in several forms: obd BES, obe EPES,
	/// obf EST (T), obg ES-C (C), obh ES-X type 1, obi ES-X type 2 (timestamped certs and CRLs),
	/// obk ES-XL, obl ES-XL type 1, obm ES-XL type 2, obo ES-A; obn has no caller that shows its level.
	/// </summary>
	[System.Serializable]
	public sealed partial class ESignatureType : java.lang.Enum
	{
		public static readonly ESignatureType obd = new ESignatureType("obd", 0);
		public static readonly ESignatureType obe = new ESignatureType("obe", 1);
		public static readonly ESignatureType obf = new ESignatureType("obf", 2);
		public static readonly ESignatureType obg = new ESignatureType("obg", 3);
		public static readonly ESignatureType obh = new ESignatureType("obh", 4);
		public static readonly ESignatureType obi = new ESignatureType("obi", 5);
		public static readonly ESignatureType obk = new ESignatureType("obk", 6);
		public static readonly ESignatureType obl = new ESignatureType("obl", 7);
		public static readonly ESignatureType obm = new ESignatureType("obm", 8);
		public static readonly ESignatureType obn = new ESignatureType("obn", 9);
		public static readonly ESignatureType obo = new ESignatureType("obo", 10);

		public static ESignatureType TYPE_BES { get { return obd; } }
		public static ESignatureType BES { get { return obd; } }
		public static ESignatureType TYPE_EPES { get { return obe; } }
		public static ESignatureType EPES { get { return obe; } }
		public static ESignatureType ES { get { return obe; } }
		public static ESignatureType TYPE_EST { get { return obf; } }
		public static ESignatureType EST { get { return obf; } }
		public static ESignatureType T { get { return obf; } }
		public static ESignatureType TYPE_ESC { get { return obg; } }
		public static ESignatureType C { get { return obg; } }
		public static ESignatureType TYPE_ESX_Type1 { get { return obh; } }
		public static ESignatureType TYPE_ESX_Type2 { get { return obi; } }
		public static ESignatureType ESX_TYPE_2 { get { return obi; } }
		public static ESignatureType TimestampedCert { get { return obi; } }
		public static ESignatureType TYPE_ESXLong { get { return obk; } }
		public static ESignatureType TYPE_ESXLong_Type1 { get { return obl; } }
		public static ESignatureType ESXLong1 { get { return obl; } }
		public static ESignatureType TYPE_ESXLong_Type2 { get { return obm; } }
		public static ESignatureType ESXLong2 { get { return obm; } }
		public static ESignatureType TYPE_ESA { get { return obo; } }

		private static readonly ESignatureType[] allValues = { obd, obe, obf, obg, obh, obi, obk, obl, obm, obn, obo };

		private ESignatureType(string name, int ordinal) : base(name, ordinal) { }

		public static ESignatureType[] values() { return (ESignatureType[])allValues.Clone(); }
	}
}

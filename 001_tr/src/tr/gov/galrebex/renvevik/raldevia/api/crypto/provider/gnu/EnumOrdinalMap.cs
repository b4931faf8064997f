namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;
	using Mod = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod;

	/// <summary>
	/// The switch maps of CryptoNameResolver: enum ordinal to case number (0 = no case). The
	/// class that held them is missing and the names the cases return are hidden, so the order
	/// of the cases is unknown; they are numbered here in the enums' declaration order (digests
	/// MD5..RIPEMD160 as 1..7; modes CBC, CFB, ECB, OFB as 1..4, NONE without a case). For the
	/// digests that order is not the code's: GNUDigester then computes another digest than the
	/// one asked for.
	/// </summary>
	internal class EnumOrdinalMap : java.lang.Object
	{
		internal static readonly int[] DigestAlgOrdinals;
		internal static readonly int[] ModeOrdinals;

		static EnumOrdinalMap()
		{
			DigestAlg[] digests = DigestAlg.values();
			DigestAlgOrdinals = new int[digests.Length];
			for (int i = 0; i < digests.Length; i++)
				DigestAlgOrdinals[digests[i].ordinal()] = i + 1;
			ModeOrdinals = new int[Mod.values().Length];
			ModeOrdinals[Mod.CBC.ordinal()] = 1;
			ModeOrdinals[Mod.CFB.ordinal()] = 2;
			ModeOrdinals[Mod.ECB.ordinal()] = 3;
			ModeOrdinals[Mod.OFB.ordinal()] = 4;
		}
	}
}

using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.util
{
	/// <summary>PKCS#11 constants for the digest names the signature and encryption schemes carry.</summary>
	public class ConstantsUtil : java.lang.Object
	{
		/// <summary>The CKM_SHA* mechanism of a digest name such as "SHA-256" (with or without the dash, any case).</summary>
		public static long convertHashAlgToPKCS11Constant(string aDigestAlg)
		{
			string name = (aDigestAlg ?? "").Replace("-", "").ToUpperInvariant();
			switch (name)
			{
				case "SHA1": return 0x220L;
				case "SHA224": return 0x255L;
				case "SHA256": return 0x250L;
				case "SHA384": return 0x260L;
				case "SHA512": return 0x270L;
			}
			throw new RALDEVIAException("no PKCS#11 digest mechanism for " + aDigestAlg);
		}

		/// <summary>The CKG_MGF1_* generator that goes with a CKM_SHA* digest mechanism.</summary>
		public static long getMGFAlgorithm(long aHashMechanism)
		{
			switch (aHashMechanism)
			{
				case 0x220L: return 1L;
				case 0x250L: return 2L;
				case 0x260L: return 3L;
				case 0x270L: return 4L;
				case 0x255L: return 5L;
			}
			throw new RALDEVIAException("no MGF1 generator for mechanism 0x" + aHashMechanism.ToString("X"));
		}
	}
}

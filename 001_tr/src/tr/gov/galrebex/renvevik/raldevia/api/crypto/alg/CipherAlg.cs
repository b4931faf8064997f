namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>
	/// Cipher algorithms named "cipher/mode/padding". Not an enum: PBEAlg extends it. The
	/// obfuscated callers' names: pgw (AES-256 ECB, the counter generator's block cipher), phe
	/// (AES-256 CBC, the certificate store's entry cipher), phg (AES-256 ECB, the seeded PRNG's
	/// cipher), phi (AES-128 CBC), phk (RSA PKCS#1) and phm (RSA OAEP) — the two RSA decryptions
	/// CipherUtil.decryptRSA tries in turn.
	/// </summary>
	public partial class CipherAlg : java.lang.Object, Algorithm
	{
		public static readonly CipherAlg AES128_ECB = new CipherAlg("AES128/ECB/PKCS7", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 1 }, Mod.ECB, Padding.PKCS7, 16, 128);
		public static readonly CipherAlg AES128_CBC = new CipherAlg("AES128/CBC/PKCS7", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 2 }, Mod.CBC, Padding.PKCS7, 16, 128);
		public static readonly CipherAlg AES192_ECB = new CipherAlg("AES192/ECB/PKCS7", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 21 }, Mod.ECB, Padding.PKCS7, 16, 192);
		public static readonly CipherAlg AES192_CBC = new CipherAlg("AES192/CBC/PKCS7", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 22 }, Mod.CBC, Padding.PKCS7, 16, 192);
		public static readonly CipherAlg AES256_ECB = new CipherAlg("AES256/ECB/PKCS7", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 41 }, Mod.ECB, Padding.PKCS7, 16, 256);
		public static readonly CipherAlg AES256_CBC = new CipherAlg("AES256/CBC/PKCS7", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 42 }, Mod.CBC, Padding.PKCS7, 16, 256);
		public static readonly CipherAlg DES_EDE3_CBC = new CipherAlg("3DES/CBC/PKCS7", new int[] { 1, 2, 840, 113549, 3, 7 }, Mod.CBC, Padding.PKCS7, 8, 192);
		public static readonly CipherAlg RSA_PKCS1 = new CipherAlg("RSA/NONE/PKCS1", new int[] { 1, 2, 840, 113549, 1, 1, 1 }, Mod.NONE, Padding.PKCS1, 0, 0);
		public static readonly CipherAlg RSA_OAEP = new CipherAlg("RSA/NONE/OAEP", new int[] { 1, 2, 840, 113549, 1, 1, 7 }, Mod.NONE, OAEPPadding.OAEP_SHA1_MGF1, 0, 0);
		public static readonly CipherAlg RSA_OAEP_SHA256 = new CipherAlg("RSA/NONE/OAEP-SHA256", new int[] { 1, 2, 840, 113549, 1, 1, 7 }, Mod.NONE, OAEPPadding.OAEP_SHA256_MGF1, 0, 0);

		private static readonly CipherAlg[] known =
		{
			AES128_ECB, AES128_CBC, AES192_ECB, AES192_CBC, AES256_ECB, AES256_CBC, DES_EDE3_CBC, RSA_PKCS1, RSA_OAEP, RSA_OAEP_SHA256
		};

		public static CipherAlg pgw { get { return AES256_ECB; } }
		public static CipherAlg phe { get { return AES256_CBC; } }
		public static CipherAlg phg { get { return AES256_ECB; } }
		public static CipherAlg phi { get { return AES128_CBC; } }
		public static CipherAlg phk { get { return RSA_PKCS1; } }
		public static CipherAlg phm { get { return RSA_OAEP; } }

		private readonly string algName;
		private readonly int[] oid;
		private readonly Mod mod;
		private readonly Padding padding;
		private readonly int blockSize;
		private readonly int keyLength;

		protected internal CipherAlg(string aName, int[] aOid, Mod aMod, Padding aPadding, int aBlockSize, int aKeyLength)
		{
			algName = aName;
			oid = aOid;
			mod = aMod;
			padding = aPadding;
			blockSize = aBlockSize;
			keyLength = aKeyLength;
		}

		public virtual string getName() { return algName; }

		public virtual int[] getOID() { return oid; }

		public virtual Mod getMod() { return mod; }

		public virtual Padding getPadding() { return padding; }

		/// <summary>Block size in bytes; 0 for the asymmetric (RSA) ciphers.</summary>
		public virtual int getBlockSize() { return blockSize; }

		/// <summary>Key length in bits; 0 when the key fixes it (RSA).</summary>
		public virtual int getKeyLength() { return keyLength; }

		/// <summary>The first cipher with this OID, or null.</summary>
		public static CipherAlg fromOID(int[] aOID)
		{
			foreach (CipherAlg c in known)
				if (AlgorithmOids.same(c.oid, aOID)) return c;
			return null;
		}

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement" })]
		public static CipherAlg fromName(string aName)
		{
			foreach (CipherAlg c in known)
				if (java.lang.String.instancehelper_equalsIgnoreCase(c.algName, aName)) return c;
			throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("Unknown cipher algorithm: " + aName);
		}

		public override string toString() { return algName; }
	}
}

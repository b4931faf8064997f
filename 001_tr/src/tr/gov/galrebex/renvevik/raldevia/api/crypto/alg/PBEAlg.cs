namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>
	/// Password-based encryption: a key derived from a password with a digest, then a cipher. It
	/// is a CipherAlg, so providers hand it to their PBE encryptors. pji is the obfuscated
	/// callers' name for the certificate store's SHA-256 / AES-256-CBC form.
	/// </summary>
	public class PBEAlg : CipherAlg
	{
		public static readonly PBEAlg PBE_SHA256_AES256_CBC = new PBEAlg("PBE-SHA256-AES256/CBC/PKCS7", DigestAlg.SHA256, CipherAlg.AES256_CBC);
		public static readonly PBEAlg PBE_SHA1_AES128_CBC = new PBEAlg("PBE-SHA1-AES128/CBC/PKCS7", DigestAlg.SHA1, CipherAlg.AES128_CBC);

		public static PBEAlg pji { get { return PBE_SHA256_AES256_CBC; } }

		private readonly DigestAlg digestAlg;
		private readonly CipherAlg cipherAlg;

		protected internal PBEAlg(string aName, DigestAlg aDigestAlg, CipherAlg aCipherAlg)
			: base(aName, aCipherAlg.getOID(), aCipherAlg.getMod(), aCipherAlg.getPadding(), aCipherAlg.getBlockSize(), aCipherAlg.getKeyLength())
		{
			digestAlg = aDigestAlg;
			cipherAlg = aCipherAlg;
		}

		public virtual DigestAlg getDigestAlg() { return digestAlg; }

		public virtual CipherAlg getCipherAlg() { return cipherAlg; }
	}
}

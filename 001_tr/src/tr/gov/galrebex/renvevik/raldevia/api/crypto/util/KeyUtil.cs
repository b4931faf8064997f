namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	/// <summary>
	/// Key helpers: key lengths of algorithms here; public keys from certificate key info in
	/// KeyUtil.Asn.cs.
	/// </summary>
	public partial class KeyUtil : java.lang.Object
	{
		/// <summary>The key length in bits a symmetric algorithm takes (a cipher's, or a key wrap's key).</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static int getKeyLength(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm aAlgorithm)
		{
			if (aAlgorithm is tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg c && c.getKeyLength() > 0)
				return c.getKeyLength();
			if (aAlgorithm == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg.AES128_KEYWRAP) return 128;
			if (aAlgorithm == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg.AES192_KEYWRAP) return 192;
			if (aAlgorithm == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg.AES256_KEYWRAP) return 256;
			throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("No key length for " + aAlgorithm);
		}
	}
}

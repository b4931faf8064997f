namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	using AsymmetricAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg;
	using ESubjectPublicKeyInfo = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo;

	/// <summary>Key helpers: public keys from certificate key info, and key lengths of algorithms.</summary>
	public class KeyUtil : java.lang.Object
	{
		/// <summary>
		/// The public key of a SubjectPublicKeyInfo, decoded by the current provider for the key
		/// algorithm its identifier names (RSA, DSA or EC).
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static java.security.PublicKey decodePublicKey(ESubjectPublicKeyInfo aSubjectPublicKeyInfo)
		{
			int[] oid = aSubjectPublicKeyInfo.getAlgorithm().getAlgorithm().value;
			AsymmetricAlg alg = AsymmetricAlg.fromOID(oid);
			if (alg == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement(
					"Unknown public key algorithm: " + aSubjectPublicKeyInfo.getAlgorithm());
			return Crypto.getKeyFactory().decodePublicKey(alg, aSubjectPublicKeyInfo.getEncoded());
		}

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

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	using AsymmetricAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg;
	using CipherAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg;

	/// <summary>
	/// A provider's key maker: decodes encoded public (X.509 SubjectPublicKeyInfo) and private
	/// (PKCS#8) keys, turns key specs into keys, derives password keys and makes secret keys.
	/// </summary>
	public interface KeyFactory
	{
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		global::java.security.PublicKey decodePublicKey(AsymmetricAlg aAsymmetricAlg, byte[] aBytes);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		global::java.security.PrivateKey decodePrivateKey(AsymmetricAlg aAsymmetricAlg, byte[] aBytes);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		global::javax.crypto.SecretKey generateSecretKey(tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.KeySpec aKeySpec);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		global::javax.crypto.SecretKey generateSecretKey(CipherAlg aAlg, int aKeyLength);

		byte[] generateKey(CipherAlg aAlg, int aBitLength);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		global::java.security.PublicKey generatePublicKey(global::java.security.spec.KeySpec aKeySpec);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		global::java.security.PrivateKey generatePrivateKey(global::java.security.spec.KeySpec aKeySpec);
	}
}

/*
 * Declares a factory that hands out each kind of crypto object in this API, mostly chosen by an
 * algorithm value: Digester, encrypting and decrypting Cipher, Signer, Verifier, MAC, wrapping and
 * unwrapping Wrapper, KeyAgreement and KeyPairGenerator, plus a KeyFactory and a RandomGenerator
 * taken without arguments. Every getter except getRandomGenerator may throw CryptoException.
 * isFipsMode reports a bool, and destroyProvider returns nothing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider
{
	public interface CryptoProvider
	{
		bool isFipsMode();

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Digester getDigester(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg da);

		/// <summary>
		/// Encryption and decryption share the Cipher return type and take the same CipherAlg, so
		/// the direction comes from which method is called.
		/// </summary>
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher getEncryptor(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg ca);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher getDecryptor(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg ca);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Signer getSigner(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg sa);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Verifier getVerifier(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg sa);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.MAC getMAC(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MACAlg maca);

		/// <summary>
		/// getWrapper and getUnwrapper both return Wrapper for one WrapAlg, so the caller picks the
		/// direction here; Wrapper.isWrapper returns a bool on the object it gets.
		/// </summary>
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Wrapper getWrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg wa);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.Wrapper getUnwrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg wa);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyFactory getKeyFactory();

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyAgreement getKeyAgreement(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.KeyAgreementAlg kaa);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyPairGenerator getKeyPairGenerator(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aa);

		/// <summary>
		/// This is the only getter with neither an argument nor a declared CryptoException.
		/// </summary>
		tr.gov.galrebex.renvevik.raldevia.api.crypto.RandomGenerator getRandomGenerator();

		void destroyProvider();
	}
}

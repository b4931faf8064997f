/*
 * Static helpers that encrypt, decrypt and wrap data. Each one gets a cipher or wrapper from
 * Crypto, initialises it with a key and parameters, and runs it over the input. The overloads
 * differ mainly in the form of the key: a password spec that the key factory turns into a secret
 * key, raw key bytes, a SecretKey, a public key given directly or taken from a certificate, or a
 * private key. The algorithm-identifier overloads first resolve an algorithm and parameter pair,
 * then delegate. No state is kept between calls, and each cryptographic method initialises its own
 * cipher or wrapper before calling process or doFinal.
 */
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using java.security;
using javax.crypto;
using javax.crypto.interfaces;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	public class CipherUtil
	{
		public CipherUtil()
		{
		}

		//PBEAlg
		/// <exception cref="Exception"></exception>
		public static byte[] encrypt(PBEAlg aCipherAlg, AlgorithmParams aParams, PBEKeySpec aKeySpec, byte[] aData)
		{
			// Encryption runs the plain cipher algorithm held by the PBE algorithm, keyed with a
			// secret key derived from the password spec.
			BufferedCipher cipher = Crypto.getEncryptor(aCipherAlg.getCipherAlg());
			SecretKey sse = Crypto.getKeyFactory().generateSecretKey(aKeySpec);
			cipher.init(sse, aParams);
			return cipher.doFinal(aData);
		}

		//PBEAlg
		/// <exception cref="Exception"></exception>
		public static byte[] decrypt(PBEAlg aCipherAlg, AlgorithmParams aParams, PBEKeySpec aKeySpec, byte[] aData)
		{
			BufferedCipher cipher = Crypto.getDecryptor(aCipherAlg.getCipherAlg());
			// Unlike encrypt, this casts the derived key to PBEKey, so a factory result of another
			// SecretKey type throws here.
			PBEKey wrappingKey = (PBEKey) Crypto.getKeyFactory().generateSecretKey(aKeySpec);
			cipher.init(wrappingKey, aParams);
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] decrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, byte[] aData, byte[] aSecretKey)
		{
			BufferedCipher cipher = Crypto.getDecryptor(aCipherAlg);
			cipher.init(aSecretKey, aParams);
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] decrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, byte[] aData, SecretKey aSecretKey)
		{
			BufferedCipher cipher = Crypto.getDecryptor(aCipherAlg);
			cipher.init(aSecretKey, aParams);
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] wrap(WrapAlg wrapperAlg, AlgorithmParams aParams, SecretKey aData, PublicKey aSifPubKey)
		{
			if (wrapperAlg == null)
				throw new CryptoException(GenelDil.mesaj(GenelDil.OZELANAHTARNULLERISIZ));
			Wrapper wrapper = Crypto.getWrapper(wrapperAlg);
			// The secret key is encrypted under the given public key, and the returned bytes are
			// that wrapped key.
			wrapper.init(aSifPubKey, aParams);
			byte[] strInByte = wrapper.wrap(aData);
			return strInByte;
		}

		/// <exception cref="Exception"></exception>
		public static bool isEnciphermentCertificate(ECertificate aCertificate)
		{
			// A certificate with no key usage extension returns false; otherwise either the data
			// encipherment bit or the key encipherment bit is enough.
			EKeyUsage usage = aCertificate.getExtensions().getKeyUsage();
			if (usage == null)
				return false;
			bool usageCond = usage.isDataEncipherment() || usage.isKeyEncipherment();
			return usageCond;
		}

		/// <exception cref="Exception"></exception>
		public static byte[] encrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, byte[] aData, ECertificate aCertificate)
		{
			// Key usage is checked before the public key is decoded, so a certificate lacking both
			// encipherment bits fails with ArgErrorException and nothing is encrypted.
			if (!isEnciphermentCertificate(aCertificate))
			{
				throw new ArgErrorException(GenelDil.mesaj(GenelDil.MessageKey068));
			}
			else
			{
				return encrypt(aCipherAlg, aParams, aData, KeyUtil.decodePublicKey(aCertificate.getSubjectPublicKeyInfo()));
			}
		}

		/// <exception cref="tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" 
		/// />
		public static byte[] encrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, byte[] aData, byte[] aSecretKey)
		{
			BufferedCipher cipher = Crypto.getEncryptor(aCipherAlg);
			cipher.init(aSecretKey, aParams);
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] encrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, byte[] aData, PublicKey aSifPubKey)
		{
			BufferedCipher cipher = Crypto.getEncryptor(aCipherAlg);
			cipher.init(aSifPubKey, aParams);
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] decrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, byte[] aData, PrivateKey aSignPrivateKey)
		{
			BufferedCipher cipher = Crypto.getDecryptor(aCipherAlg);
			cipher.init(aSignPrivateKey, aParams);
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] decryptRSA(byte[] aData, PrivateKey aKey)
		{
			try
			{
				// Tries CipherAlg.phk first, with no parameters. A CryptoException only moves on
				// to CipherAlg.phm, while other exception types propagate at once. A new
				// CryptoException is thrown only when both attempts throw one.
				return decrypt(CipherAlg.phk, null, aData, aKey);
			}
			catch (CryptoException)
			{
			}
			try
			{
				return decrypt(CipherAlg.phm, null, aData, aKey);
			}
			catch (CryptoException)
			{
			}
			throw new CryptoException("\u015Eifreli \u00E7\u00F6z\u00FClecek did Not found in en");
		}

		/// <exception cref="Exception"></exception>
		public static void encrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, InputStream aToBeEncrypted, OutputStream aEncrypted, byte[] aKey)
		{
			BufferedCipher cipher = Crypto.getEncryptor(aCipherAlg);
			cipher.init(aKey, aParams);
			// Input is read in 4096-byte chunks, and each chunk's process output is written at
			// once. When read returns -1, the doFinal output is written last, so bytes the cipher
			// still holds reach the output. Neither stream is closed here.
			byte[] buf = new byte[4096];
			while (true)
			{
				int length = aToBeEncrypted.read(buf);
				if (length == -1)
				{
					break;
				}
				aEncrypted.write(cipher.process(buf, 0, length));
			}
			aEncrypted.write(cipher.doFinal(null));
		}

		/// <exception cref="Exception"></exception>
		public static void decrypt(CipherAlg aCipherAlg, AlgorithmParams aParams, InputStream aEncrypted, OutputStream aDecrypted, byte[] aKey)
		{
			BufferedCipher cipher = Crypto.getDecryptor(aCipherAlg);
			cipher.init(aKey, aParams);
			// Uses the same chunked loop as the streaming encrypt; with empty input, only the
			// doFinal output is written.
			byte[] buf = new byte[4096];
			while (true)
			{
				int length = aEncrypted.read(buf);
				if (length == -1)
				{
					break;
				}
				aDecrypted.write(cipher.process(buf, 0, length));
			}
			aDecrypted.write(cipher.doFinal(null));
		}

		/// <exception cref="Exception"></exception>
		public static byte[] wrap(CipherAlg cipherAlg, AlgorithmParams aParams, SecretKey aData, PublicKey aSifPubKey)
		{
			// Maps the cipher algorithm to its wrap algorithm and delegates, so the null check in
			// that overload applies to the mapped value.
			return wrap(WrapAlg.fromCipherAlg(cipherAlg), aParams, aData, aSifPubKey);
		}

		// this method is for encrypting message for a certificate, usually for RSAEncryption where no algorithm specified
		/// <exception cref="Exception"></exception>
		public static byte[] encrypt(EAlgorithmIdentifier aAlgorithm, byte[] aData, PublicKey aSifPubKey)
		{
			// The identifier resolves to an algorithm and its parameters as a pair, so no
			// AlgorithmParams argument is needed.
			var paramPair = CipherAlg.fromAlgorithmIdentifier(aAlgorithm);
			BufferedCipher cipher = Crypto.getEncryptor(paramPair.first());
			cipher.init(aSifPubKey, paramPair.second());
			return cipher.doFinal(aData);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] decrypt(EAlgorithmIdentifier aAlgorithm, byte[] aData, byte[] aSecretKey)
		{
			// Resolves the pair the same way and delegates to the raw-byte-key decrypt; the next
			// overload does the same for a SecretKey.
			var paramPair = CipherAlg.fromAlgorithmIdentifier(aAlgorithm);
			return decrypt(paramPair.first(), paramPair.second(), aData, aSecretKey);
		}

		/// <exception cref="Exception"></exception>
		public static byte[] decrypt(EAlgorithmIdentifier aAlgorithm, byte[] aData, SecretKey aSecretKey)
		{
			var paramPair = CipherAlg.fromAlgorithmIdentifier(aAlgorithm);
			return decrypt(paramPair.first(), paramPair.second(), aData, aSecretKey);
		}
	}
}

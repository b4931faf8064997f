using System;
using System.Text;
using Xunit;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun;
using Algorithms = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms;

namespace Security.Tests
{
	/// <summary>The crypto API through its facade with the JCA-backed ("sun") provider.</summary>
	[Collection("CryptoProvider")]
	public class CryptoTests
	{
		private static readonly byte[] Data = Encoding.ASCII.GetBytes("The quick brown fox jumps over the lazy dog, twice over.");

		public CryptoTests()
		{
			Crypto.setProvider(new SUNCryptoProvider());
		}

		private static string Hex(byte[] b) { return BitConverter.ToString(b).Replace("-", ""); }

		private static string BcDigest(string name, byte[] data)
		{
			var d = Org.BouncyCastle.Security.DigestUtilities.GetDigest(name);
			d.BlockUpdate(data, 0, data.Length);
			var r = new byte[d.GetDigestSize()];
			d.DoFinal(r, 0);
			return Hex(r);
		}

		private static java.security.KeyPair Generate(AsymmetricAlg alg, int bits)
		{
			return Crypto.getKeyPairGenerator(alg).generateKeyPair(new ParamsWithLength(bits));
		}

		[Fact]
		public void DigestUtil_ComputesTheShaDigests()
		{
			Assert.Equal(BcDigest("SHA-1", Data), Hex(DigestUtil.digest(DigestAlg.SHA1, Data)));
			Assert.Equal(BcDigest("SHA-256", Data), Hex(DigestUtil.digest(DigestAlg.SHA256, Data)));
			Assert.Equal(BcDigest("SHA-384", Data), Hex(DigestUtil.digest(DigestAlg.SHA384, Data)));
			Assert.Equal(BcDigest("SHA-512", Data), Hex(DigestUtil.digest(DigestAlg.SHA512, Data)));
			// The stream form reads in blocks; a block size that does not divide the length takes the tail path.
			Assert.Equal(BcDigest("SHA-256", Data), Hex(DigestUtil.digestStream(DigestAlg.SHA256, new java.io.ByteArrayInputStream(Data), 7)));
			// A stream that hands out fewer bytes than asked before its end is still read to the end.
			Assert.Equal(BcDigest("SHA-256", Data), Hex(DigestUtil.digestStream(DigestAlg.SHA256, new TrickleStream(Data), 7)));
		}

		/// <summary>Hands out at most three bytes a read, as pipes and sockets may.</summary>
		private sealed class TrickleStream : java.io.ByteArrayInputStream
		{
			public TrickleStream(byte[] data) : base(data) { }

			public override int read(byte[] b, int off, int len) { return base.read(b, off, Math.Min(len, 3)); }
		}

		[Fact]
		public void RsaPkcs1_SignAndVerify_AndATamperedMessageFails()
		{
			var kp = Generate(AsymmetricAlg.RSA, 2048);
			Signer signer = Crypto.getSigner(SignatureAlg.RSA_SHA256);
			signer.init(kp.getPrivate());
			byte[] sig = signer.sign(Data);

			// The signature is standard PKCS#1 v1.5 with SHA-256: BouncyCastle accepts it.
			var bc = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA256withRSA");
			bc.Init(false, Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(kp.getPublic().getEncoded()));
			bc.BlockUpdate(Data, 0, Data.Length);
			Assert.True(bc.VerifySignature(sig));

			Verifier verifier = Crypto.getVerifier(SignatureAlg.RSA_SHA256);
			verifier.init(kp.getPublic());
			verifier.update(Data);
			Assert.True(verifier.verifySignature(sig));

			Verifier tampered = Crypto.getVerifier(SignatureAlg.RSA_SHA256);
			tampered.init(kp.getPublic());
			tampered.update(Encoding.ASCII.GetBytes("something else"));
			Assert.False(tampered.verifySignature(sig));
		}

		[Fact]
		public void Ecdsa_SignAndVerify()
		{
			var kp = Generate(AsymmetricAlg.ECDSA, 256);
			Signer signer = Crypto.getSigner(SignatureAlg.ECDSA_SHA256);
			signer.init(kp.getPrivate());
			byte[] sig = signer.sign(Data);

			Verifier verifier = Crypto.getVerifier(SignatureAlg.ECDSA_SHA256);
			verifier.init(kp.getPublic());
			verifier.update(Data);
			Assert.True(verifier.verifySignature(sig));
		}

		[Fact]
		public void Signer_RejectsAKeyOfTheWrongType()
		{
			var ec = Generate(AsymmetricAlg.ECDSA, 256);
			Signer signer = Crypto.getSigner(SignatureAlg.RSA_SHA256);
			Assert.ThrowsAny<CryptoException>(() => signer.init(ec.getPrivate()));
		}

		[Fact]
		public void SunSigner_RejectsAlgorithmParameters()
		{
			var kp = Generate(AsymmetricAlg.RSA, 1024);
			Signer signer = Crypto.getSigner(SignatureAlg.RSA_SHA256);
			Assert.Throws<ArgErrorException>(() => signer.init(kp.getPrivate(), new RSAPSSParams()));
		}

		[Fact]
		public void AesCbc_EncryptsAndDecryptsAnyLength()
		{
			var key = new byte[32];
			var iv = new byte[16];
			new Random(1).NextBytes(key);
			new Random(2).NextBytes(iv);

			BufferedCipher enc = Crypto.getEncryptor(CipherAlg.AES256_CBC);
			enc.init(key, new ParamsWithIV(iv));
			byte[] cipherText = enc.doFinal(Data);
			Assert.Equal(64, cipherText.Length);

			// Same key and IV through BouncyCastle: AES/CBC/PKCS7.
			var bc = Org.BouncyCastle.Security.CipherUtilities.GetCipher("AES/CBC/PKCS7Padding");
			bc.Init(false, new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key), iv));
			Assert.Equal(Data, bc.DoFinal(cipherText));

			BufferedCipher dec = Crypto.getDecryptor(CipherAlg.AES256_CBC);
			dec.init(key, new ParamsWithIV(iv));
			// Fed in two uneven parts: the buffer keeps the tail and the last block for unpadding.
			byte[] first = dec.process(cipherText, 0, 21);
			byte[] rest = dec.doFinal(Arrays(cipherText, 21));
			Assert.Equal(Data, Concat(first, rest));

			// With the fallback switch on, the encryptor still encrypts.
			SUNWrapper.useFallback = true;
			try
			{
				BufferedCipher fallback = Crypto.getEncryptor(CipherAlg.AES256_CBC);
				fallback.init(key, new ParamsWithIV(iv));
				Assert.Equal(cipherText, fallback.doFinal(Data));
			}
			finally
			{
				SUNWrapper.useFallback = false;
			}
		}

		[Fact]
		public void CipherUtil_EncryptsAndDecryptsStreams()
		{
			var key = new byte[16];
			var iv = new byte[16];
			new Random(9).NextBytes(key);
			var bc = Org.BouncyCastle.Security.CipherUtilities.GetCipher("AES/CBC/PKCS7Padding");
			bc.Init(true, new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key), iv));
			byte[] expected = bc.DoFinal(Data);

			var encrypted = new java.io.ByteArrayOutputStream();
			CipherUtil.encrypt(CipherAlg.AES128_CBC, new ParamsWithIV(iv), new java.io.ByteArrayInputStream(Data), encrypted, key);
			Assert.Equal(expected, encrypted.toByteArray());
			var decrypted = new java.io.ByteArrayOutputStream();
			CipherUtil.decrypt(CipherAlg.AES128_CBC, new ParamsWithIV(iv), new java.io.ByteArrayInputStream(expected), decrypted, key);
			Assert.Equal(Data, decrypted.toByteArray());

			// A stream that reports nothing available before its end is still read to the end.
			encrypted = new java.io.ByteArrayOutputStream();
			CipherUtil.encrypt(CipherAlg.AES128_CBC, new ParamsWithIV(iv), new NothingAvailableStream(Data), encrypted, key);
			Assert.Equal(expected, encrypted.toByteArray());
			decrypted = new java.io.ByteArrayOutputStream();
			CipherUtil.decrypt(CipherAlg.AES128_CBC, new ParamsWithIV(iv), new NothingAvailableStream(expected), decrypted, key);
			Assert.Equal(Data, decrypted.toByteArray());
		}

		/// <summary>Reports no bytes available, as pipes and sockets may before their end.</summary>
		private sealed class NothingAvailableStream : java.io.ByteArrayInputStream
		{
			public NothingAvailableStream(byte[] data) : base(data) { }

			public override int available() { return 0; }
		}

		[Fact]
		public void AesDecrypt_WithTheWrongKey_FailsOnThePadding()
		{
			var key = new byte[16];
			BufferedCipher enc = Crypto.getEncryptor(CipherAlg.AES128_CBC);
			enc.init(key, new ParamsWithIV(new byte[16]));
			byte[] cipherText = enc.doFinal(Data);

			var other = new byte[16];
			other[0] = 1;
			BufferedCipher dec = Crypto.getDecryptor(CipherAlg.AES128_CBC);
			dec.init(other, new ParamsWithIV(new byte[16]));
			Assert.ThrowsAny<CryptoException>(() => dec.doFinal(cipherText));
		}

		[Fact]
		public void RsaPkcs1_EncryptAndDecrypt()
		{
			var kp = Generate(AsymmetricAlg.RSA, 2048);
			byte[] secret = Encoding.ASCII.GetBytes("a session key");
			BufferedCipher enc = Crypto.getEncryptor(CipherAlg.RSA_PKCS1);
			enc.init(kp.getPublic(), null);
			byte[] cipherText = enc.doFinal(secret);
			Assert.Equal(256, cipherText.Length);

			BufferedCipher dec = Crypto.getDecryptor(CipherAlg.RSA_PKCS1);
			dec.init(kp.getPrivate(), null);
			Assert.Equal(secret, dec.doFinal(cipherText));
		}

		[Fact]
		public void AesKeyWrap_WrapsAndUnwrapsASecretKey()
		{
			var kek = new javax.crypto.spec.SecretKeySpec(new byte[32], "AES");
			var cek = new javax.crypto.spec.SecretKeySpec(Encoding.ASCII.GetBytes("0123456789abcdef"), "AES");
			Wrapper wrapper = Crypto.getWrapper(WrapAlg.AES256_KEYWRAP);
			Assert.True(wrapper.isWrapper());
			wrapper.init(kek);
			byte[] wrapped = wrapper.wrap(cek);
			Assert.Equal(24, wrapped.Length);

			Wrapper unwrapper = Crypto.getUnwrapper(WrapAlg.AES256_KEYWRAP);
			unwrapper.init(kek);
			Assert.Equal(cek.getEncoded(), unwrapper.unwrap(wrapped).getEncoded());
		}

		[Fact]
		public void KeyPairGeneration_RsaAndEc_AndTheKeyFactoryDecodesThem()
		{
			var rsa = Generate(AsymmetricAlg.RSA, 2048);
			Assert.Equal(2048, ((java.security.interfaces.RSAPublicKey)rsa.getPublic()).getModulus().bitLength());
			var ec = Generate(AsymmetricAlg.ECDSA, 384);
			Assert.Equal(384, ((java.security.interfaces.ECPublicKey)ec.getPublic()).getParams().getCurve().getField().getFieldSize());

			KeyFactory kf = Crypto.getKeyFactory();
			Assert.Equal(rsa.getPublic(), kf.decodePublicKey(AsymmetricAlg.RSA, rsa.getPublic().getEncoded()));
			Assert.Equal(ec.getPrivate().getEncoded(), kf.decodePrivateKey(AsymmetricAlg.ECDSA, ec.getPrivate().getEncoded()).getEncoded());
			Assert.ThrowsAny<CryptoException>(() => kf.decodePublicKey(AsymmetricAlg.RSA, new byte[] { 1, 2, 3 }));
		}

		[Fact]
		public void PasswordBasedKey_IsDerivedAndEncrypts()
		{
			var salt = new byte[16];
			var spec = new PBEKeySpec("parola".ToCharArray(), salt, 2000);
			javax.crypto.SecretKey k1 = Crypto.getKeyFactory().generateSecretKey(spec);
			javax.crypto.SecretKey k2 = Crypto.getKeyFactory().generateSecretKey(new PBEKeySpec("parola".ToCharArray(), salt, 2000));
			javax.crypto.SecretKey k3 = Crypto.getKeyFactory().generateSecretKey(new PBEKeySpec("baska".ToCharArray(), salt, 2000));
			Assert.Equal(32, k1.getEncoded().Length);
			Assert.Equal(k1.getEncoded(), k2.getEncoded());
			Assert.NotEqual(k1.getEncoded(), k3.getEncoded());

			BufferedCipher enc = Crypto.getEncryptor(PBEAlg.pji.getCipherAlg());
			enc.init(k1, new ParamsWithIV(new byte[16]));
			byte[] cipherText = enc.doFinal(Data);
			BufferedCipher dec = Crypto.getDecryptor(PBEAlg.pji.getCipherAlg());
			dec.init(k2, new ParamsWithIV(new byte[16]));
			Assert.Equal(Data, dec.doFinal(cipherText));
		}

		[Fact]
		public void KeyFactory_RejectsASpecThatIsNoPasswordSpec()
		{
			Assert.Throws<UnknownElement>(() => Crypto.getKeyFactory().generateSecretKey((tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.KeySpec)null));
		}

		[Fact]
		public void EcKeyAgreement_BothSidesGetTheSameKey()
		{
			var a = Generate(AsymmetricAlg.ECDSA, 256);
			var b = Generate(AsymmetricAlg.ECDSA, 256);
			KeyAgreement ka = Crypto.getKeyAgreement(KeyAgreementAlg.ECDH_SHA256KDF);
			ka.init(a.getPrivate(), null);
			byte[] s1 = ka.generateKey(b.getPublic(), CipherAlg.AES256_CBC).getEncoded();
			KeyAgreement kb = Crypto.getKeyAgreement(KeyAgreementAlg.ECDH_SHA256KDF);
			kb.init(b.getPrivate(), null);
			byte[] s2 = kb.generateKey(a.getPublic(), CipherAlg.AES256_CBC).getEncoded();
			Assert.Equal(s1, s2);
			Assert.Equal(32, s1.Length);
		}

		[Fact]
		public void RandomUtil_FillsBuffers()
		{
			byte[] a = RandomUtil.generateRandom(32);
			byte[] b = RandomUtil.generateRandom(32);
			Assert.Equal(32, a.Length);
			Assert.NotEqual(a, b);
			var part = new byte[10];
			RandomUtil.generateRandom(part, 2, 6);
			Assert.Equal(0, part[0]);
			Assert.Equal(0, part[9]);
		}

		[Fact]
		public void Algorithms_NameTheDigestAndKeyOfASignatureAlgorithm()
		{
			Assert.Equal(Algorithms.DIGEST_SHA256, Algorithms.getDigestAlgOfSignatureAlg(Algorithms.SIGNATURE_RSA_SHA256));
			Assert.Equal(Algorithms.DIGEST_SHA384, Algorithms.getDigestAlgOfSignatureAlg(Algorithms.SIGNATURE_ECDSA_SHA384));
			Assert.Equal("ECDSA", Algorithms.getAsymAlgOfSignatureAlg(Algorithms.SIGNATURE_ECDSA_SHA384));
			Assert.Equal(48, Algorithms.getLengthofDigestAlg(Algorithms.DIGEST_SHA384));
			Assert.Same(DigestAlg.SHA256, DigestAlg.fromName(Algorithms.getDigestAlgOfSignatureAlg(Algorithms.SIGNATURE_RSA_SHA256)));
			// A signature algorithm without a digest of its own, and an unknown name, are refused.
			Assert.ThrowsAny<tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException>(() => Algorithms.getDigestAlgOfSignatureAlg(Algorithms.SIGNATURE_RSA_PSS));
			Assert.Throws<UnknownElement>(() => SignatureAlg.fromName("no-such-algorithm"));
		}

		private static byte[] Arrays(byte[] b, int from)
		{
			var r = new byte[b.Length - from];
			Array.Copy(b, from, r, 0, r.Length);
			return r;
		}

		/// <summary>
		/// A point on y² = x³ + 2x + 3 over F97, doubled (projective, Z ≠ 1), added to the same point written
		/// with Z = 1: the sum is the doubling of that point, as the same point added to itself gives.
		/// </summary>
		[Fact]
		public void EcPointFp_Adding_Two_Forms_Of_One_Point_Doubles_It()
		{
			var field = gnu.crypto.sig.ecdsa.ecmath.field.FieldFp.getInstance(java.math.BigInteger.valueOf(97));
			var curve = new gnu.crypto.sig.ecdsa.ecmath.curve.CurveFp(field, java.math.BigInteger.valueOf(2), java.math.BigInteger.valueOf(3));
			var p = new gnu.crypto.sig.ecdsa.ecmath.curve.ECPointFp(curve, java.math.BigInteger.valueOf(3), java.math.BigInteger.valueOf(6));
			var doubled = p.multiplyBy2();
			var affine = new gnu.crypto.sig.ecdsa.ecmath.curve.ECPointFp(curve, doubled.getAffineX(), doubled.getAffineY());
			var expected = doubled.multiplyBy2();
			var sum = doubled.add(affine);
			Assert.Equal(expected.getAffineX().toString(), sum.getAffineX().toString());
			Assert.Equal(expected.getAffineY().toString(), sum.getAffineY().toString());
			Assert.True(curve.onCurve(sum.getAffineX(), sum.getAffineY()));
		}

		/// <summary>An element of F(2^163) already below the reduction polynomial comes back unchanged, whatever its top byte.</summary>
		[Fact]
		public void FieldF2m_Reduce_Leaves_A_Short_Reduced_Element_As_It_Is()
		{
			java.math.BigInteger p = java.math.BigInteger.ONE.shiftLeft(163).or(java.math.BigInteger.valueOf(0xC9));
			var field = gnu.crypto.sig.ecdsa.ecmath.field.FieldF2mPolynomial.getInstance(163, p);
			byte[] element = new byte[20];
			element[0] = 0xF1;
			element[19] = 0x05;
			java.math.BigInteger value = new java.math.BigInteger(1, (byte[])element.Clone());
			Assert.Equal(value.toString(16), field.reduce(element).toString(16));
		}

		/// <summary>With padding, an empty update holds nothing back, so the next input is blocked as if it came first.</summary>
		[Fact]
		public void BlockBuffer_With_Padding_Holds_Nothing_After_An_Empty_Update()
		{
			BlockBuffer buffer = new BlockBuffer(8, true);
			Assert.Null(buffer.update(new byte[0]));
			Assert.Empty(buffer.getRemaining());
			byte[] input = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, buffer.update(input));
			Assert.Equal(new byte[] { 9, 10, 11 }, buffer.getRemaining());
		}

		/// <summary>Reset on a verifier that has checked nothing clears it, and it then verifies as usual.</summary>
		[Fact]
		public void SunVerifier_Reset_Before_Any_Check_Then_Verifies()
		{
			var kp = Generate(AsymmetricAlg.RSA, 1024);
			Signer signer = Crypto.getSigner(SignatureAlg.RSA_SHA256);
			signer.init(kp.getPrivate());
			byte[] sig = signer.sign(Data);

			SUNVerifier verifier = new SUNVerifier(SignatureAlg.RSA_SHA256);
			verifier.reset();
			verifier.init(kp.getPublic());
			verifier.update(Data);
			Assert.True(verifier.verifySignature(sig));
		}

		private static byte[] Concat(byte[] a, byte[] b)
		{
			var r = new byte[a.Length + b.Length];
			Array.Copy(a, r, a.Length);
			Array.Copy(b, 0, r, a.Length, b.Length);
			return r;
		}
	}

	/// <summary>
	/// The GNU Crypto provider, used directly (not through Crypto.setProvider, so that tests of
	/// other areas running alongside keep the JCA provider).
	/// </summary>
	public class GnuCryptoTests
	{
		private static readonly byte[] Data = Encoding.ASCII.GetBytes("The quick brown fox jumps over the lazy dog, twice over.");
		private readonly tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUCryptoProvider gnu = new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUCryptoProvider();

		[Fact]
		public void RsaPkcs1_GnuKeysEncryptInTheStandardFormat()
		{
			java.security.KeyPair kp = gnu.getKeyPairGenerator(AsymmetricAlg.RSA).generateKeyPair(new ParamsWithLength(1024));
			BufferedCipher enc = new BufferedCipher(gnu.getEncryptor(CipherAlg.RSA_PKCS1));
			enc.init(kp.getPublic(), null);
			byte[] cipherText = enc.doFinal(Data);

			// The GNU encryptor returns the RSA result as the integer's own bytes (BigInteger
			// toByteArray: 127 to 129 of them); set to the modulus length, BouncyCastle reads the
			// GNU key's PKCS#8 form and takes off the PKCS#1 v1.5 padding.
			byte[] fixedLength = new Org.BouncyCastle.Math.BigInteger(1, cipherText).ToByteArrayUnsigned();
			fixedLength = Concat(new byte[128 - fixedLength.Length], fixedLength);
			var bc = Org.BouncyCastle.Security.CipherUtilities.GetCipher("RSA/NONE/PKCS1Padding");
			bc.Init(false, Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(kp.getPrivate().getEncoded()));
			Assert.Equal(Data, bc.DoFinal(fixedLength));

			BufferedCipher dec = new BufferedCipher(gnu.getDecryptor(CipherAlg.RSA_PKCS1));
			dec.init(kp.getPrivate(), null);
			Assert.Equal(Data, dec.doFinal(cipherText));
			Assert.False(dec.getInternalCipher().isEncryptor());
		}

		[Fact]
		public void AesCbc_GnuDecryptsWhatBouncyCastleEncrypted_AndAWrongKeyFailsOnThePadding()
		{
			var key = new byte[32];
			var iv = new byte[16];
			new Random(3).NextBytes(key);
			new Random(4).NextBytes(iv);
			var bc = Org.BouncyCastle.Security.CipherUtilities.GetCipher("AES/CBC/PKCS7Padding");
			bc.Init(true, new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key), iv));
			byte[] cipherText = bc.DoFinal(Data);

			BufferedCipher dec = new BufferedCipher(gnu.getDecryptor(CipherAlg.AES256_CBC));
			dec.init(key, new ParamsWithIV(iv));
			Assert.Equal(Data, dec.doFinal(cipherText));

			key[0] ^= 1;
			BufferedCipher wrong = new BufferedCipher(gnu.getDecryptor(CipherAlg.AES256_CBC));
			wrong.init(key, new ParamsWithIV(iv));
			Assert.ThrowsAny<CryptoException>(() => wrong.doFinal(cipherText));
		}

		/// <summary>The GNU encryptor's doFinal takes a last part of a whole block or more and pads after it.</summary>
		[Fact]
		public void AesCbc_GnuEncryptorDoFinal_TakesWholeBlocks()
		{
			var key = new byte[16];
			var iv = new byte[16];
			new Random(8).NextBytes(key);
			var bc = Org.BouncyCastle.Security.CipherUtilities.GetCipher("AES/CBC/PKCS7Padding");
			bc.Init(true, new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key), iv));
			byte[] expected = bc.DoFinal(Arrays(Data, 0, 48));

			Cipher enc = gnu.getEncryptor(CipherAlg.AES128_CBC);
			enc.init(key, new ParamsWithIV(iv));
			byte[] first = enc.process(Arrays(Data, 0, 16));
			Assert.Equal(expected, Concat(first, enc.doFinal(Arrays(Data, 16, 32))));
		}

		[Fact]
		public void AesKeyWrap_GnuWrapsAsRfc3394_AndAWrongKekFailsTheIntegrityCheck()
		{
			var kek = new byte[32];
			var cek = new byte[16];
			new Random(5).NextBytes(kek);
			new Random(6).NextBytes(cek);
			Wrapper wrapper = gnu.getWrapper(WrapAlg.AES256_KEYWRAP);
			wrapper.init(new javax.crypto.spec.SecretKeySpec(kek, "AES"));
			byte[] wrapped = wrapper.wrap(new javax.crypto.spec.SecretKeySpec(cek, "AES"));

			var bc = new Org.BouncyCastle.Crypto.Engines.AesWrapEngine();
			bc.Init(true, new Org.BouncyCastle.Crypto.Parameters.KeyParameter(kek));
			Assert.Equal(bc.Wrap(cek, 0, cek.Length), wrapped);

			Wrapper unwrapper = gnu.getUnwrapper(WrapAlg.AES256_KEYWRAP);
			unwrapper.init(new javax.crypto.spec.SecretKeySpec(kek, "AES"));
			Assert.Equal(cek, unwrapper.unwrap(wrapped).getEncoded());

			kek[0] ^= 1;
			Wrapper wrong = gnu.getUnwrapper(WrapAlg.AES256_KEYWRAP);
			wrong.init(new javax.crypto.spec.SecretKeySpec(kek, "AES"));
			Assert.ThrowsAny<CryptoException>(() => wrong.unwrap(wrapped));
		}

		private static byte[] Concat(byte[] a, byte[] b)
		{
			var r = new byte[a.Length + b.Length];
			Array.Copy(a, r, a.Length);
			Array.Copy(b, 0, r, a.Length, b.Length);
			return r;
		}

		private static byte[] Sha256(params byte[][] parts)
		{
			var d = new Org.BouncyCastle.Crypto.Digests.Sha256Digest();
			foreach (byte[] part in parts)
				d.BlockUpdate(part, 0, part.Length);
			var r = new byte[32];
			d.DoFinal(r, 0);
			return r;
		}

		private static byte[] Aes256Block(byte[] key, byte[] block)
		{
			var e = new Org.BouncyCastle.Crypto.Engines.AesEngine();
			e.Init(true, new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key));
			var o = new byte[16];
			e.ProcessBlock(block, 0, o, 0);
			return o;
		}

		/// <summary>
		/// The cipher-seeded generator hands out neither its seed nor the four-block chain that keys
		/// its cipher, so no block follows from the four handed out before it.
		/// </summary>
		[Fact]
		public void CipherSeededPrng_DoesNotHandOutItsSeedOrItsChain()
		{
			var prng = (global::gnu.crypto.prng.CipherSeededPrng)Activator.CreateInstance(typeof(global::gnu.crypto.prng.CipherSeededPrng), true);
			var seed = new byte[64];
			new Random(7).NextBytes(seed);
			var attributes = new java.util.HashMap();
			attributes.put(global::gnu.crypto.prng.CipherSeededPrng.SEED_GENERATOR, new FixedSeed(seed));
			prng.init(attributes);
			var output = new byte[80];
			prng.nextBytes(output);
			Assert.NotEqual(seed, Arrays(output, 0, 64));

			// The chain step: the block is the cipher, keyed by blocks 1 and 2, of block 3, xor block 0.
			System.Reflection.MethodInfo encryptBlock = typeof(global::gnu.crypto.prng.CipherSeededPrng).GetMethod("EncryptBlock", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			var next = (byte[])encryptBlock.Invoke(prng, new object[] { Arrays(output, 16, 16), Arrays(output, 32, 16), Arrays(output, 48, 16) });
			for (int i = 0; i < 16; i++)
				next[i] ^= output[i];
			Assert.NotEqual(next, Arrays(output, 64, 16));
		}

		private static byte[] Arrays(byte[] a, int offset, int length)
		{
			var r = new byte[length];
			Array.Copy(a, offset, r, 0, length);
			return r;
		}

		private sealed class FixedSeed : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.common.crypto.ISeed
		{
			private readonly byte[] seed;

			public FixedSeed(byte[] seed) { this.seed = seed; }

			public byte[] getSeed(int length) { return (byte[])seed.Clone(); }
		}

		/// <summary>
		/// TRSUYardimci (the counter generator behind GNU's PRNG): each whole 32-byte block reseeds
		/// the key (SHA-256 twice over the old key and the block) and yields AES-256-ECB output of
		/// the counter under it through the GNU encryptor; the tail comes back as the remainder.
		/// </summary>
		[Fact]
		public void TrsuGenerator_EncryptsTheCounterUnderAKeyReseededFromEachBlock()
		{
			Type type = typeof(Crypto).Assembly.GetType("gnu.crypto.util.TRSUYardimci");
			object generator = Activator.CreateInstance(type, true);
			System.Reflection.MethodInfo encrypt = type.GetMethod("Encrypt");
			byte[] message = new byte[70];
			for (int i = 0; i < message.Length; i++)
				message[i] = (byte)i;

			object result = encrypt.Invoke(generator, new object[] { message });
			byte[] output = (byte[])result.GetType().GetMethod("getmSonuc").Invoke(result, null);
			byte[] remainder = (byte[])result.GetType().GetMethod("getmKalan").Invoke(result, null);

			Assert.Equal(64, output.Length);
			Assert.Equal(new byte[] { 64, 65, 66, 67, 68, 69 }, remainder);
			var key0 = new byte[32];
			var block0 = new byte[32];
			Array.Copy(message, block0, 32);
			byte[] key1 = Sha256(Sha256(key0, block0), key0, block0);
			var counter1 = new byte[16];
			counter1[15] = 1;
			var firstBlock = new byte[16];
			Array.Copy(output, firstBlock, 16);
			Assert.Equal(Aes256Block(key1, counter1), firstBlock);

			// A message shorter than one block is refused.
			var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => encrypt.Invoke(generator, new object[] { new byte[31] }));
			Assert.IsType<CryptoException>(error.InnerException);
		}
	}
}

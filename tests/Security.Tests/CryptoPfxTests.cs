using System;
using System.Text;
using Xunit;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;

namespace Security.Tests
{
	/// <summary>PFX files: PfxParser, PfxSigner and the BouncyCastle signer, with a key and certificate the test makes.</summary>
	[Collection("CryptoProvider")]
	public class CryptoPfxTests
	{
		private static readonly byte[] Data = Encoding.ASCII.GetBytes("to be signed");

		private static byte[] MakePfx(string password, out AsymmetricCipherKeyPair keyPair)
		{
			var gen = new RsaKeyPairGenerator();
			gen.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
			keyPair = gen.GenerateKeyPair();
			var cg = new X509V3CertificateGenerator();
			var name = new X509Name("CN=Test Signer, O=Test, C=TR");
			cg.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(4711));
			cg.SetIssuerDN(name);
			cg.SetSubjectDN(name);
			cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
			cg.SetPublicKey(keyPair.Public);
			cg.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
			var cert = cg.Generate(new Asn1SignatureFactory("SHA256WithRSA", keyPair.Private));
			var store = new Pkcs12StoreBuilder().Build();
			store.SetKeyEntry("signer", new AsymmetricKeyEntry(keyPair.Private), new[] { new X509CertificateEntry(cert) });
			var ms = new System.IO.MemoryStream();
			store.Save(ms, password.ToCharArray(), new SecureRandom());
			return ms.ToArray();
		}

		private static bool BcVerify(string alg, AsymmetricKeyParameter pub, byte[] sig)
		{
			var v = SignerUtilities.GetSigner(alg);
			v.Init(false, pub);
			v.BlockUpdate(Data, 0, Data.Length);
			return v.VerifySignature(sig);
		}

		[Fact]
		public void PfxParser_ReadsTheCertificateAndKey()
		{
			byte[] pfx = MakePfx("sifre", out var kp);
			var parser = new PfxParser(new java.io.ByteArrayInputStream(pfx), "sifre".ToCharArray());
			java.util.List pairs = parser.getCertificatesAndKeys();
			Assert.Equal(1, pairs.size());
			var pair = (tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair)pairs.get(0);
			var cert = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)pair.first();
			var key = (java.security.PrivateKey)pair.second();
			Assert.Equal("4711", cert.getSerialNumber().toString());
			byte[] sig = SignUtil.sign(SignatureAlg.RSA_SHA256, Data, key);
			Assert.True(BcVerify("SHA256withRSA", kp.Public, sig));
		}

		[Fact]
		public void PfxParser_RefusesAWrongPassword()
		{
			byte[] pfx = MakePfx("sifre", out _);
			Assert.ThrowsAny<CryptoException>(() => new PfxParser(new java.io.ByteArrayInputStream(pfx), "yanlis".ToCharArray()));
		}

		[Fact]
		public void PfxSigner_SignsWithTheDigitalSignatureKey()
		{
			byte[] pfx = MakePfx("sifre", out var kp);
			var signer = new tr.gov.galrebex.renvevik.raldevia.api.signature.util.PfxSigner(SignatureAlg.RSA_SHA256, new java.io.ByteArrayInputStream(pfx), "sifre".ToCharArray());
			Assert.Equal(SignatureAlg.RSA_SHA256.getName(), signer.getSignatureAlgorithmStr());
			Assert.True(BcVerify("SHA256withRSA", kp.Public, signer.sign(Data)));
			Assert.Equal(signer.getSignersCertificate().getEncoded(), signer.getSignersCertificate().getEncoded());
			Assert.ThrowsAny<tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException>(() =>
				new tr.gov.galrebex.renvevik.raldevia.api.signature.util.PfxSigner(SignatureAlg.RSA_SHA256, new java.io.ByteArrayInputStream(pfx), "yanlis".ToCharArray()));
		}

		[Fact]
		public void BouncySigner_SignsWithABouncyCastleKey()
		{
			MakePfx("x", out var kp);
			var signer = new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.bouncy.BouncySigner(SignatureAlg.fromName(tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.SIGNATURE_RSA_SHA256));
			signer.init(kp.Private);
			Assert.True(BcVerify("SHA256withRSA", kp.Public, signer.sign(Data)));
			Assert.ThrowsAny<CryptoException>(() => signer.init(kp.Public));
		}
	}
}

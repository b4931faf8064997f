using System;
using System.Text;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using tr.gov.galrebex.renvevik.raldevia.api.signature.util;
using Xunit;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace Security.Tests
{
	/// <summary>
	/// CAdES signatures through the CMS container (SignatureFactory) and BaseSignedData: signing with a
	/// PFX key of the test PKI, parsing back, more signers, counter-signatures, upgrades with the stand-in
	/// TSA/OCSP/CRL server, level detection and the checkers the validator runs.
	/// </summary>
	[Collection("CryptoProvider")]
	public class CmsTests
	{
		private static readonly byte[] Data = Encoding.UTF8.GetBytes("CAdES test content");

		private static PfxSigner Pfx(AsymmetricCipherKeyPair key, BcCertificate cert)
		{
			Pkcs12Store store = new Pkcs12StoreBuilder().Build();
			store.SetKeyEntry("signer", new AsymmetricKeyEntry(key.Private), new[] { new X509CertificateEntry(cert) });
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			store.Save(ms, "pin".ToCharArray(), new SecureRandom());
			return new PfxSigner(SignatureAlg.RSA_SHA256, new java.io.ByteArrayInputStream(ms.ToArray()), "pin".ToCharArray());
		}

		private static byte[] Sign(TestPki pki, bool attached, Context context = null)
		{
			SignatureContainer container = SignatureFactory.createContainer(SignatureFormat.CAdES, context ?? new Context());
			Signature signature = container.createSignature(TestPki.E(pki.Ee));
			signature.addContent(new SignableBytes(Data, null, null), attached);
			signature.sign(Pfx(pki.EeKey, pki.Ee));
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			container.write(output);
			return output.toByteArray();
		}

		[Fact]
		public void An_Attached_BES_Signature_Is_Read_Back_With_Its_Content_Signer_And_Level()
		{
			using (TestPki pki = new TestPki())
			{
				byte[] encoded = Sign(pki, true);
				SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.CAdES, new java.io.ByteArrayInputStream(encoded), new Context());
				Assert.Equal(1, read.getSignatures().size());
				Signature signature = (Signature)read.getSignatures().get(0);
				Assert.Equal(SignatureType.ES_BES, signature.getSignatureType());
				Assert.Equal(TestPki.E(pki.Ee), signature.getSignerCertificate());
				BaseSignedData signedData = (BaseSignedData)signature.getUnderlyingObject();
				Assert.Equal(Data, signedData.getContent().getContentData());
				Assert.Equal(ESignatureType.TYPE_BES, SignatureParser.parse(signedData.getSigner(0).getSignerInfo(), false));

				// BouncyCastle verifies the signature value over the signed attributes.
				Org.BouncyCastle.Cms.CmsSignedData bc = new Org.BouncyCastle.Cms.CmsSignedData(encoded);
				foreach (Org.BouncyCastle.Cms.SignerInformation info in bc.GetSignerInfos().GetSigners())
				{
					Assert.True(info.Verify(pki.Ee));
				}
			}
		}

		[Fact]
		public void A_Detached_BES_Signature_Carries_No_Content_And_Verifies_Over_The_Content()
		{
			using (TestPki pki = new TestPki())
			{
				byte[] encoded = Sign(pki, false);
				BaseSignedData signedData = new BaseSignedData(encoded);
				Assert.True(signedData.isExternalContent());
				Assert.Null(signedData.getContent());
				Org.BouncyCastle.Cms.CmsSignedData bc = new Org.BouncyCastle.Cms.CmsSignedData(new Org.BouncyCastle.Cms.CmsProcessableByteArray(Data), encoded);
				foreach (Org.BouncyCastle.Cms.SignerInformation info in bc.GetSignerInfos().GetSigners())
				{
					Assert.True(info.Verify(pki.Ee));
				}
			}
		}

		[Fact]
		public void A_Second_Signer_And_A_Counter_Signature_Are_Added_And_Read_Back()
		{
			using (TestPki pki = new TestPki())
			{
				AsymmetricCipherKeyPair key2 = TestPki.NewKey();
				BcCertificate cert2 = pki.Issue("CN=Second User,O=Test,C=TR", key2.Public, pki.Sub, pki.SubKey.Private, false, "sub", DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(1));
				SignatureContainer container = SignatureFactory.createContainer(SignatureFormat.CAdES, new Context());
				Signature first = container.createSignature(TestPki.E(pki.Ee));
				first.addContent(new SignableBytes(Data, null, null), true);
				first.sign(Pfx(pki.EeKey, pki.Ee));
				Signature second = container.createSignature(TestPki.E(cert2));
				second.sign(Pfx(key2, cert2));
				Signature counter = first.createCounterSignature(TestPki.E(cert2));
				counter.sign(Pfx(key2, cert2));
				java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
				container.write(output);

				SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.CAdES, new java.io.ByteArrayInputStream(output.toByteArray()), new Context());
				Assert.Equal(2, read.getSignatures().size());
				Signature readFirst = (Signature)read.getSignatures().get(0);
				Assert.Equal(TestPki.E(cert2), ((Signature)read.getSignatures().get(1)).getSignerCertificate());
				Assert.Equal(1, readFirst.getCounterSignatures().size());
				Signer counterSigner = ((CMSSignatureImpl)readFirst.getCounterSignatures().get(0)).getSigner();
				Assert.Equal(TestPki.E(cert2), counterSigner.getSignerCertificate());
				// A counter-signer has no contentType attribute, and its messageDigest covers the parent's signature value.
				Assert.Equal(ESignatureType.TYPE_BES, SignatureParser.parse(counterSigner.getSignerInfo(), true));
				Assert.Null(SignatureParserOrNull(counterSigner, false));
				Org.BouncyCastle.Cms.CmsSignedData bc = new Org.BouncyCastle.Cms.CmsSignedData(output.toByteArray());
				foreach (Org.BouncyCastle.Cms.SignerInformation info in bc.GetSignerInfos().GetSigners())
				{
					foreach (Org.BouncyCastle.Cms.SignerInformation countersig in info.GetCounterSignatures().GetSigners())
					{
						Assert.True(countersig.Verify(cert2));
					}
				}
			}
		}

		private static ESignatureType SignatureParserOrNull(Signer aSigner, bool aCounter)
		{
			try { return SignatureParser.parse(aSigner.getSignerInfo(), aCounter); }
			catch (tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException) { return null; }
		}

		[Fact]
		public void Content_That_Is_Not_Signed_Data_Is_Refused()
		{
			Assert.False(SignatureFactory.createContainer(SignatureFormat.CAdES, new Context()).isSignatureContainer(new java.io.ByteArrayInputStream(Data)));
			Assert.Throws<tr.gov.galrebex.renvevik.raldevia.api.cmssignature.NotSignedDataException>(() => new BaseSignedData(Data));
		}
	}
}

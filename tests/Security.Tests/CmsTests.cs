using System;
using System.Linq;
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

		private static BcCertificate TsaCertificate(TestPki pki, AsymmetricCipherKeyPair key)
		{
			Org.BouncyCastle.X509.X509V3CertificateGenerator generator = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
			generator.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.UtcNow.Ticks));
			generator.SetSubjectDN(new X509Name("CN=Test TSA,O=Test,C=TR"));
			generator.SetIssuerDN(pki.Sub.SubjectDN);
			generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			generator.SetNotAfter(DateTime.UtcNow.AddYears(1));
			generator.SetPublicKey(key.Public);
			generator.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.id_kp_timeStamping));
			foreach (string oid in pki.Ee.GetNonCriticalExtensionOids())
				generator.CopyAndAddExtension(oid, false, pki.Ee);
			return generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.SubKey.Private));
		}

		/// <summary>A context whose timestamps come from the stand-in TSA and that validates nothing while signing.</summary>
		private static Context TsaContext(TestPki pki)
		{
			AsymmetricCipherKeyPair tsaKey = TestPki.NewKey();
			pki.Server.SetTsa(TsaCertificate(pki, tsaKey), tsaKey.Private, "1.2.3.4.5", pki.Sub, pki.Root);
			Context context = new Context();
			context.getConfig().setTimestampConfig(new tr.gov.galrebex.renvevik.raldevia.api.signature.config.TimestampConfig(pki.Server.TsaUrl, null, null, DigestAlg.SHA256));
			context.getConfig().getCertificateValidationConfig().setValidateCertificateBeforeSigning(false);
			return context;
		}

		/// <summary>
		/// Stamps the signature value of the first signer with the stand-in TSA and adds the token as its
		/// signature timestamp. (SignatureWithTimestamp asks TSClient, whose expected reply content type
		/// is encoded empty in the first commit, so it refuses every reply; the test asks the TSA itself.)
		/// </summary>
		private static byte[] AddSignatureTimestamp(TestPki pki, byte[] encoded)
		{
			return AddTimestamp(pki, encoded, tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov);
		}

		/// <summary>Adds a timestamp token of the stand-in TSA (over the signature value) as an unsigned attribute of type aType.</summary>
		private static byte[] AddTimestamp(TestPki pki, byte[] encoded, com.garlabex.asn1j.runtime.Asn1ObjectIdentifier aType)
		{
			BaseSignedData signedData = new BaseSignedData(encoded);
			Signer signer = signedData.getSigner(0);
			byte[] digest = System.Security.Cryptography.SHA256.Create().ComputeHash(signer.getSignerInfo().getSignature());
			tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings settings = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings(pki.Server.TsaUrl, DigestAlg.SHA256);
			tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TimeStampRequestBuilder request = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TimeStampRequestBuilder(digest, settings);
			byte[] reply;
			using (System.Net.WebClient client = new System.Net.WebClient())
			{
				reply = client.UploadData(settings.getHostUrl(), request.encode());
			}
			tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETimeStampResponse response = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETimeStampResponse(reply);
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute attribute = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute(aType);
			attribute.addValue(response.getContentInfo().getEncoded());
			signer.getSignerInfo().addUnsignedAttribute(attribute);
			return signedData.getEncoded();
		}

		/// <summary>Decodes a value from BER and then the INTEGER that follows it; the INTEGER's value.</summary>
		private static long DecodeThenFollowing(com.garlabex.asn1j.runtime.Asn1Type value, params byte[][] parts)
		{
			byte[] encoded = parts.SelectMany(part => part).ToArray();
			com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer = new com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer(encoded);
			value.decode(buffer, true, 0);
			com.garlabex.asn1j.runtime.Asn1Integer following = new com.garlabex.asn1j.runtime.Asn1Integer();
			following.decode(buffer, true, 0);
			return following.value;
		}

		/// <summary>
		/// BER written by other tools may close the certificate values and the certificate references of a CAdES-X
		/// signature with end-of-contents octets instead of a length; the field after them is still read.
		/// </summary>
		[Fact]
		public void Certificate_Values_And_References_Of_Indefinite_Length_Are_Read_Up_To_The_Next_Field()
		{
			using (TestPki pki = new TestPki())
			{
				byte[] open = { 0x30, 0x80 }, end = { 0, 0 }, next = { 0x02, 0x01, 0x05 };
				byte[] certificate = pki.Ee.GetEncoded();
				byte[] otherCertId = new byte[] { 0x30, 0x80, 0x04, 0x14 }.Concat(System.Security.Cryptography.SHA1.Create().ComputeHash(certificate)).Concat(end).ToArray();
				tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateValues values = new tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateValues();
				Assert.Equal(5, DecodeThenFollowing(values, open, certificate, end, next));
				Assert.Single(values.elements);
				Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherCertID(), otherCertId, next));
				tr.gov.galrebex.renvevik.raldevia.asn.cms.CompleteCertificateRefs refs = new tr.gov.galrebex.renvevik.raldevia.asn.cms.CompleteCertificateRefs();
				Assert.Equal(5, DecodeThenFollowing(refs, open, otherCertId, otherCertId, end, next));
				Assert.Equal(2, refs.elements.Length);
			}
		}

		/// <summary>CMS and CMP values opened with an indefinite length are read up to the field after their end-of-contents octets.</summary>
		[Fact]
		public void Cms_Values_Of_Indefinite_Length_Are_Read_Up_To_The_Next_Field()
		{
			byte[] open = { 0x30, 0x80 }, end = { 0, 0 }, next = { 0x02, 0x01, 0x05 };
			byte[] attribute = new Org.BouncyCastle.Asn1.Cms.Attribute(new Org.BouncyCastle.Asn1.DerObjectIdentifier("1.2.3.4"), new Org.BouncyCastle.Asn1.DerSet(Org.BouncyCastle.Asn1.DerNull.Instance)).GetEncoded("DER");
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.CryptoInfos(), open, attribute, end, next));
			byte[] sha1 = new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(Org.BouncyCastle.Asn1.Oiw.OiwObjectIdentifiers.IdSha1).GetEncoded("DER");
			byte[] hash = { 0x04, 0x02, 0x01, 0x02 };
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHashAlgAndValue(), open, sha1, hash, end, next));
			byte[] otherCertIds = new byte[] { 0x30, 0x18, 0x30, 0x16, 0x04, 0x14 }.Concat(new byte[20]).ToArray();
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherSigningCertificate(), open, otherCertIds, end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfOtherCertID(), open, otherCertIds.Skip(2).ToArray(), end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfCrlValidatedID(), open, otherCertIds.Skip(2).ToArray(), end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfPolicyInformation(), open, new byte[] { 0x30, 0x05, 0x06, 0x03, 0x2A, 0x03, 0x04 }, end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfPartialHashtree(), open, new byte[] { 0x30, 0x03, 0x04, 0x01, 0x07 }, end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfAlgorithmIdentifier(), open, sha1, end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.RevocationValues(), open, new byte[] { 0xA1, 0x80, 0x30, 0x00 }, end, end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerLocation(), open, new byte[] { 0xA0, 0x80, 0x0C, 0x02, (byte)'T', (byte)'R' }, end, end, next));
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cms.NoticeReference(), open, new byte[] { 0x0C, 0x03, (byte)'o', (byte)'r', (byte)'g', 0x30, 0x03, 0x02, 0x01, 0x01 }, end, next));
			byte[] responses = new Org.BouncyCastle.Asn1.DerSequence(new Org.BouncyCastle.Asn1.Cmp.CertResponse(new Org.BouncyCastle.Asn1.DerInteger(7), new Org.BouncyCastle.Asn1.Cmp.PkiStatusInfo(0))).GetEncoded("DER");
			Assert.Equal(5, DecodeThenFollowing(new tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertRepMessage(), open, responses, end, next));
		}

		[Fact]
		public void An_Upgrade_To_EST_Asks_The_Stand_In_TSA_And_Stops_At_The_Lost_Reply_Content_Type()
		{
			using (TestPki pki = new TestPki())
			{
				SignatureContainer container = SignatureFactory.createContainer(SignatureFormat.CAdES, TsaContext(pki));
				Signature signature = container.createSignature(TestPki.E(pki.Ee));
				signature.addContent(new SignableBytes(Data, null, null), true);
				signature.sign(Pfx(pki.EeKey, pki.Ee));
				var ex = Assert.ThrowsAny<tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException>(() => signature.upgrade(SignatureType.ES_T));
				// TSClient compares the reply's content type with a name encoded empty in the first commit.
				Assert.IsType<tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException>(ex.InnerException);
				Assert.Equal(1, pki.Server.Hits("tsa"));
				Assert.Equal(SignatureType.ES_BES, signature.getSignatureType());
			}
		}

		[Fact]
		public void A_Signature_With_A_Timestamp_From_The_Stand_In_TSA_Is_Read_As_EST()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = TsaContext(pki);
				byte[] encoded = AddSignatureTimestamp(pki, Sign(pki, true, context));
				Signer signer = new BaseSignedData(encoded).getSigner(0);
				Assert.Equal(ESignatureType.TYPE_EST, signer.getType());
				Assert.Equal(SignatureType.ES_T, new CMSContainerReader(encoded).Signature.getSignatureType());
				java.util.List timestamps = new CMSContainerReader(encoded).Signature.getAllTimestampInfos();
				Assert.Equal(1, timestamps.size());
				Assert.True(Math.Abs(((BaseSignature2)signer).getTime().getTimeInMillis() - java.lang.System.currentTimeMillis()) < 600000);
			}
		}

		/// <summary>An EST signature of the test PKI's user, its timestamp from the stand-in TSA.</summary>
		private static byte[] EstSignature(TestPki pki, Context context)
		{
			AsymmetricCipherKeyPair tsaKey = TestPki.NewKey();
			pki.Server.SetTsa(TsaCertificate(pki, tsaKey), tsaKey.Private, "1.2.3.4.5", pki.Sub, pki.Root);
			return AddSignatureTimestamp(pki, Sign(pki, true, context));
		}

		[Fact]
		public void An_EST_Signature_Upgraded_To_ES_C_Carries_References_To_The_CRLs_Of_Its_Path()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				BaseSignedData signedData = new BaseSignedData(EstSignature(pki, context));
				((BaseSignature2)signedData.getSigner(0)).convert(ESignatureType.TYPE_ESC, CMSSigProviderUtil.toSignatureParameters(context));
				Signer signer = new BaseSignedData(signedData.getEncoded()).getSigner(0);
				Assert.Equal(ESignatureType.TYPE_ESC, signer.getType());
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECompleteRevocationReferences references = signer.getSignerInfo().getCompleteRevocationReferences();
				// The user's and the sub-CA's CRLs, each named by its hash.
				Assert.Equal(2, references.getCrlOcspRefs()[0].getCRLIds().Length);
				Assert.True(signer.getSignerInfo().getCompleteCertificateReferences().getCertIDs().Length >= 2);
			}
		}

		[Fact]
		public void An_EST_Signature_Upgraded_To_ES_XL_Carries_The_Certificates_And_CRLs_Of_Its_Path()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				BaseSignedData signedData = new BaseSignedData(EstSignature(pki, context));
				((BaseSignature2)signedData.getSigner(0)).convert(ESignatureType.TYPE_ESXLong, CMSSigProviderUtil.toSignatureParameters(context));
				Signer signer = new BaseSignedData(signedData.getEncoded()).getSigner(0);
				Assert.Equal(ESignatureType.TYPE_ESXLong, signer.getType());
				Assert.Equal(SignatureType.ES_XL, new CMSContainerReader(signedData.getEncoded()).Signature.getSignatureType());
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ERevocationValues values = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ERevocationValues(((tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)signer.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nou).get(0)).getValue(0));
				Assert.Equal(2, values.getCRLCount());
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECertificateValues certificates = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECertificateValues(((tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)signer.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nos).get(0)).getValue(0));
				Assert.True(certificates.getCertificateCount() >= 2);
				// An archive timestamp over it makes an ES-A signature.
				byte[] archived = AddTimestamp(pki, signedData.getEncoded(), tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noz);
				Assert.Equal(ESignatureType.TYPE_ESA, new BaseSignedData(archived).getSigner(0).getType());
				Assert.True(new BaseSignedData(archived).getSigner(0)._checkIfSignerIsESAV2());
			}
		}

		[Fact]
		public void The_Signature_Timestamp_Checkers_Pass_A_Good_EST_And_Fail_When_The_Signature_Value_Changed()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				byte[] encoded = EstSignature(pki, context);
				System.Func<byte[], System.Collections.Generic.List<string>> check = bytes =>
				{
					Signer signer = new BaseSignedData(bytes).getSigner(0);
					tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData token = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData(new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo(((tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)signer.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov).get(0)).getValue(0)).getContent());
					return FailedCheckers(bytes, context,
						new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.TimeStampSignatureChecker(token),
						new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.TimeStampMessageDigestChecker(Types.TS_Type.odo, token));
				};
				Assert.Empty(check(encoded));
				byte[] value = new BaseSignedData(encoded).getSigner(0).getSignerInfo().getSignature();
				byte[] changed = (byte[])value.Clone();
				changed[20] ^= 1;
				Assert.Equal(new[] { "TimeStampMessageDigestChecker" }, check(Patch(encoded, value, changed)));
			}
		}

		private sealed class CMSContainerReader
		{
			public readonly Signature Signature;

			public CMSContainerReader(byte[] aEncoded)
			{
				SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.CAdES, new java.io.ByteArrayInputStream(aEncoded), new Context());
				Signature = (Signature)read.getSignatures().get(0);
			}
		}

		/// <summary>A context whose certificate validation uses the test PKI (root from a file, CRLs from the stand-in server).</summary>
		private static Context ValidationContext(TestPki pki)
		{
			Context context = new Context();
			tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies policies = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies();
			policies.register(null, ValidationTests.Policy(pki, false));
			context.getConfig().setCertificateValidationPolicies(policies);
			context.getConfig().getCertificateValidationConfig().setValidateCertificateBeforeSigning(false);
			return context;
		}

		/// <summary>
		/// Runs the checkers SignatureValidator.verify runs on a BES signer, with the parameters it builds
		/// (behind its licence check, which stays in force); the names of the checkers that failed.
		/// </summary>
		private static System.Collections.Generic.List<string> FailedCheckers(byte[] encoded, Context context)
		{
			return FailedCheckers(encoded, context,
				new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CryptoChecker(),
				new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.MessageDigestAttrChecker(),
				new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.SigningCertificateAttrChecker(),
				new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.ContentTypeAttrChecker());
		}

		private static System.Collections.Generic.List<string> FailedCheckers(byte[] encoded, Context context, params tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.Checker[] checkers)
		{
			Type validator = typeof(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidator);
			BaseSignedData signedData = new BaseSignedData(encoded);
			Signer signer = signedData.getSigner(0);
			java.util.Map parameters = CMSSigProviderUtil.toSignatureParameters(context);
			parameters.put(ValidationTests.HiddenKey(validator, "Texts", 0), signer.getSignerCertificate());
			parameters.put(ValidationTests.HiddenKey(validator, "Texts", 8), signedData.getSignedData());
			parameters.put(ValidationTests.HiddenKey(validator, "Texts", 5), signedData.getSignedData().getCertificates());
			parameters.put(ValidationTests.HiddenKey(validator, "Texts", 10), new java.util.ArrayList());
			parameters.put(ValidationTests.HiddenKey(validator, "Texts", 7), new java.util.ArrayList());
			parameters.put(ValidationTests.HiddenKey(validator, "Texts", 9), encoded);
			// The defaults SignatureValidator.SetDefaultParameters gives the parameters a caller left out.
			object[] defaults = { 19, java.lang.Boolean.TRUE, 18, java.lang.Long.valueOf(86400L), 17, java.lang.Boolean.FALSE };
			for (int i = 0; i < defaults.Length; i += 2)
			{
				if (!parameters.containsKey(ValidationTests.HiddenKey(validator, "Texts", (int)defaults[i])))
					parameters.put(ValidationTests.HiddenKey(validator, "Texts", (int)defaults[i]), defaults[i + 1]);
			}
			System.Collections.Generic.List<string> failed = new System.Collections.Generic.List<string>();
			foreach (var checker in checkers)
			{
				checker.setParameters(parameters);
				var result = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult();
				if (!checker.check(signer, result))
				{
					failed.Add(checker.GetType().Name);
				}
			}
			return failed;
		}

		[Fact]
		public void The_Checkers_Pass_A_Good_BES_Signature()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				byte[] encoded = Sign(pki, true, context);
				Assert.Empty(FailedCheckers(encoded, context));
			}
		}

		/// <summary>Replaces the first occurrence of a byte sequence in the encoding.</summary>
		private static byte[] Patch(byte[] encoded, byte[] from, byte[] to)
		{
			byte[] copy = (byte[])encoded.Clone();
			for (int i = 0; i + from.Length <= copy.Length; i++)
			{
				bool match = true;
				for (int j = 0; j < from.Length && match; j++) match = copy[i + j] == from[j];
				if (match)
				{
					Array.Copy(to, 0, copy, i, to.Length);
					return copy;
				}
			}
			throw new InvalidOperationException("not found");
		}

		[Fact]
		public void Changed_Content_Fails_The_Message_Digest_Check()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				byte[] tampered = Patch(Sign(pki, true, context), Data, Encoding.UTF8.GetBytes("CAdES tEst content"));
				Assert.Equal(new[] { "MessageDigestAttrChecker" }, FailedCheckers(tampered, context));
			}
		}

		[Fact]
		public void A_Changed_Signature_Value_Fails_The_Crypto_Check()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				byte[] encoded = Sign(pki, true, context);
				byte[] value = new BaseSignedData(encoded).getSigner(0).getSignerInfo().getSignature();
				byte[] changed = (byte[])value.Clone();
				changed[10] ^= 1;
				Assert.Equal(new[] { "CryptoChecker" }, FailedCheckers(Patch(encoded, value, changed), context));
			}
		}

		[Fact]
		public void A_Changed_Signing_Certificate_Fails_The_Signing_Certificate_And_Crypto_Checks()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				byte[] encoded = Sign(pki, true, context);
				// Another certificate of the same issuer with the signer's serial number and a key of its own.
				AsymmetricCipherKeyPair other = TestPki.NewKey();
				Org.BouncyCastle.X509.X509V3CertificateGenerator generator = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
				generator.SetSerialNumber(pki.Ee.SerialNumber);
				generator.SetSubjectDN(pki.Ee.SubjectDN);
				generator.SetIssuerDN(pki.Ee.IssuerDN);
				generator.SetNotBefore(pki.Ee.NotBefore);
				generator.SetNotAfter(pki.Ee.NotAfter);
				generator.SetPublicKey(other.Public);
				foreach (string oid in pki.Ee.GetCriticalExtensionOids())
					generator.CopyAndAddExtension(oid, true, pki.Ee);
				foreach (string oid in pki.Ee.GetNonCriticalExtensionOids())
					generator.CopyAndAddExtension(oid, false, pki.Ee);
				BcCertificate forged = generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.SubKey.Private));
				Assert.Equal(pki.Ee.GetEncoded().Length, forged.GetEncoded().Length);
				byte[] tampered = Patch(encoded, pki.Ee.GetEncoded(), forged.GetEncoded());
				System.Collections.Generic.List<string> failed = FailedCheckers(tampered, context);
				Assert.Contains("CryptoChecker", failed);
				Assert.Contains("SigningCertificateAttrChecker", failed);
			}
		}

		/// <summary>
		/// An ES-XL signer whose completeRevocationReferences name the sub-CA's CRL but whose revocationValues carry
		/// only an OCSP response leaves that reference unmatched; carrying the CRL instead matches it.
		/// </summary>
		[Fact]
		public void Revocation_References_To_A_CRL_The_Revocation_Values_Do_Not_Carry_Fail_The_Refs_Values_Check()
		{
			using (TestPki pki = new TestPki())
			{
				Context context = ValidationContext(pki);
				byte[] encoded = Sign(pki, true, context);
				// The check runs only when the configuration asks for strict reference use.
				context.getConfig().getParameters().setForceStrictReferenceUse(true);
				ECRL crl;
				using (System.Net.WebClient client = new System.Net.WebClient())
				{
					crl = new ECRL(client.DownloadData(pki.Server.CrlUrl("sub")));
				}
				Org.BouncyCastle.Ocsp.BasicOcspRespGenerator generator = new Org.BouncyCastle.Ocsp.BasicOcspRespGenerator(new Org.BouncyCastle.Ocsp.RespID(pki.Sub.SubjectDN));
				generator.AddResponse(new Org.BouncyCastle.Ocsp.CertificateID(Org.BouncyCastle.Ocsp.CertificateID.HashSha1, pki.Sub, pki.Ee.SerialNumber), Org.BouncyCastle.Ocsp.CertificateStatus.Good);
				Org.BouncyCastle.Ocsp.BasicOcspResp basic = generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.SubKey.Private), new[] { pki.Sub }, DateTime.UtcNow);
				object ocsp = new tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse(new Org.BouncyCastle.Ocsp.OCSPRespGenerator().Generate(Org.BouncyCastle.Ocsp.OCSPRespGenerator.Successful, basic).GetEncoded());
				// The attribute builders read their validation data list under a parameter name of their own.
				System.Func<tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue, Type, string, int, object, tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute> build = (attribute, owner, field, index, value) =>
				{
					java.util.HashMap parameters = new java.util.HashMap();
					parameters.put(ValidationTests.HiddenKey(owner, field, index), java.util.Collections.singletonList(value));
					attribute.setParameters(parameters);
					attribute.setValue();
					return attribute.getAttribute();
				};
				System.Func<object, System.Collections.Generic.List<string>> check = value =>
				{
					BaseSignedData signedData = new BaseSignedData(encoded);
					tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo info = signedData.getSigner(0).getSignerInfo();
					info.addUnsignedAttribute(build(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteRevRefAttr(), typeof(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr), "strings", 2, crl));
					info.addUnsignedAttribute(build(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.RevocationValuesAttr(), typeof(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CertValuesAttr), "Texts", 0, value));
					return FailedCheckers(signedData.getEncoded(), context, new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.RevocationRefsValuesMatchChecker());
				};
				Assert.Empty(check(crl));
				Assert.Equal(new[] { "RevocationRefsValuesMatchChecker" }, check(ocsp));
			}
		}

		/// <summary>
		/// Upgrading a signer that only references its OCSP response puts the response found elsewhere into the
		/// signed-data as a successful OCSPResponse of type id-pkix-ocsp-basic.
		/// </summary>
		[Fact]
		public void An_OCSP_Response_Found_From_A_Reference_Is_Added_As_A_Basic_OCSP_Response()
		{
			using (TestPki pki = new TestPki())
			{
				Org.BouncyCastle.Ocsp.BasicOcspRespGenerator generator = new Org.BouncyCastle.Ocsp.BasicOcspRespGenerator(new Org.BouncyCastle.Ocsp.RespID(pki.Sub.SubjectDN));
				generator.AddResponse(new Org.BouncyCastle.Ocsp.CertificateID(Org.BouncyCastle.Ocsp.CertificateID.HashSha1, pki.Sub, pki.Ee.SerialNumber), Org.BouncyCastle.Ocsp.CertificateStatus.Good);
				Org.BouncyCastle.Ocsp.BasicOcspResp basic = generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.SubKey.Private), new[] { pki.Sub }, DateTime.UtcNow);
				object ocsp = new tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse(new Org.BouncyCastle.Ocsp.OCSPRespGenerator().Generate(Org.BouncyCastle.Ocsp.OCSPRespGenerator.Successful, basic).GetEncoded());
				BaseSignedData signedData = new BaseSignedData(Sign(pki, true));
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo info = signedData.getSigner(0).getSignerInfo();
				foreach (var reference in new[] { Tuple.Create<tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue, object>(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr(), TestPki.E(pki.Ee)), Tuple.Create<tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue, object>(new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteRevRefAttr(), ocsp) })
				{
					java.util.HashMap attributeParameters = new java.util.HashMap();
					attributeParameters.put(ValidationTests.HiddenKey(typeof(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr), "strings", 2), java.util.Collections.singletonList(reference.Item2));
					reference.Item1.setParameters(attributeParameters);
					reference.Item1.setValue();
					info.addUnsignedAttribute(reference.Item1.getAttribute());
				}
				tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver resolver = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver();
				resolver.addCertificates(java.util.Collections.singletonList(TestPki.E(pki.Ee)));
				resolver.addOCSPResponses(java.util.Collections.singletonList(ocsp));
				java.util.HashMap parameters = new java.util.HashMap();
				parameters.put(typeof(ExtendedSignature).GetField("ValidationInfoResolverKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null), resolver);
				Signer archive = ESignatureType.createSigner(ESignatureType.TYPE_ESA, signedData, info);
				typeof(ExtendedSignature).GetMethod("AddValuesFromReferences", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(archive, new object[] { parameters });
				java.util.List added = signedData.getSignedData().getOSCPResponses();
				Assert.Equal(1, added.size());
				Assert.Equal("1.3.6.1.5.5.7.48.1.1", Org.BouncyCastle.Asn1.Ocsp.OcspResponse.GetInstance(((tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse)added.get(0)).getEncoded()).ResponseBytes.ResponseType.Id);
			}
		}
	}
}

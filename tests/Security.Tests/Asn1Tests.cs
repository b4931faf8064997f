using System;
using System.Collections.Generic;
using com.garlabex.asn1j.runtime;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;
using Xunit;
using Asn = tr.gov.galrebex.renvevik.raldevia.asn;

namespace Security.Tests
{
	/// <summary>
	/// The ASN.1 runtime and the generated types: DER structures made by BouncyCastle are decoded
	/// into the generated classes, read, re-encoded byte for byte and printed; PER and XER through
	/// the runtime's own buffers; the decoders' error paths.
	/// </summary>
	public class Asn1Tests
	{
		private static readonly SecureRandom Random = new SecureRandom();
		private static readonly AsymmetricCipherKeyPair CaKey = NewKey();
		private static readonly X509Certificate CaCert = MakeCert(CaKey, "CN=Test CA,O=Asn1Tests,C=TR", CaKey, "CN=Test CA,O=Asn1Tests,C=TR", 1, true);

		private static AsymmetricCipherKeyPair NewKey()
		{
			RsaKeyPairGenerator gen = new RsaKeyPairGenerator();
			gen.Init(new KeyGenerationParameters(Random, 1024));
			return gen.GenerateKeyPair();
		}

		private static X509Certificate MakeCert(AsymmetricCipherKeyPair subjectKey, string subject, AsymmetricCipherKeyPair issuerKey, string issuer, long serial, bool ca)
		{
			X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
			gen.SetSerialNumber(BigInteger.ValueOf(serial));
			gen.SetIssuerDN(new X509Name(issuer));
			gen.SetSubjectDN(new X509Name(subject));
			gen.SetNotBefore(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc));
			gen.SetNotAfter(new DateTime(2051, 1, 1, 0, 0, 0, DateTimeKind.Utc));
			gen.SetPublicKey(subjectKey.Public);
			gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
			gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(ca ? KeyUsage.KeyCertSign | KeyUsage.CrlSign : KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
			gen.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(new GeneralName(GeneralName.Rfc822Name, "test@example.org")));
			return gen.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey.Private));
		}

		private static byte[] DerEncode(Asn1Type value)
		{
			Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
			value.encode(buffer, true);
			return buffer.getMsgCopy();
		}

		private static T DerDecode<T>(byte[] data) where T : Asn1Type, new()
		{
			T value = new T();
			value.decode(new Asn1DerDecodeBuffer(data), true, 0);
			return value;
		}

		private static string Print(Asn1Type value, string name)
		{
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			java.io.PrintStream ps = new java.io.PrintStream(bytes);
			value.print(ps, name, 0);
			ps.flush();
			return System.Text.Encoding.UTF8.GetString(bytes.toByteArray());
		}

		private static string Dotted(Asn1ObjectIdentifier oid)
		{
			return string.Join(".", oid.value);
		}

		[Fact]
		public void CertificateDecodesReadsReencodesAndPrints()
		{
			AsymmetricCipherKeyPair key = NewKey();
			X509Certificate bc = MakeCert(key, "CN=Signer,O=Asn1Tests,C=TR", CaKey, "CN=Test CA,O=Asn1Tests,C=TR", 4242, false);
			byte[] der = bc.GetEncoded();

			Asn.x509.Certificate cert = DerDecode<Asn.x509.Certificate>(der);

			Assert.Equal(2, cert.tbsCertificate.version.value);
			Assert.Equal("4242", cert.tbsCertificate.serialNumber.value.ToString());
			Assert.Equal("1.2.840.113549.1.1.11", Dotted(cert.signatureAlgorithm.algorithm));
			Asn.x509.Time notBefore = cert.tbsCertificate.validity.notBefore;
			Assert.Equal(Asn.x509.Time._UTCTIME, notBefore.getChoiceID());
			Assert.Equal("240102030405Z", ((Asn1UTCTime)notBefore.getElement()).value);
			// 2051 is past 2049, so RFC 5280 requires GeneralizedTime there.
			Assert.Equal("20510101000000Z", ((Asn1GeneralizedTime)cert.tbsCertificate.validity.notAfter.getElement()).value);
			Assert.Equal(3, cert.tbsCertificate.extensions.elements.Length);
			Assert.Equal(bc.GetSignature(), cert.signature.value);

			Assert.Equal(der, DerEncode(cert));

			string text = Print(cert, "cert");
			Assert.Contains("tbsCertificate", text);
			Assert.Contains("240102030405Z", text);
			Assert.Contains("notBefore", cert.tbsCertificate.validity.toString());
		}

		[Fact]
		public void CrlDecodesAndReencodes()
		{
			X509V2CrlGenerator gen = new X509V2CrlGenerator();
			gen.SetIssuerDN(CaCert.SubjectDN);
			gen.SetThisUpdate(new DateTime(2025, 5, 6, 7, 8, 9, DateTimeKind.Utc));
			gen.SetNextUpdate(new DateTime(2025, 6, 6, 7, 8, 9, DateTimeKind.Utc));
			gen.AddCrlEntry(BigInteger.ValueOf(77), new DateTime(2025, 5, 1, 0, 0, 0, DateTimeKind.Utc), CrlReason.KeyCompromise);
			gen.AddCrlEntry(BigInteger.ValueOf(78), new DateTime(2025, 5, 2, 0, 0, 0, DateTimeKind.Utc), CrlReason.Superseded);
			gen.AddExtension(X509Extensions.CrlNumber, false, new CrlNumber(BigInteger.ValueOf(9)));
			byte[] der = gen.Generate(new Asn1SignatureFactory("SHA256WithRSA", CaKey.Private)).GetEncoded();

			Asn.x509.CertificateList crl = DerDecode<Asn.x509.CertificateList>(der);

			Asn.x509.TBSCertList_revokedCertificates_element[] revoked = crl.tbsCertList.revokedCertificates.elements;
			Assert.Equal(2, revoked.Length);
			Assert.Equal("78", revoked[1].userCertificate.value.ToString());
			Assert.Equal("250506070809Z", ((Asn1UTCTime)crl.tbsCertList.thisUpdate.getElement()).value);
			Assert.Equal(der, DerEncode(crl));
		}

		private static byte[] MakeSignedData(byte[] content, bool encapsulate)
		{
			return MakeSignedData(content, encapsulate, Org.BouncyCastle.Asn1.Asn1Encodable.Der);
		}

		private static byte[] MakeSignedData(byte[] content, bool encapsulate, string encoding)
		{
			AsymmetricCipherKeyPair key = NewKey();
			X509Certificate cert = MakeCert(key, "CN=CMS Signer,C=TR", CaKey, "CN=Test CA,O=Asn1Tests,C=TR", 7, false);
			CmsSignedDataGenerator gen = new CmsSignedDataGenerator();
			gen.AddSigner(key.Private, cert, CmsSignedGenerator.DigestSha256);
			gen.AddCertificates(CollectionUtilities.CreateStore(new List<X509Certificate> { cert, CaCert }));
			return gen.Generate(new CmsProcessableByteArray(content), encapsulate).GetEncoded(encoding);
		}

		[Fact]
		public void CmsSignedDataDecodesAndReencodes()
		{
			byte[] content = System.Text.Encoding.ASCII.GetBytes("signed content");
			byte[] der = MakeSignedData(content, true);

			Asn.cms.ContentInfo contentInfo = DerDecode<Asn.cms.ContentInfo>(der);
			Assert.Equal("1.2.840.113549.1.7.2", Dotted(contentInfo.contentType));
			Asn.cms.SignedData signedData = DerDecode<Asn.cms.SignedData>(contentInfo.content.value);

			Assert.Equal(content, signedData.encapContentInfo.eContent.value);
			Assert.Equal(2, signedData.certificates.elements.Length);
			Asn.cms.SignerInfo signer = signedData.signerInfos.elements[0];
			Assert.Equal("2.16.840.1.101.3.4.2.1", Dotted(signer.digestAlgorithm.algorithm));
			Assert.NotNull(signer.signedAttrs);
			Assert.IsType<Asn.cms.IssuerAndSerialNumber>(signer.sid.getElement());
			Assert.Equal(der, DerEncode(contentInfo));
			Assert.Equal(contentInfo.content.value, DerEncode(signedData));
		}

		[Fact]
		public void BerSignedDataWithIndefiniteLengthsDecodes()
		{
			byte[] content = new byte[3000];
			Random.NextBytes(content);
			byte[] ber = MakeSignedData(content, true, Org.BouncyCastle.Asn1.Asn1Encodable.Ber);
			Assert.Equal(0x80, ber[1]);

			Asn.cms.ContentInfo contentInfo = new Asn.cms.ContentInfo();
			contentInfo.decode(new Asn1BerDecodeBuffer(ber), true, 0);
			Asn.cms.SignedData signedData = new Asn.cms.SignedData();
			signedData.decode(new Asn1BerDecodeBuffer(contentInfo.content.value), true, 0);

			Assert.Equal(content, signedData.encapContentInfo.eContent.value);
			Assert.Single(signedData.signerInfos.elements);
		}

		[Fact]
		public void OcspResponseDecodesAndReencodes()
		{
			AsymmetricCipherKeyPair key = NewKey();
			X509Certificate subject = MakeCert(key, "CN=Checked,C=TR", CaKey, "CN=Test CA,O=Asn1Tests,C=TR", 99, false);
			CertificateID id = new CertificateID(CertificateID.HashSha1, CaCert, subject.SerialNumber);
			BasicOcspRespGenerator gen = new BasicOcspRespGenerator(new RespID(CaCert.SubjectDN));
			gen.AddResponse(id, CertificateStatus.Good);
			BasicOcspResp basic = gen.Generate("SHA256WithRSA", CaKey.Private, new[] { CaCert }, new DateTime(2025, 1, 1, 12, 0, 0, DateTimeKind.Utc));
			byte[] der = new OCSPRespGenerator().Generate(OCSPRespGenerator.Successful, basic).GetEncoded();

			Asn.ocsp.OCSPResponse response = DerDecode<Asn.ocsp.OCSPResponse>(der);
			Assert.Equal(0, response.responseStatus.getValue());
			Assert.Equal("1.3.6.1.5.5.7.48.1.1", Dotted(response.responseBytes.responseType));
			Asn.ocsp.BasicOCSPResponse decoded = DerDecode<Asn.ocsp.BasicOCSPResponse>(response.responseBytes.response.value);

			Asn.ocsp.SingleResponse single = decoded.tbsResponseData.responses.elements[0];
			Assert.Equal("99", single.certID.serialNumber.value.ToString());
			Assert.Equal("20250101120000Z", decoded.tbsResponseData.producedAt.value);
			Assert.Single(decoded.certs.elements);
			Assert.Equal(der, DerEncode(response));
			Assert.Equal(response.responseBytes.response.value, DerEncode(decoded));
		}

		[Fact]
		public void TimestampTokenInfoDecodesAndReencodes()
		{
			AsymmetricCipherKeyPair key = NewKey();
			X509V3CertificateGenerator certGen = new X509V3CertificateGenerator();
			certGen.SetSerialNumber(BigInteger.ValueOf(5));
			certGen.SetIssuerDN(CaCert.SubjectDN);
			certGen.SetSubjectDN(new X509Name("CN=TSA,C=TR"));
			certGen.SetNotBefore(new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc));
			certGen.SetNotAfter(new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc));
			certGen.SetPublicKey(key.Public);
			certGen.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.id_kp_timeStamping));
			X509Certificate tsaCert = certGen.Generate(new Asn1SignatureFactory("SHA256WithRSA", CaKey.Private));

			TimeStampTokenGenerator tokenGen = new TimeStampTokenGenerator(key.Private, tsaCert, TspAlgorithms.Sha256, "1.2.3.4.5");
			TimeStampRequestGenerator reqGen = new TimeStampRequestGenerator();
			reqGen.SetCertReq(true);
			byte[] digest = DigestUtilities.CalculateDigest("SHA-256", new byte[] { 1, 2, 3 });
			TimeStampRequest request = reqGen.Generate(TspAlgorithms.Sha256, digest, BigInteger.ValueOf(31337));
			TimeStampResponse tsResponse = new TimeStampResponseGenerator(tokenGen, TspAlgorithms.Allowed)
				.Generate(request, BigInteger.ValueOf(12), new DateTime(2025, 3, 4, 5, 6, 7, DateTimeKind.Utc));

			Asn.pkixtsp.TimeStampReq req = DerDecode<Asn.pkixtsp.TimeStampReq>(request.GetEncoded());
			Assert.Equal("31337", req.nonce.value.ToString());
			Assert.Equal(request.GetEncoded(), DerEncode(req));

			Asn.pkixtsp.TimeStampResp resp = DerDecode<Asn.pkixtsp.TimeStampResp>(tsResponse.GetEncoded());
			Asn.cms.SignedData signedData = DerDecode<Asn.cms.SignedData>(resp.timeStampToken.content.value);
			Assert.Equal("1.2.840.113549.1.9.16.1.4", Dotted(signedData.encapContentInfo.eContentType));
			Asn.pkixtsp.TSTInfo info = DerDecode<Asn.pkixtsp.TSTInfo>(signedData.encapContentInfo.eContent.value);

			Assert.Equal("1.2.3.4.5", Dotted(info.policy));
			Assert.Equal("12", info.serialNumber.value.ToString());
			Assert.Equal("20250304050607Z", info.genTime.value);
			Assert.Equal(digest, info.messageImprint.hashedMessage.value);
			Assert.Equal("31337", info.nonce.value.ToString());
			Assert.Equal(signedData.encapContentInfo.eContent.value, DerEncode(info));
			Assert.Equal(tsResponse.GetEncoded(), DerEncode(resp));
		}

		[Fact]
		public void PerEncodesAndDecodesThroughTheRuntimeBuffers()
		{
			Asn1PerEncodeBuffer encoder = new Asn1PerEncodeBuffer(true);
			new Asn1ObjectIdentifier(new[] { 1, 2, 840, 113549, 1, 7, 2 }).encode(encoder);
			new Asn1Integer(-129).encode(encoder);
			new Asn1IA5String("per text").encode(encoder);
			byte[] data = encoder.getMsgCopy();
			// Aligned PER: OID = length 9 + contents, INTEGER = length 2 + 0xff7f, IA5String = length 8 + octets.
			Assert.Equal(new byte[] { 9, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x07, 0x02, 2, 0xff, 0x7f }, new ArraySegment<byte>(data, 0, 13));

			Asn1PerDecodeBuffer decoder = new Asn1PerDecodeBuffer(data, true);
			Asn1ObjectIdentifier oid = new Asn1ObjectIdentifier();
			oid.decode(decoder);
			Asn1Integer number = new Asn1Integer();
			number.decode(decoder);
			Asn1IA5String text = new Asn1IA5String();
			text.decode(decoder);
			Assert.Equal("1.2.840.113549.1.7.2", Dotted(oid));
			Assert.Equal(-129L, number.value);
			Assert.Equal("per text", text.value);
		}

		[Fact]
		public void XerEncodesAndDecodesAnIdentifier()
		{
			Asn1XerEncodeBuffer encoder = new Asn1XerEncodeBuffer();
			new Asn1ObjectIdentifier(new[] { 2, 5, 4, 3 }).encode(encoder, "algorithm");
			string xml = System.Text.Encoding.UTF8.GetString(encoder.getMsgCopy());
			Assert.Equal("<algorithm>2.5.4.3</algorithm>", xml.Trim());

			Asn1ObjectIdentifier decoded = new Asn1ObjectIdentifier();
			decoded.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(encoder.getMsgCopy()));
			Assert.Equal(new[] { 2, 5, 4, 3 }, decoded.value);

			Asn1UTF8String text = new Asn1UTF8String();
			text.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes("<name>a &amp; b</name>")));
			Assert.Equal("a & b", text.value);
			Assert.Throws<Asn1InvalidObjectIDException>(() => new Asn1ObjectIdentifier().decodeXER("2..5", "algorithm"));
		}

		[Fact]
		public void PerObjectIdentifierWithLargeSecondArcRoundTrips()
		{
			// 2.999: the packed first subidentifier 2*40+999 = 1079 takes two octets.
			Asn1PerEncodeBuffer encoder = new Asn1PerEncodeBuffer(true);
			new Asn1ObjectIdentifier(new[] { 2, 999, 3 }).encode(encoder);
			new Asn1Integer(7).encode(encoder);
			byte[] data = encoder.getMsgCopy();
			Assert.Equal(new byte[] { 3, 0x88, 0x37, 0x03, 1, 7 }, new ArraySegment<byte>(data, 0, 6));

			Asn1PerDecodeBuffer decoder = new Asn1PerDecodeBuffer(data, true);
			Asn1ObjectIdentifier oid = new Asn1ObjectIdentifier();
			oid.decode(decoder);
			Asn1Integer number = new Asn1Integer();
			number.decode(decoder);
			Assert.Equal("2.999.3", Dotted(oid));
			Assert.Equal(7L, number.value);
		}

		[Fact]
		public void PerBigIntegerAtItsLowerBoundRoundTrips()
		{
			// Aligned, range above 64K: the offset from the lower bound takes at least one octet.
			java.math.BigInteger lower = new java.math.BigInteger("1000");
			java.math.BigInteger upper = new java.math.BigInteger("1000000000000");
			Asn1PerEncodeBuffer encoder = new Asn1PerEncodeBuffer(true);
			new Asn1BigInteger(lower).encode(encoder, lower, upper);
			new Asn1BigInteger(new java.math.BigInteger("1000000")).encode(encoder, lower, upper);

			Asn1PerDecodeBuffer decoder = new Asn1PerDecodeBuffer(encoder.getMsgCopy(), true);
			Asn1BigInteger first = new Asn1BigInteger();
			first.decode(decoder, lower, upper);
			Asn1BigInteger second = new Asn1BigInteger();
			second.decode(decoder, lower, upper);
			Assert.Equal("1000", first.value.toString());
			Assert.Equal("1000000", second.value.toString());
		}

		[Fact]
		public void ConstructedBerBitStringDecodesAllSegments()
		{
			// Two primitive segments, each with its own unused-bits octet: AA BB, then CC with 4 unused bits.
			byte[] ber = { 0x23, 0x80, 0x03, 0x03, 0x00, 0xAA, 0xBB, 0x03, 0x02, 0x04, 0xC0, 0x00, 0x00 };
			Asn1BerDecodeBuffer buffer = new Asn1BerDecodeBuffer(ber);
			int length = Asn1Type.matchTag(buffer, new Asn1Tag(0, 32, 3));
			Asn1BitString bits = new Asn1BitString();
			bits.decode(buffer, false, length);
			Assert.Equal(20, bits.numbits);
			Assert.Equal(new byte[] { 0xAA, 0xBB, 0xC0 }, new ArraySegment<byte>(bits.value, 0, 3));
			Assert.True(new Asn1BitString(0, new byte[0]).Equals(new Asn1BitString(0, new byte[0])));

			// CER splits a long bit string into segments that each start with their own unused-bits octet.
			byte[] data = new byte[2001];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = (byte)(i * 7 + 1);
			}
			java.io.ByteArrayOutputStream cer = new java.io.ByteArrayOutputStream();
			Asn1CerOutputStream stream = new Asn1CerOutputStream(cer);
			new Asn1BitString(data.Length * 8 - 3, data).encode(stream, true);
			stream.flush();
			buffer = new Asn1BerDecodeBuffer(cer.toByteArray());
			length = Asn1Type.matchTag(buffer, new Asn1Tag(0, 32, 3));
			Asn1BitString segmented = new Asn1BitString();
			segmented.decode(buffer, false, length);
			Assert.Equal(data.Length * 8 - 3, segmented.numbits);
			Assert.Equal(data, new ArraySegment<byte>(segmented.value, 0, data.Length));
		}

		[Fact]
		public void TimeFractionsKeepTheirPlaceValue()
		{
			// .5 seconds is 500 ms, and 5 ms is the fraction .005.
			Asn1GeneralizedTime half = new Asn1GeneralizedTime("20240102030405.5Z");
			Assert.Equal(500, half.getTime().get(java.util.Calendar.MILLISECOND));

			Asn1GeneralizedTime time = new Asn1GeneralizedTime();
			java.util.Calendar calendar = half.getTime();
			calendar.set(java.util.Calendar.MILLISECOND, 5);
			time.setTime(calendar);
			Assert.Equal(5, time.getTime().get(java.util.Calendar.MILLISECOND));
		}

		[Fact]
		public void RealTextKeepsAllSignificantDigits()
		{
			Assert.StartsWith("3.3333333333333", Asn1Real.normalizedRealValueToString(1.0 / 3.0));
			Assert.EndsWith("E-1", Asn1Real.normalizedRealValueToString(1.0 / 3.0));
			Assert.Equal("1.25E0", Asn1Real.normalizedRealValueToString(1.25));
			Assert.Equal("1.0E0", Asn1Real.normalizedRealValueToString(1.0));
		}

		[Fact]
		public void UniversalStringXerKeepsSupplementaryCharacters()
		{
			Asn1UniversalString text = new Asn1UniversalString();
			text.decodeXER("a\U0001F600b", null);
			Assert.Equal(new[] { 0x61, 0x1F600, 0x62 }, text.value);
		}

		private static byte[] Hex(string hex)
		{
			return Org.BouncyCastle.Utilities.Encoders.Hex.Decode(hex);
		}

		[Fact]
		public void CardVerifiableCertificateEncodesDecodesAndReencodes()
		{
			Org.BouncyCastle.Crypto.Generators.ECKeyPairGenerator gen = new Org.BouncyCastle.Crypto.Generators.ECKeyPairGenerator();
			gen.Init(new Org.BouncyCastle.Crypto.Parameters.ECKeyGenerationParameters(Org.BouncyCastle.Asn1.Sec.SecObjectIdentifiers.SecP256r1, Random));
			AsymmetricCipherKeyPair key = gen.GenerateKeyPair();
			byte[] point = ((Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters)key.Public).Q.GetEncoded(false);

			Asn.cvc.EcPublicKey puk = new Asn.cvc.EcPublicKey();
			puk.oid = new Asn1OctetString(Hex("04007F00070202020203"));
			puk.PublicPoint = new Asn1OctetString(point);
			Asn.cvc.Chat chat = new Asn.cvc.Chat(Hex("04007F000703010201"), new byte[] { 0x03 });
			byte[] ced = tr.gov.galrebex.renvevik.raldevia.asn.util.UtilBCD.date(2025, 3, 14);
			byte[] cxd = tr.gov.galrebex.renvevik.raldevia.asn.util.UtilBCD.date(2028, 3, 13);
			Asn.cvc.CertContentTemplate body = new Asn.cvc.CertContentTemplate(new byte[] { 0 }, System.Text.Encoding.ASCII.GetBytes("TRCVCA00001"), puk, System.Text.Encoding.ASCII.GetBytes("TRHOLDER0001"), chat, ced, cxd);
			byte[] bodyDer = DerEncode(body);
			Assert.Equal(new byte[] { 0x7F, 0x4E }, new[] { bodyDer[0], bodyDer[1] });

			ISigner signer = SignerUtilities.GetSigner("SHA-256withPLAIN-ECDSA");
			signer.Init(true, key.Private);
			signer.BlockUpdate(bodyDer, 0, bodyDer.Length);
			byte[] der = DerEncode(new Asn.cvc.SelfDescCVC(body, signer.GenerateSignature()));
			Assert.Equal(new byte[] { 0x7F, 0x21 }, new[] { der[0], der[1] });

			Asn.cvc.SelfDescCVC cvc = DerDecode<Asn.cvc.SelfDescCVC>(der);
			Assert.Equal("TRHOLDER0001", System.Text.Encoding.ASCII.GetString(cvc.certContentTemplate.HolderReference.value));
			Assert.Equal(point, cvc.certContentTemplate.PublicKey.PublicPoint.value);
			Assert.Equal(new byte[] { 0x03 }, cvc.certContentTemplate.chat.discretionaryData.value);
			Assert.Equal("20280313", tr.gov.galrebex.renvevik.raldevia.asn.util.UtilBCD.getAs_yyyyMMdd(cvc.certContentTemplate.ExpirationDate.value));
			Assert.Equal(der, DerEncode(cvc));
			ISigner verifier = SignerUtilities.GetSigner("SHA-256withPLAIN-ECDSA");
			verifier.Init(false, key.Public);
			byte[] decodedBody = DerEncode(cvc.certContentTemplate);
			verifier.BlockUpdate(decodedBody, 0, decodedBody.Length);
			Assert.True(verifier.VerifySignature(cvc.signature.value));
			Assert.Contains("}", Print(cvc, "cvc"));

			// The policy identifier is one octet; a longer one is refused on encode.
			body.PolicyIdentifier = new Asn1OctetString(new byte[] { 0, 1 });
			Assert.Throws<Asn1ConsVioException>(() => DerEncode(body));
			// A template whose CHAT is cut off misses a required element.
			byte[] noChat = DerEncode(new Asn.cvc.CertContentTemplate(new byte[] { 0 }, new byte[] { 0x41 }, puk, new byte[] { 0x42 }, chat));
			int chatAt = FindTag(noChat, 0x7F, 0x4C);
			byte[] cut = new byte[chatAt];
			Array.Copy(noChat, cut, chatAt);
			cut[2] = (byte)(chatAt - 3);
			Assert.Throws<Asn1MissingRequiredException>(() => DerDecode<Asn.cvc.CertContentTemplate>(cut));
		}

		private static int FindTag(byte[] data, byte first, byte second)
		{
			for (int i = 3; i < data.Length - 1; i++)
			{
				if (data[i] == first && data[i + 1] == second)
				{
					return i;
				}
			}
			throw new InvalidOperationException("tag not found");
		}

		[Fact]
		public void NonSelfDescriptiveCvcWithHeaderListRoundTrips()
		{
			// Header list: CPI (5F29 01), CAR (42 08), public key (7F49 81 85, not counted), CHR (5F20 0C).
			byte[] headers = Hex("5F29014208" + "7F498185" + "5F200C");
			byte[] signature = new byte[64];
			Random.NextBytes(signature);
			tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ENonSelfDescCVCwithHeader made = new tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ENonSelfDescCVCwithHeader(
				new tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ENonSelfDescCVC(signature, new byte[] { 0x11, 0x22 }, System.Text.Encoding.ASCII.GetBytes("TRCVCA01")),
				tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.EHeaderList.fromValue(headers));
			byte[] der = made.getEncoded();
			Assert.Equal(new byte[] { 0x7F, 0x22 }, new[] { der[0], der[1] });

			tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ENonSelfDescCVCwithHeader read = new tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ENonSelfDescCVCwithHeader(der);
			Assert.Equal(signature, read.getNonSelfDescCVC().getSignature());
			Assert.Equal("TRCVCA01", System.Text.Encoding.ASCII.GetString(read.getNonSelfDescCVC().getCar()));
			Assert.Equal(new byte[] { 0x11, 0x22 }, read.getNonSelfDescCVC().getPuKRemainder());
			Assert.Equal(1 + 8 + 12, read.getHeaderList().getMessageLen());
			Assert.Equal(der, read.getEncoded());
		}

		[Fact]
		public void CaStatusEncodesAndDecodes()
		{
			Asn.raldevia.ESYACAStatus status = new Asn.raldevia.ESYACAStatus(Asn.raldevia.ESYACAStatus_initializationStatus.initialized(), Asn.raldevia.ESYACAStatus_certificationServiceStatus.started(), Asn.raldevia.ESYACAStatus_crlServiceStatus.stopped());
			byte[] der = DerEncode(status);
			Assert.Equal(Hex("30090A01010A01010A0102"), der);
			Asn.raldevia.ESYACAStatus read = DerDecode<Asn.raldevia.ESYACAStatus>(der);
			Assert.Equal(1, read.initializationStatus.getValue());
			Assert.Equal(2, read.crlServiceStatus.getValue());
			Assert.Throws<Asn1InvalidEnumException>(() => DerDecode<Asn.raldevia.ESYACAStatus>(Hex("30090A01010A01010A0107")));
		}

		[Fact]
		public void ClearanceGivesBackItsClassList()
		{
			tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert.EClassList confidential = tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert.EClassList.CONFIDENTIAL;
			tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert.EClearance clearance = new tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert.EClearance(new Asn1ObjectIdentifier(new[] { 2, 5, 1, 5, 55 }), confidential);
			Assert.Same(confidential, clearance.getClearance());
			Assert.Same(confidential, new tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert.EClearance(clearance.getEncoded()).getClearance());
		}

		[Fact]
		public void Base64InputStreamDecodesAndEncodes()
		{
			byte[] data = System.Text.Encoding.ASCII.GetBytes("ASN.1 runtime");
			Base64InputStream decoding = new Base64InputStream(new java.io.ByteArrayInputStream(System.Text.Encoding.ASCII.GetBytes("QVNO\nLjEgcnVu dGltZQ==")));
			byte[] buffer = new byte[64];
			int n = decoding.read(buffer, 0, buffer.Length);
			Assert.Equal(System.Text.Encoding.ASCII.GetString(data), System.Text.Encoding.ASCII.GetString(buffer, 0, n));

			Base64InputStream encoding = new Base64InputStream(new java.io.ByteArrayInputStream(data), 1);
			n = encoding.read(buffer, 0, buffer.Length);
			Assert.Equal(Convert.ToBase64String(data), System.Text.Encoding.ASCII.GetString(buffer, 0, n));
		}

		[Fact]
		public void XerExternalEncodesAndDecodes()
		{
			Asn1XerExternal external = new Asn1XerExternal(new[] { 1, 2, 3 }, 5, "octets", new Asn1XerExternal_encoding(2, new Asn1OctetString(new byte[] { 0xCA, 0xFE })));
			Asn1XerEncodeBuffer encoder = new Asn1XerEncodeBuffer();
			external.encode(encoder, "ext");
			byte[] xml = encoder.getMsgCopy();
			Assert.Contains("<octet-aligned>CAFE</octet-aligned>", System.Text.Encoding.UTF8.GetString(xml).Replace(" ", "").Replace("\n", ""));

			Asn1XerExternal read = new Asn1XerExternal();
			read.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(xml));
			Assert.Equal(new[] { 1, 2, 3 }, read.direct_reference.value);
			Assert.Equal(new byte[] { 0xCA, 0xFE }, ((Asn1OctetString)read.encoding.getElement()).value);
			Assert.Equal("octets", read.data_value_descriptor.value);
			Assert.True(external.equals(read));
		}

		[Fact]
		public void XmlHandlersReadASecondValueAfterInit()
		{
			// These handlers have lost some element names, so their events are sent by hand, those names empty.
			void ReadTwice(Asn1XerSaxHandler handler, params string[] nameThenText)
			{
				for (int round = 0; round < 2; round++)
				{
					handler.Init(0);
					handler.startElement(null, "value", "value", null);
					for (int i = 0; i < nameThenText.Length; i += 2)
					{
						handler.startElement(null, nameThenText[i], nameThenText[i], null);
						handler.characters(nameThenText[i + 1].ToCharArray(), 0, nameThenText[i + 1].Length);
						handler.endElement(null, nameThenText[i], nameThenText[i]);
					}
					handler.endElement(null, "value", "value");
				}
			}
			Asn1XmlEmbeddedPDV_identification_syntaxes syntaxes = new Asn1XmlEmbeddedPDV_identification_syntaxes();
			ReadTwice(syntaxes.getSaxHandler(), "", "1.2.3", "", "1.2.4");
			Assert.Equal(new[] { 1, 2, 4 }, syntaxes.transfer.value);
			Asn1XmlCHARACTER_STRING_identification_context_negotiation negotiation = new Asn1XmlCHARACTER_STRING_identification_context_negotiation();
			ReadTwice(negotiation.getSaxHandler(), "presentation-context-id", "7", "", "1.2.4");
			Assert.Equal(new[] { 1, 2, 4 }, negotiation.transfer_syntax.value);
		}

		[Fact]
		public void XerEmbeddedPdvIdentificationWithContextNegotiationEncodesAndDecodes()
		{
			// The identification of an EMBEDDED PDV (the PDV's own handler has lost its element names).
			Asn1XerEmbeddedPDV_identification identification = new Asn1XerEmbeddedPDV_identification();
			identification.set_context_negotiation(new Asn1XerEmbeddedPDV_identification_context_negotiation(7, new[] { 2, 1, 1 }));
			Asn1XerEncodeBuffer encoder = new Asn1XerEncodeBuffer();
			identification.encode(encoder, "identification");
			byte[] xml = encoder.getMsgCopy();

			Asn1XerEmbeddedPDV_identification read = new Asn1XerEmbeddedPDV_identification();
			read.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(xml));
			Asn1XerEmbeddedPDV_identification_context_negotiation negotiation = (Asn1XerEmbeddedPDV_identification_context_negotiation)read.getElement();
			Assert.Equal("7", negotiation.presentation_context_id.toString());
			Assert.Equal(new[] { 2, 1, 1 }, negotiation.transfer_syntax.value);
			Assert.True(identification.equals(read));

			// transfer-syntax is required in the negotiation.
			string cut = System.Text.RegularExpressions.Regex.Replace(System.Text.Encoding.UTF8.GetString(xml), "<transfer-syntax>[^<]*</transfer-syntax>", "");
			Asn1Exception missing = Assert.Throws<Asn1Exception>(() => new Asn1XerEmbeddedPDV_identification().decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes(cut))));
			Assert.Contains("transfer_syntax", missing.getMessage());
		}

		[Fact]
		public void XmlCharacterStringSyntaxesEncodesAndDecodes()
		{
			Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XmlCHARACTER_STRING_identification_syntaxes(new[] { 2, 1, 1 }, new[] { 2, 1, 2, 1 });
			Asn1XmlEncodeBuffer encoder = new Asn1XmlEncodeBuffer();
			syntaxes.encode(encoder, "syntaxes", null);
			byte[] xml = encoder.getMsgCopy();

			Asn1XmlCHARACTER_STRING_identification_syntaxes read = new Asn1XmlCHARACTER_STRING_identification_syntaxes();
			read.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(xml));
			Assert.Equal(new[] { 2, 1, 1 }, read.abstract_.value);
			Assert.Equal(new[] { 2, 1, 2, 1 }, read.transfer.value);
		}

		[Fact]
		public void XmlEmbeddedPdvIdentificationEncodesAndDecodes()
		{
			Asn1XmlEmbeddedPDV_identification identification = new Asn1XmlEmbeddedPDV_identification();
			// The negotiation alternative goes to its own handler.
			Asn1XmlEmbeddedPDV_identification_context_negotiation cn = new Asn1XmlEmbeddedPDV_identification_context_negotiation();
			cn.presentation_context_id = new Asn1Integer(7);
			cn.transfer_syntax = new Asn1ObjectIdentifier(new[] { 2, 1, 1 });
			identification.set_context_negotiation(cn);
			Asn1XmlEncodeBuffer encoder = new Asn1XmlEncodeBuffer();
			identification.encode(encoder, "identification", null);
			byte[] xml = encoder.getMsgCopy();

			Asn1XmlEmbeddedPDV_identification read = new Asn1XmlEmbeddedPDV_identification();
			read.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(xml));
			Assert.Equal(Asn1XmlEmbeddedPDV_identification._CONTEXT_NEGOTIATION, read.getChoiceID());
			Assert.True(identification.equals(read));

			// Only one alternative is taken.
			string two = System.Text.Encoding.UTF8.GetString(xml).Replace("</context-negotiation>", "</context-negotiation><fixed/>");
			Asn1Exception second = Assert.Throws<Asn1Exception>(() => new Asn1XmlEmbeddedPDV_identification().decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes(two))));
			Assert.Contains("fixed", second.getMessage());
		}

		/// <summary>A value whose XML decode failed for a missing last element decodes a whole one next.</summary>
		[Fact]
		public void XmlValuesDecodeAfterADecodeThatFailed()
		{
			void Check(Asn1Type value, Action<Asn1XmlEncodeBuffer> encode, Asn1Type read)
			{
				Asn1XmlEncodeBuffer encoder = new Asn1XmlEncodeBuffer();
				encode(encoder);
				string xml = System.Text.Encoding.UTF8.GetString(encoder.getMsgCopy());
				string cut = System.Text.RegularExpressions.Regex.Replace(xml, @"<([\w-]+)>[^<]*</\1>(?=\s*</[^>]+>\s*$)", "");
				Assert.Throws<Asn1Exception>(() => read.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes(cut))));
				read.decode(org.xml.sax.helpers.XMLReaderFactory.createXMLReader(), new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes(xml)));
				Assert.True(value.equals(read));
			}
			Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XmlCHARACTER_STRING_identification_syntaxes(new[] { 2, 1, 1 }, new[] { 2, 1, 2, 1 });
			Check(syntaxes, e => syntaxes.encode(e, "syntaxes", null), new Asn1XmlCHARACTER_STRING_identification_syntaxes());
			Asn1XmlEmbeddedPDV_identification_context_negotiation pdvNegotiation = new Asn1XmlEmbeddedPDV_identification_context_negotiation(7, new[] { 2, 1, 1 });
			Check(pdvNegotiation, e => pdvNegotiation.encode(e, "negotiation", null), new Asn1XmlEmbeddedPDV_identification_context_negotiation());
			Asn1XmlEmbeddedPDV_identification identification = new Asn1XmlEmbeddedPDV_identification();
			identification.set_context_negotiation(pdvNegotiation);
			Asn1XmlEmbeddedPDV pdv = new Asn1XmlEmbeddedPDV(identification, new byte[] { 1, 2 });
			Check(pdv, e => pdv.encode(e, "pdv", null), new Asn1XmlEmbeddedPDV());
		}

		[Fact]
		public void CrmfControlsDecodeAndReencode()
		{
			Org.BouncyCastle.Asn1.Crmf.AttributeTypeAndValue control = new Org.BouncyCastle.Asn1.Crmf.AttributeTypeAndValue(Org.BouncyCastle.Asn1.Crmf.CrmfObjectIdentifiers.id_regCtrl_regToken, new Org.BouncyCastle.Asn1.DerUtf8String("token"));
			byte[] der = new Org.BouncyCastle.Asn1.Crmf.Controls(control).GetEncoded();

			Asn.crmf.Controls controls = DerDecode<Asn.crmf.Controls>(der);
			Assert.Equal("1.3.6.1.5.5.7.5.1.1", Dotted(controls.elements[0].type));
			Assert.Equal(der, DerEncode(controls));
		}

		[Fact]
		public void IndefiniteLengthOcspResponsesListLeavesTheNextValueReadable()
		{
			Org.BouncyCastle.Asn1.Esf.OcspIdentifier ocspId = new Org.BouncyCastle.Asn1.Esf.OcspIdentifier(new Org.BouncyCastle.Asn1.Ocsp.ResponderID(new X509Name("CN=Responder,C=TR")), new DateTime(2025, 1, 1, 12, 0, 0, DateTimeKind.Utc));
			Org.BouncyCastle.Asn1.Esf.OcspResponsesID responseId = new Org.BouncyCastle.Asn1.Esf.OcspResponsesID(ocspId);
			byte[] ber = new Org.BouncyCastle.Asn1.BerSequence(responseId).GetEncoded();
			byte[] der = new Org.BouncyCastle.Asn1.DerSequence(responseId).GetEncoded();
			Assert.Equal(0x80, ber[1]);

			Asn1BerDecodeBuffer buffer = new Asn1BerDecodeBuffer(Org.BouncyCastle.Utilities.Arrays.Concatenate(ber, der));
			Asn.cms._SeqOfOcspResponsesID first = new Asn.cms._SeqOfOcspResponsesID();
			first.decode(buffer, true, 0);
			Asn.cms._SeqOfOcspResponsesID second = new Asn.cms._SeqOfOcspResponsesID();
			second.decode(buffer, true, 0);
			Assert.Single(first.elements);
			Assert.Equal(der, DerEncode(second));
		}

		[Fact]
		public void AttributeCertificateAndRevocationRefsIdentifiersAreTheStandardOnes()
		{
			Assert.Equal("1.2.840.113549.1.9.16.2.44", string.Join(".", Asn.cms._etsi101733Values.id_aa_ets_attrCertificateRefs));
			Assert.Equal("1.2.840.113549.1.9.16.2.45", string.Join(".", Asn.cms._etsi101733Values.id_aa_ets_attrRevocationRefs));
		}

		[Fact]
		public void TimeAtTheFirstInstantOf2050IsAGeneralizedTime()
		{
			java.util.GregorianCalendar start = new java.util.GregorianCalendar(new java.util.SimpleTimeZone(0, "UTC"));
			start.setTimeInMillis(2524608000000L);
			Asn.x509.Time time = Asn.util.UtilTime.calendarToTimeFor3280(start);
			Assert.Equal(2, time.getChoiceID());
			Assert.Equal(2524608000000L, Asn.util.UtilTime.timeToDate(time).getTime());
		}

		[Fact]
		public void UtcTimeOfTheLastCenturyKeepsItsYear()
		{
			Asn.x509.Time time = new Asn.x509.Time();
			time.set_utcTime(new Asn1UTCTime("980102030405Z"));
			Assert.Equal(1998, Asn.util.UtilTime.timeToCalendar(time).get(java.util.Calendar.YEAR));
		}

		[Fact]
		public void IndefiniteLengthServiceLocatorLeavesTheNextValueReadable()
		{
			Org.BouncyCastle.Asn1.Asn1Encodable issuer = new X509Name("CN=Test CA,C=TR");
			Org.BouncyCastle.Asn1.Asn1Encodable locator = new AuthorityInformationAccess(new AccessDescription(AccessDescription.IdADCAIssuers, new GeneralName(GeneralName.UniformResourceIdentifier, "http://ca.example/ca.crt")));
			byte[] ber = new Org.BouncyCastle.Asn1.BerSequence(issuer, locator).GetEncoded();
			byte[] der = new Org.BouncyCastle.Asn1.DerSequence(issuer, locator).GetEncoded();
			Assert.Equal(0x80, ber[1]);

			Asn1BerDecodeBuffer buffer = new Asn1BerDecodeBuffer(Org.BouncyCastle.Utilities.Arrays.Concatenate(ber, der));
			new Asn.ocsp.ServiceLocator().decode(buffer, true, 0);
			Asn.ocsp.ServiceLocator second = new Asn.ocsp.ServiceLocator();
			second.decode(buffer, true, 0);
			Assert.Equal(der, DerEncode(second));
		}

		[Fact]
		public void DecoderRejectsWrongTag()
		{
			// An OCTET STRING where the certificate's SEQUENCE belongs.
			byte[] octets = { 0x04, 0x02, 0x01, 0x02 };
			Assert.Throws<Asn1TagMatchFailedException>(() => DerDecode<Asn.x509.Certificate>(octets));
		}

		[Fact]
		public void DecoderRejectsTruncatedData()
		{
			byte[] der = CaCert.GetEncoded();
			byte[] truncated = new byte[der.Length - 10];
			Array.Copy(der, truncated, truncated.Length);
			Assert.Throws<Asn1EndOfBufferException>(() => DerDecode<Asn.x509.Certificate>(truncated));
		}

		[Fact]
		public void DecoderRejectsOverlongLengthField()
		{
			// Five length octets cannot fit an int.
			byte[] data = { 0x30, 0x85, 0x01, 0x00, 0x00, 0x00, 0x00 };
			Assert.Throws<Asn1InvalidLengthException>(() => DerDecode<Asn.x509.Certificate>(data));
		}

		[Fact]
		public void MissingRequiredElementIsReported()
		{
			// Validity with notBefore only.
			byte[] data = { 0x30, 0x0f, 0x17, 0x0d, (byte)'2', (byte)'4', (byte)'0', (byte)'1', (byte)'0', (byte)'1', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'Z' };
			Assert.Throws<Asn1MissingRequiredException>(() => DerDecode<Asn.x509.Validity>(data));
			Assert.Throws<Asn1MissingRequiredException>(() => DerEncode(new Asn.x509.Certificate()));
		}
	}
}

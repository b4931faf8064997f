using System;
using System.Collections.Generic;
using System.IO;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cmp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.crmf;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Certificates and CRLs made here with BouncyCastle, read through the api.asn wrappers
    /// (ECertificate, ECRL, ...) as the library and its callers read them.
    /// </summary>
    public class CertificateTests
    {
        private static readonly SecureRandom Random = new SecureRandom();
        private static readonly DateTime NotBefore = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        private static readonly DateTime NotAfter = new DateTime(2034, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        private const string HttpAia = "http://127.0.0.1:8080/ca/issuer.crt";
        private const string LdapAia = "ldap://127.0.0.1:389/cn=Test CA,o=Test?cACertificate";
        private const string OcspAia = "http://127.0.0.1:8080/ocsp";

        internal sealed class TestPki
        {
            public AsymmetricCipherKeyPair CaKeys;
            public X509Certificate CaCert;
            public AsymmetricCipherKeyPair UserKeys;
            public X509Certificate UserCert;
        }

        private static AsymmetricCipherKeyPair NewKeys()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(Random, 1024));
            return generator.GenerateKeyPair();
        }

        internal static TestPki MakePki()
        {
            TestPki pki = new TestPki();
            pki.CaKeys = NewKeys();
            X509Name caName = new X509Name("C=TR,O=Test,CN=Test CA");
            X509V3CertificateGenerator ca = new X509V3CertificateGenerator();
            ca.SetSerialNumber(BigInteger.ValueOf(1));
            ca.SetIssuerDN(caName);
            ca.SetSubjectDN(caName);
            ca.SetNotBefore(NotBefore);
            ca.SetNotAfter(NotAfter);
            ca.SetPublicKey(pki.CaKeys.Public);
            ca.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            ca.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
            pki.CaCert = ca.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random));

            pki.UserKeys = NewKeys();
            X509V3CertificateGenerator user = new X509V3CertificateGenerator();
            user.SetSerialNumber(new BigInteger("00C0FFEE1234567890", 16));
            user.SetIssuerDN(caName);
            user.SetSubjectDN(new X509Name("C=TR,SERIALNUMBER=12345678901,CN=Test User"));
            user.SetNotBefore(NotBefore);
            user.SetNotAfter(NotAfter);
            user.SetPublicKey(pki.UserKeys.Public);
            user.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            user.AddExtension(X509Extensions.AuthorityInfoAccess, false, new AuthorityInformationAccess(new AccessDescription[]
            {
                new AccessDescription(AccessDescription.IdADCAIssuers, new GeneralName(GeneralName.UniformResourceIdentifier, HttpAia)),
                new AccessDescription(AccessDescription.IdADCAIssuers, new GeneralName(GeneralName.UniformResourceIdentifier, LdapAia)),
                new AccessDescription(AccessDescription.IdADOcsp, new GeneralName(GeneralName.UniformResourceIdentifier, OcspAia)),
            }));
            pki.UserCert = user.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random));
            return pki;
        }

        private static long Millis(DateTime utc)
        {
            return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        private static List<string> Strings(java.util.List list)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < list.size(); i++)
            {
                result.Add((string)list.get(i));
            }
            return result;
        }

        [Fact]
        public void ReadsCertificateFieldsAndExtensionsFromBytes()
        {
            TestPki pki = MakePki();
            ECertificate certificate = new ECertificate(pki.UserCert.GetEncoded());

            Assert.Equal("Test User", certificate.getSubject().getCommonNameAttribute());
            Assert.Equal("12345678901", certificate.getSubject().getSerialNumberAttribute());
            Assert.Equal("Test CA", certificate.getIssuer().getCommonNameAttribute());
            Assert.Equal("CN=Test User,SERIALNUMBER=12345678901,C=TR", certificate.getSubject().stringValue());
            Assert.Equal(new BigInteger("C0FFEE1234567890", 16).ToString(), certificate.getSerialNumber().ToString());
            Assert.Equal("00C0FFEE1234567890", certificate.getSerialNumberHex());
            Assert.Equal(Millis(NotBefore), certificate.getNotBefore().getTimeInMillis());
            Assert.Equal(Millis(NotAfter), certificate.getNotAfter().getTimeInMillis());

            EExtensions extensions = certificate.getExtensions();
            Assert.Equal(2, extensions.getExtensionCount());
            EKeyUsage keyUsage = extensions.getKeyUsage();
            Assert.True(keyUsage.isDigitalSignature());
            Assert.True(keyUsage.isNonRepudiation());
            Assert.False(keyUsage.isKeyEncipherment());
            Assert.False(certificate.isCACertificate());

            EAuthorityInfoAccessSyntax aia = extensions.getAuthorityInfoAccessSyntax();
            Assert.Equal(new List<string> { HttpAia }, Strings(aia.getHttpAddresses()));
            Assert.Equal(new List<string> { LdapAia }, Strings(aia.getLdapAddresses()));

            Assert.Equal(pki.UserCert.GetEncoded(), certificate.getEncoded());
        }

        [Fact]
        public void SubjectInfoAccessBecomesItsOwnExtension()
        {
            tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName location = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
            location.set_uniformResourceIdentifier(new com.garlabex.asn1j.runtime.Asn1IA5String("http://127.0.0.1:8080/repository/"));
            ESubjectInfoAccessSyntax sia = new ESubjectInfoAccessSyntax(new tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectInfoAccessSyntax(
                new[] { new tr.gov.galrebex.renvevik.raldevia.asn.x509.AccessDescription(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 5 }, location) }));
            EExtension extension = sia.toExtension(false);
            Assert.Equal(new int[] { 1, 3, 6, 1, 5, 5, 7, 1, 11 }, extension.getIdentifier().value);
            Assert.Equal(sia.getEncoded(), extension.getValue());
        }

                [Fact]
        public void CaCertificateIsSelfIssuedCaWithoutAia()
        {
            TestPki pki = MakePki();
            ECertificate ca = new ECertificate(pki.CaCert.GetEncoded());
            Assert.True(ca.isCACertificate());
            Assert.True(ca.isSelfIssued());
            Assert.True(ca.getExtensions().getKeyUsage().isKeyCertSign());
            Assert.Null(ca.getExtensions().getAuthorityInfoAccessSyntax());
            Assert.True(ca.getSubject().equals(new ECertificate(pki.UserCert.GetEncoded()).getIssuer()));
        }

        [Fact]
        public void ReadsCertificateFromDerAndPemFiles()
        {
            TestPki pki = MakePki();
            string der = Path.GetTempFileName();
            string pem = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(der, pki.UserCert.GetEncoded());
                File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(pki.UserCert.GetEncoded(), Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
                Assert.Equal("Test User", new ECertificate(new java.io.File(der)).getSubject().getCommonNameAttribute());
                Assert.Equal(pki.UserCert.GetEncoded(), new ECertificate(new java.io.File(pem)).getEncoded());
            }
            finally
            {
                File.Delete(der);
                File.Delete(pem);
            }
        }

        [Fact]
        public void ConvertsToX509Certificate2AndJavaCertificate()
        {
            TestPki pki = MakePki();
            System.Security.Cryptography.X509Certificates.X509Certificate2 net = new ECertificate(pki.UserCert.GetEncoded()).asX509Certificate2();
            Assert.Equal("00C0FFEE1234567890", net.SerialNumber);
            Assert.Equal(pki.UserCert.GetEncoded(), net.RawData);

            ECertificate certificate = new ECertificate(pki.UserCert.GetEncoded());
            java.security.cert.X509Certificate java = certificate.asX509Certificate();
            Assert.Equal(pki.UserCert.GetEncoded(), java.getEncoded());
            Assert.Equal(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pki.UserKeys.Public).GetDerEncoded(), certificate.getPublicKey().getEncoded());
        }

        [Fact]
        public void RejectsBytesThatAreNotACertificate()
        {
            Assert.Throws<RALDEVIAException>(() => new ECertificate(new byte[] { 1, 2, 3, 4 }));
            Assert.Throws<RALDEVIAException>(() => new ECertificate(new byte[0]));
        }

        internal static X509Crl MakeCrl(TestPki pki, BigInteger serial1, BigInteger serial2, DateTime revoked)
        {
            X509V2CrlGenerator generator = new X509V2CrlGenerator();
            generator.SetIssuerDN(new X509Name("C=TR,O=Test,CN=Test CA"));
            generator.SetThisUpdate(new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc));
            generator.SetNextUpdate(new DateTime(2025, 1, 8, 0, 0, 0, DateTimeKind.Utc));
            generator.AddCrlEntry(serial1, revoked, CrlReason.KeyCompromise);
            generator.AddCrlEntry(serial2, revoked.AddHours(1), CrlReason.CertificateHold);
            generator.AddExtension(X509Extensions.CrlNumber, false, new CrlNumber(BigInteger.ValueOf(42)));
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random));
        }

        [Fact]
        public void ReadsCrlRevokedSerialsDatesAndReasons()
        {
            TestPki pki = MakePki();
            DateTime revoked = new DateTime(2024, 6, 1, 12, 0, 0, DateTimeKind.Utc);
            X509Crl bcCrl = MakeCrl(pki, pki.UserCert.SerialNumber, BigInteger.ValueOf(77), revoked);

            ECRL crl = new ECRL(bcCrl.GetEncoded());
            Assert.Equal("Test CA", crl.getIssuer().getCommonNameAttribute());
            Assert.Equal(Millis(new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc)), crl.getThisUpdate().getTimeInMillis());
            Assert.Equal(Millis(new DateTime(2025, 1, 8, 0, 0, 0, DateTimeKind.Utc)), crl.getNextUpdate().getTimeInMillis());
            Assert.Equal("42", crl.getCRLNumber().ToString());
            Assert.False(crl.isIndirectCRL());
            Assert.Equal(2, crl.getSize());

            ERevokedCertificateElement first = crl.getRevokedCerticateElement(0);
            Assert.Equal(pki.UserCert.SerialNumber.ToString(), first.getUserCertificate().ToString());
            Assert.Equal(Millis(revoked), first.getRevocationDate().getTimeInMillis());
            Assert.Equal(1, first.getCRLReason());
            ERevokedCertificateElement second = crl.getRevokedCerticateElement(1);
            Assert.Equal("77", second.getUserCertificate().ToString());
            Assert.Equal(6, second.getCRLReason());

            Assert.True(crl.getIssuer().equals(new ECertificate(pki.CaCert.GetEncoded()).getSubject()));
        }

        private static ECertificate CertificateWithDistributionPoints(TestPki pki, params DistributionPoint[] points)
        {
            X509V3CertificateGenerator user = new X509V3CertificateGenerator();
            user.SetSerialNumber(BigInteger.ValueOf(9));
            user.SetIssuerDN(pki.CaCert.SubjectDN);
            user.SetSubjectDN(new X509Name("C=TR,CN=Test User"));
            user.SetNotBefore(NotBefore);
            user.SetNotAfter(NotAfter);
            user.SetPublicKey(pki.UserKeys.Public);
            user.AddExtension(X509Extensions.CrlDistributionPoints, false, new CrlDistPoint(points));
            return new ECertificate(user.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random)).GetEncoded());
        }

        private static ECRL CrlWithDistributionPoint(TestPki pki, DistributionPointName name)
        {
            X509V2CrlGenerator generator = new X509V2CrlGenerator();
            generator.SetIssuerDN(pki.CaCert.SubjectDN);
            generator.SetThisUpdate(new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc));
            generator.SetNextUpdate(new DateTime(2025, 1, 8, 0, 0, 0, DateTimeKind.Utc));
            generator.AddExtension(X509Extensions.IssuingDistributionPoint, true, new IssuingDistributionPoint(name, false, false, null, false, false));
            return new ECRL(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random)).GetEncoded());
        }

        [Fact]
        public void CrlDistributionPointMatcherSkipsAPointWithOnlyACrlIssuer()
        {
            TestPki pki = MakePki();
            DistributionPoint named = new DistributionPoint(new DistributionPointName(new GeneralNames(new GeneralName(GeneralName.UniformResourceIdentifier, "http://127.0.0.1/a.crl"))), null, null);
            DistributionPoint issuerOnly = new DistributionPoint(null, null, new GeneralNames(new GeneralName(new X509Name("C=TR,O=Test,CN=Other CA"))));
            ECertificate certificate = CertificateWithDistributionPoints(pki, named, issuerOnly);
            ECRL crl = CrlWithDistributionPoint(pki, new DistributionPointName(new GeneralNames(new GeneralName(GeneralName.UniformResourceIdentifier, "http://127.0.0.1/b.crl"))));

            Assert.False(new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl.CRLDistributionPointMatcher().matchCRL(certificate, crl));
        }

        [Fact]
        public void ReadsOcspResponseStatusesAndRevocation()
        {
            TestPki pki = MakePki();
            DateTime produced = new DateTime(2025, 2, 3, 4, 5, 6, DateTimeKind.Utc);
            DateTime revokedAt = new DateTime(2024, 12, 1, 0, 0, 0, DateTimeKind.Utc);
            Org.BouncyCastle.Ocsp.BasicOcspRespGenerator generator = new Org.BouncyCastle.Ocsp.BasicOcspRespGenerator(pki.CaKeys.Public);
            generator.AddResponse(new Org.BouncyCastle.Ocsp.CertificateID(Org.BouncyCastle.Ocsp.CertificateID.HashSha1, pki.CaCert, pki.UserCert.SerialNumber),
                new Org.BouncyCastle.Ocsp.RevokedStatus(revokedAt, CrlReason.KeyCompromise));
            generator.AddResponse(new Org.BouncyCastle.Ocsp.CertificateID(Org.BouncyCastle.Ocsp.CertificateID.HashSha1, pki.CaCert, BigInteger.ValueOf(5)),
                Org.BouncyCastle.Ocsp.CertificateStatus.Good);
            Org.BouncyCastle.Ocsp.BasicOcspResp basic = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random), new X509Certificate[] { pki.CaCert }, produced);
            byte[] encoded = new Org.BouncyCastle.Ocsp.OCSPRespGenerator().Generate(Org.BouncyCastle.Ocsp.OCSPRespGenerator.Successful, basic).GetEncoded();

            EOCSPResponse response = new EOCSPResponse(encoded);
            Assert.Equal(0, response.getResponseStatus());
            EBasicOCSPResponse eBasic = response.getBasicOCSPResponse();
            Assert.Equal(Millis(produced), eBasic.getProducedAt().getTimeInMillis());
            Assert.Equal(2, eBasic.getSingleResponseCount());
            Assert.Equal(1, eBasic.getCertificateCount());
            Assert.Equal("Test CA", eBasic.getCertificate(0).getSubject().getCommonNameAttribute());

            ESingleResponse revoked = response.getSingleResponse();
            Assert.Equal(2, revoked.getCertificateStatus());
            Assert.Equal(Millis(revokedAt), revoked.getRevocationTime().getTimeInMillis());
            Assert.Equal(1, revoked.getRevokationReason());
            Assert.Equal(pki.UserCert.SerialNumber.ToString(), revoked.getCertID().getSerialNumber().ToString());
            Assert.Equal(1, eBasic.getSingleResponse(1).getCertificateStatus());
        }

        [Fact]
        public void UnsuccessfulOcspResponseHasNoBasicResponse()
        {
            byte[] encoded = new Org.BouncyCastle.Ocsp.OCSPRespGenerator().Generate(Org.BouncyCastle.Ocsp.OCSPRespGenerator.TryLater, null).GetEncoded();
            EOCSPResponse response = new EOCSPResponse(encoded);
            Assert.Equal(3, response.getResponseStatus());
            Assert.Null(response.getBasicOCSPResponse());
        }

        [Fact]
        public void ReadsTimestampTokenTime()
        {
            TestPki pki = MakePki();
            X509V3CertificateGenerator tsaGen = new X509V3CertificateGenerator();
            AsymmetricCipherKeyPair tsaKeys = NewKeys();
            tsaGen.SetSerialNumber(BigInteger.ValueOf(9));
            tsaGen.SetIssuerDN(new X509Name("C=TR,O=Test,CN=Test CA"));
            tsaGen.SetSubjectDN(new X509Name("C=TR,O=Test,CN=Test TSA"));
            tsaGen.SetNotBefore(NotBefore);
            tsaGen.SetNotAfter(NotAfter);
            tsaGen.SetPublicKey(tsaKeys.Public);
            tsaGen.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.id_kp_timeStamping));
            X509Certificate tsaCert = tsaGen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pki.CaKeys.Private, Random));

            byte[] digest = DigestUtilities.CalculateDigest("SHA-256", new byte[] { 1, 2, 3 });
            Org.BouncyCastle.Tsp.TimeStampRequestGenerator reqGen = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
            reqGen.SetCertReq(true);
            Org.BouncyCastle.Tsp.TimeStampRequest request = reqGen.Generate(Org.BouncyCastle.Tsp.TspAlgorithms.Sha256, digest, BigInteger.ValueOf(1234));
            Org.BouncyCastle.Tsp.TimeStampTokenGenerator tokenGen = new Org.BouncyCastle.Tsp.TimeStampTokenGenerator(tsaKeys.Private, tsaCert, Org.BouncyCastle.Tsp.TspAlgorithms.Sha256, "1.2.3.4");
            tokenGen.SetCertificates(Org.BouncyCastle.Utilities.Collections.CollectionUtilities.CreateStore(new X509Certificate[] { tsaCert }));
            DateTime genTime = new DateTime(2025, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            Org.BouncyCastle.Tsp.TimeStampResponse bcResponse = new Org.BouncyCastle.Tsp.TimeStampResponseGenerator(tokenGen, Org.BouncyCastle.Tsp.TspAlgorithms.Allowed)
                .Generate(request, BigInteger.ValueOf(77), genTime);

            ETimeStampResponse response = new ETimeStampResponse(bcResponse.GetEncoded());
            Assert.Equal(0, response.getStatus());
            ESignedData signedData = new ESignedData(response.getContentInfo().getContent());
            ETSTInfo info = new ETSTInfo(signedData.getEncapsulatedContentInfo().getContent());
            Assert.Equal(Millis(genTime), info.getTime().getTimeInMillis());
            Assert.Equal(digest, info.getHashedMessage());
            Assert.Equal("1234", info.getNonce().ToString());
            Assert.Equal("Test TSA", ((ECertificate)signedData.getCertificates().get(0)).getSubject().getCommonNameAttribute());
            Assert.Equal(1, signedData.getSignerInfoCount());
            Assert.NotNull(signedData.getSignerInfo(0).getSignature());
        }

        private static Org.BouncyCastle.Asn1.Crmf.CertReqMsg MakeCertReqMsg(TestPki pki, int id)
        {
            Org.BouncyCastle.Asn1.Crmf.CertTemplate template = new Org.BouncyCastle.Asn1.Crmf.CertTemplateBuilder()
                .SetSubject(new X509Name("C=TR,CN=Requester"))
                .SetPublicKey(SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pki.UserKeys.Public))
                .Build();
            Org.BouncyCastle.Asn1.Crmf.CertRequest request = new Org.BouncyCastle.Asn1.Crmf.CertRequest(id, template, null);
            return new Org.BouncyCastle.Asn1.Crmf.CertReqMsg(request, null, null);
        }

        [Fact]
        public void ParsesCmpInitializationRequestAndCrmfRequest()
        {
            TestPki pki = MakePki();
            Org.BouncyCastle.Asn1.Crmf.CertReqMsg bcRequest = MakeCertReqMsg(pki, 7);
            Org.BouncyCastle.Asn1.Cmp.PkiHeader header = new Org.BouncyCastle.Asn1.Cmp.PkiHeader(2,
                new GeneralName(new X509Name("C=TR,CN=Client")), new GeneralName(new X509Name("C=TR,CN=Test CA")));
            Org.BouncyCastle.Asn1.Cmp.PkiBody body = new Org.BouncyCastle.Asn1.Cmp.PkiBody(Org.BouncyCastle.Asn1.Cmp.PkiBody.TYPE_INIT_REQ,
                new Org.BouncyCastle.Asn1.Crmf.CertReqMessages(bcRequest));
            byte[] encoded = new Org.BouncyCastle.Asn1.Cmp.PkiMessage(header, body).GetEncoded();

            EPKIMessage message = new EPKIMessage(encoded);
            Assert.Equal(EPKIBody.IR, message.getChoiceID());
            Assert.Equal(2, message.getHeader().getHeaderPVNo());
            Assert.Equal("Client", message.getHeader().getSender().getDirectoryName().getCommonNameAttribute());
            ECertReqMsg[] requests = message.getBody().getCertReqMsgs();
            Assert.Single(requests);
            Assert.Equal(7, requests[0].getCertRequest().getCertReqId());
            Assert.Equal("Requester", requests[0].getCertRequest().getCertTemplate().getSubject().getCommonNameAttribute());

            ECertReqMsg crmf = new ECertReqMsg(bcRequest.GetEncoded());
            Assert.Equal(7, crmf.getCertRequest().getCertReqId());
        }

        [Fact]
        public void BuildsCmpCertificationRequestThatBouncyCastleReads()
        {
            TestPki pki = MakePki();
            Org.BouncyCastle.Asn1.Cmp.PkiHeader bcHeader = new Org.BouncyCastle.Asn1.Cmp.PkiHeader(2,
                new GeneralName(new X509Name("C=TR,CN=Client")), new GeneralName(new X509Name("C=TR,CN=Test CA")));
            EPKIHeader header = new EPKIHeader(bcHeader.GetEncoded());
            EPKIBody body = new EPKIBody();
            body.setCertReqMessages(EPKIBody.CR, new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg[]
            {
                (tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg)new ECertReqMsg(MakeCertReqMsg(pki, 3).GetEncoded()).getObject()
            });
            byte[] encoded = new EPKIMessage(header, body).getEncoded();

            Org.BouncyCastle.Asn1.Cmp.PkiMessage parsed = Org.BouncyCastle.Asn1.Cmp.PkiMessage.GetInstance(encoded);
            Assert.Equal(Org.BouncyCastle.Asn1.Cmp.PkiBody.TYPE_CERT_REQ, parsed.Body.Type);
            Org.BouncyCastle.Asn1.Crmf.CertReqMessages messages = Org.BouncyCastle.Asn1.Crmf.CertReqMessages.GetInstance(parsed.Body.Content);
            Assert.Equal(3, messages.ToCertReqMsgArray()[0].CertReq.CertReqID.IntValueExact);
        }

        private sealed class RsaDigestInfoSigner : tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner
        {
            private readonly AsymmetricKeyParameter mKey;

            public RsaDigestInfoSigner(AsymmetricKeyParameter aKey)
            {
                mKey = aKey;
            }

            public byte[] sign(byte[] data)
            {
                Org.BouncyCastle.Crypto.Encodings.Pkcs1Encoding rsa = new Org.BouncyCastle.Crypto.Encodings.Pkcs1Encoding(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine());
                rsa.Init(true, mKey);
                return rsa.ProcessBlock(data, 0, data.Length);
            }

            public string getSignatureAlgorithmStr()
            {
                return "RSA-with-SHA256";
            }

            public java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
            {
                return null;
            }
        }

        private sealed class SerialRangeFetcher : EStreamedCRL.RevokedListFetcher
        {
            private readonly int mCount;
            private readonly java.util.Calendar mDate;
            private int mNext;

            public SerialRangeFetcher(int aCount, java.util.Calendar aDate)
            {
                mCount = aCount;
                mDate = aDate;
            }

            public void reset()
            {
                mNext = 0;
            }

            public ERevokedCertificateElement getNext()
            {
                if (mNext >= mCount)
                {
                    return null;
                }
                mNext++;
                return new ERevokedCertificateElement(java.math.BigInteger.valueOf(100000 + mNext), mDate, null);
            }
        }

        private static java.util.Calendar Calendar(DateTime utc)
        {
            java.util.Calendar calendar = java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone("UTC"));
            calendar.setTimeInMillis(Millis(utc));
            return calendar;
        }

        [Fact]
        public void StreamedLargeCrlIsSignedAndReadBack()
        {
            TestPki pki = MakePki();
            ECertificate ca = new ECertificate(pki.CaCert.GetEncoded());
            DateTime revoked = new DateTime(2024, 7, 1, 8, 0, 0, DateTimeKind.Utc);
            EAlgorithmIdentifier sha256 = new EAlgorithmIdentifier(new int[] { 2, 16, 840, 1, 101, 3, 4, 2, 1 }, new byte[] { 5, 0 });
            EAlgorithmIdentifier sha256WithRsa = new EAlgorithmIdentifier(new int[] { 1, 2, 840, 113549, 1, 1, 11 }, new byte[] { 5, 0 });
            X509ExtensionsGenerator crlNumber = new X509ExtensionsGenerator();
            crlNumber.AddExtension(X509Extensions.CrlNumber, false, new CrlNumber(BigInteger.ValueOf(5)));
            EStreamedCRL streamed = new EStreamedCRL(new EVersion(1), ca.getSubject(),
                Calendar(new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc)), Calendar(new DateTime(2025, 1, 2, 0, 0, 0, DateTimeKind.Utc)),
                new EExtensions(crlNumber.Generate().GetEncoded()),
                new SerialRangeFetcher(3000, Calendar(revoked)), new RsaDigestInfoSigner(pki.CaKeys.Private), "SHA-256", sha256, sha256WithRsa);
            java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
            streamed.streameYaz(output);
            byte[] encoded = output.toByteArray();

            X509Crl bcCrl = new X509CrlParser().ReadCrl(encoded);
            bcCrl.Verify(pki.CaKeys.Public);

            ECRL crl = new ECRL(encoded);
            Assert.Equal(3000, crl.getSize());
            Assert.Equal("100001", crl.getRevokedCerticateElement(0).getUserCertificate().ToString());
            Assert.Equal("103000", crl.getRevokedCerticateElement(2999).getUserCertificate().ToString());
            Assert.Equal(Millis(revoked), crl.getRevokedCerticateElement(1500).getRevocationDate().getTimeInMillis());
            Assert.True(crl.getIssuer().equals(ca.getSubject()));
            Assert.Equal("5", crl.getCRLNumber().ToString());

            // With nothing revoked the list's body is under 128 bytes and takes the short length form.
            EStreamedCRL empty = new EStreamedCRL(new EVersion(1), ca.getSubject(),
                Calendar(new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc)), Calendar(new DateTime(2025, 1, 2, 0, 0, 0, DateTimeKind.Utc)),
                new EExtensions(crlNumber.Generate().GetEncoded()),
                new SerialRangeFetcher(0, Calendar(revoked)), new RsaDigestInfoSigner(pki.CaKeys.Private), "SHA-256", sha256, sha256WithRsa);
            output = new java.io.ByteArrayOutputStream();
            empty.streameYaz(output);
            new X509CrlParser().ReadCrl(output.toByteArray()).Verify(pki.CaKeys.Public);
        }
    }
}

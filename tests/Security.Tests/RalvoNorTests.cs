using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using hm.common;
using hm.common.Enums;
using ralvoNor;
using ralvoNor.utils;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// 003's certificate presenter over the managers' common base: the presenter's bookkeeping
    /// (hash key to manager), the certificate capsule list built from CertificateSource, PIN info,
    /// and the base's certificate check. The manager here holds certificates made with
    /// BouncyCastle the way the PFX manager registers them (one CertificateSource per certificate,
    /// keyed by its Id).
    /// </summary>
    public class RalvoNorTests
    {
        private static readonly SecureRandom random = new SecureRandom();

        private class CertificateListManager : HMECertificateResourceManager
        {
            private readonly List<X509Certificate> certs;
            public CertificateListManager(ESignResourceType type, params X509Certificate[] certs)
            {
                ResourceType = type;
                this.certs = new List<X509Certificate>(certs);
            }
            public override result refreshSignCertificates()
            {
                signCertificateHash.Clear();
                foreach (X509Certificate c in certs)
                {
                    var src = new CertificateSource { eSignResourceType = ResourceType, certificate = new ECertificate(c.GetEncoded()), pin = "123456" };
                    signCertificateHash.Add(src.Id, src);
                }
                return new result();
            }
            public override result signXML(byte[] x, string h, string p) { throw new NotSupportedException(); }
            public override result signXmlWithTimestamp(byte[] x, string h, string p, out DateTime? t) { throw new NotSupportedException(); }
            public override result speedysignXML(byte[] x, string h, string p) { throw new NotSupportedException(); }
            public override result signSerialXML(byte[] x, string h) { throw new NotSupportedException(); }
        }

        internal static HMECertificatePresenter Presenter(string dir)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "app.config");
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"ContextPath\" value=\"" + dir + "\"/>" +
                "<add key=\"XmlSignConfFilePath\" value=\"" + Path.Combine(dir, "xmlsignature-config.xml") + "\"/>" +
                "<add key=\"SignPfxFilesDir\" value=\"" + Path.Combine(dir, "pfx") + "\"/>" +
                "</appSettings></configuration>");
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
            return new HMECertificatePresenter(config);
        }

        internal static X509Certificate Certificate(string cn, string ownerId, long serial, DateTime notBefore, DateTime notAfter, int keyUsage)
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, 1024));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            var certGen = new X509V3CertificateGenerator();
            var name = new X509Name("CN=" + cn + ",SERIALNUMBER=" + ownerId + ",O=Test,C=TR");
            certGen.SetSerialNumber(BigInteger.ValueOf(serial));
            certGen.SetIssuerDN(name);
            certGen.SetSubjectDN(name);
            certGen.SetNotBefore(notBefore);
            certGen.SetNotAfter(notAfter);
            certGen.SetPublicKey(keys.Public);
            certGen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(keyUsage));
            return certGen.Generate(new Asn1SignatureFactory("SHA256WithRSA", keys.Private));
        }

        private static X509Certificate Signer(string cn, string ownerId, long serial)
        {
            return Certificate(cn, ownerId, serial, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), KeyUsage.DigitalSignature | KeyUsage.NonRepudiation);
        }

        private static string TempDir()
        {
            return Path.Combine(Path.GetTempPath(), "ralvonor-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void CertificatesArePresentedWithHashKeyOwnerSerialAndValidity()
        {
            X509Certificate a = Signer("Birinci Firma", "1234567890", 1001);
            HMECertificatePresenter presenter = Presenter(TempDir());

            result rt = presenter.addNewCertificateResourceManager(new CertificateListManager(ESignResourceType.ESIGN_TYPE_PFX, a, Signer("Ikinci Firma", "9876543210", 1002)));

            Assert.True(rt.success, string.Join("; ", rt.errors));
            Assert.Equal(2, presenter.CertiticateInfos.Count);
            HMECertificateInfo first = presenter.CertiticateInfos.Find(i => i.OwnerName == "Birinci Firma");
            // CertificateSource.Id: "{type}#{token serial}${owner id} - {owner} ({certificate no})", hashed
            Assert.Equal(hm.common.Security.sha256("ESIGN_TYPE_PFX#$1234567890 - Birinci Firma (1001)"), first.HashStructreKeyValue);
            Assert.Equal("1234567890", first.VknTckn);
            Assert.Equal("1001", first.SerialNo);
            Assert.Equal(ESignResourceType.ESIGN_TYPE_PFX, first.ResourceType);
            Assert.Equal(a.NotBefore.ToUniversalTime(), first.validFrom.ToUniversalTime());
            Assert.Equal(a.NotAfter.ToUniversalTime(), first.validTo.ToUniversalTime());
            Assert.Equal("1001", presenter.getSignCertSerial(first.HashStructreKeyValue));
            Assert.Equal("1234567890", presenter.getCertOwnerVknTcknInfo(first.HashStructreKeyValue));
        }

        [Fact]
        public void SecondManagerOfTheSameResourceTypeIsNotAdded()
        {
            HMECertificatePresenter presenter = Presenter(TempDir());
            presenter.addNewCertificateResourceManager(new CertificateListManager(ESignResourceType.ESIGN_TYPE_PFX, Signer("Birinci Firma", "1234567890", 1001)));
            presenter.addNewCertificateResourceManager(new CertificateListManager(ESignResourceType.ESIGN_TYPE_PFX, Signer("Ikinci Firma", "9876543210", 1002)));

            Assert.Single(presenter.CertiticateInfos);
            presenter.cleanupCertificateResourceManager();
            Assert.Empty(presenter.presentCertificates());
        }

        [Fact]
        public void UnknownHashKeyIsReportedByIsCertificateExistAndThrowsOnUse()
        {
            HMECertificatePresenter presenter = Presenter(TempDir());
            presenter.addNewCertificateResourceManager(new CertificateListManager(ESignResourceType.ESIGN_TYPE_PFX, Signer("Birinci Firma", "1234567890", 1001)));

            Assert.True(presenter.IsCertificateExist(presenter.CertiticateInfos[0].HashStructreKeyValue));
            Assert.False(presenter.IsCertificateExist("unknown"));
            Assert.Throws<KeyNotFoundException>(() => presenter.havePinInfo("unknown"));
        }

        [Fact]
        public void PinInfoIsSetCheckedAndCleared()
        {
            HMECertificatePresenter presenter = Presenter(TempDir());
            presenter.addNewCertificateResourceManager(new CertificateListManager(ESignResourceType.SmartCard, Signer("Birinci Firma", "1234567890", 1001)));
            string key = presenter.CertiticateInfos[0].HashStructreKeyValue;

            Assert.True(presenter.havePinInfo(key));
            presenter.clearPinInfo(key);
            Assert.False(presenter.havePinInfo(key));
            presenter.setPinInfo(key, "654321");
            Assert.True(presenter.havePinInfo(key));
        }

        [Fact]
        public void CertificateOutsideItsValidityOrWithoutDigitalSignatureFailsValidation()
        {
            var manager = new CertificateListManager(ESignResourceType.ESIGN_TYPE_PFX);
            Assert.True(manager.validateCertificate(new ECertificate(Signer("Gecerli", "1", 1).GetEncoded())));
            Assert.False(manager.validateCertificate(new ECertificate(Certificate("Suresi Dolmus", "1", 2,
                DateTime.UtcNow.AddDays(-30), DateTime.UtcNow.AddDays(-1), KeyUsage.DigitalSignature).GetEncoded())));
            Assert.False(manager.validateCertificate(new ECertificate(Certificate("Sifreleme", "1", 3,
                DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), KeyUsage.KeyEncipherment).GetEncoded())));
        }

        [Fact]
        public void MissingContextSettingIsRejectedByThePresenter()
        {
            string dir = TempDir();
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "app.config");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"XmlSignConfFilePath\" value=\"x.xml\"/></appSettings></configuration>");
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);

            Assert.Throws<ConfigurationErrorsException>(() => new HMECertificatePresenter(config));
        }
    }
}

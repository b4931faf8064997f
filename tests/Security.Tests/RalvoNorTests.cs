using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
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
using ralvoNor.transactions;
using ralvoNor.utils;
using Org.BouncyCastle.Pkcs;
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
    [Collection("ralvoNor configuration")] // ConfigrationManagerBridge's settings are static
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
            return Certificate(cn, ownerId, serial, notBefore, notAfter, keyUsage, out _);
        }

        internal static X509Certificate Certificate(string cn, string ownerId, long serial, DateTime notBefore, DateTime notAfter, int keyUsage, out AsymmetricKeyParameter privateKey)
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
            privateKey = keys.Private;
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

    /// <summary>
    /// The PFX manager as the application joins it: the presenter loads the *.pfx files of the
    /// configured folder (password = first six characters of the file name) and signs a UBL
    /// invoice with an enveloped signature under ext:ExtensionContent, then verifies it.
    /// </summary>
    [Collection("ralvoNor configuration")]
    public class RalvoNorPfxTests : IDisposable
    {
        internal const string Path_ = "ext:UBLExtensions/ext:UBLExtension/ext:ExtensionContent";
        private static readonly SecureRandom random = new SecureRandom();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ralvonor-pfx-" + Guid.NewGuid().ToString("N"));

        internal static readonly byte[] Invoice = System.Text.Encoding.UTF8.GetBytes(
            "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\"" +
            " xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\"" +
            " xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\">" +
            "<ext:UBLExtensions><ext:UBLExtension><ext:ExtensionContent/></ext:UBLExtension></ext:UBLExtensions>" +
            "<cbc:ID>ABC2026000000001</cbc:ID><cbc:IssueDate>2026-12-13</cbc:IssueDate></Invoice>");

        public RalvoNorPfxTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "pfx"));
            File.WriteAllText(Path.Combine(dir, "xmlsignature-config.xml"), "<config/>");
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private X509Certificate Pfx(string fileName, string password, string cn, long serial, DateTime notAfter)
        {
            X509Certificate cert = RalvoNorTests.Certificate(cn, "1234567890", serial, DateTime.UtcNow.AddDays(-2), notAfter,
                KeyUsage.DigitalSignature | KeyUsage.NonRepudiation, out AsymmetricKeyParameter key);
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("signer", new AsymmetricKeyEntry(key), new[] { new X509CertificateEntry(cert) });
            using (FileStream fs = File.Create(Path.Combine(dir, "pfx", fileName)))
                store.Save(fs, password.ToCharArray(), random);
            return cert;
        }

        private HMECertificatePresenter Loaded(out string hashKey)
        {
            HMECertificatePresenter presenter = RalvoNorTests.Presenter(dir);
            result rt = presenter.addNewCertificateResourceManager(new HMPfxManager());
            Assert.True(rt.success, string.Join("; ", rt.errors));
            hashKey = presenter.CertiticateInfos.Count == 1 ? presenter.CertiticateInfos[0].HashStructreKeyValue : null;
            return presenter;
        }

        /// <summary>The invoice signed (enveloped XML-DSig, certificate in KeyInfo) by the manager as the library's BaseSigner.</summary>
        private static byte[] SignedByManager(HMPfxManager manager, string contextPath)
        {
            var doc = new org.w3c.dom.DomDocument();
            doc.LoadBytearray(Invoice);
            var ctx = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context(contextPath);
            ctx.setDocument(doc);
            var signature = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature(ctx, false);
            signature.setId("Signature_ABC2026000000001");
            doc.GetElementsByTagName("ext:ExtensionContent")[0].AppendChild((System.Xml.XmlNode)signature.getElement());
            var transforms = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.Transforms(ctx);
            transforms.addTransform(new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.Transform(ctx,
                tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.TransformType.ENVELOPED.getUrl()));
            signature.addDocument("", "text/xml", transforms, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DigestMethod.SHA_256, false);
            signature.addKeyInfo(manager.getSigningCertificate());
            signature.sign(manager);
            return System.Text.Encoding.UTF8.GetBytes(doc.OuterXml);
        }

        [Fact]
        public void PfxFolderCertificateIsPresentedWithItsFilePassword()
        {
            X509Certificate cert = Pfx("123456-firma.pfx", "123456", "Pfx Firma", 2001, DateTime.UtcNow.AddDays(30));
            // Id = sha256("{type}#{token serial}${owner id} - {owner} ({certificate no})"); the
            // file name's first six characters are the password.
            // ".PFX" is not matched (case-sensitive), so this unreadable file is never opened.
            File.WriteAllText(Path.Combine(dir, "pfx", "999999-other.PFX"), "not a pfx");

            HMECertificatePresenter presenter = Loaded(out string key);

            HMECertificateInfo info = presenter.CertiticateInfos[0];
            Assert.Equal(hm.common.Security.sha256("ESIGN_TYPE_PFX#$1234567890 - Pfx Firma (2001)"), key);
            Assert.Equal(new[] { "Pfx Firma", "2001", "1234567890" }, new[] { info.OwnerName, info.SerialNo, info.VknTckn });
            Assert.Equal(ESignResourceType.ESIGN_TYPE_PFX, info.ResourceType);
            Assert.Equal(cert.NotBefore.ToUniversalTime(), info.validFrom.ToUniversalTime());
            Assert.Equal(cert.NotAfter.ToUniversalTime(), info.validTo.ToUniversalTime());
            Assert.Equal(new[] { "2001", "1234567890" }, new[] { presenter.getSignCertSerial(key), presenter.getCertOwnerVknTcknInfo(key) });
            Assert.True(presenter.havePinInfo(key));
        }

        [Fact]
        public void PfxKeySignsAsTheLibrarysSignerAndThePresenterVerifies()
        {
            Pfx("123456-firma.pfx", "123456", "Pfx Firma", 2001, DateTime.UtcNow.AddDays(30));
            var manager = new HMPfxManager();
            HMECertificatePresenter presenter = RalvoNorTests.Presenter(dir);
            presenter.addNewCertificateResourceManager(manager);

            byte[] signed = SignedByManager(manager, dir);

            result verified = presenter.verifySignedXML(signed);
            Assert.True(verified.success, string.Join("; ", verified.errors));
            Assert.False(presenter.verifySignedXML(System.Text.Encoding.UTF8.GetBytes(
                System.Text.Encoding.UTF8.GetString(signed).Replace("2026-12-13", "2026-12-14"))).success);
        }

        /// <summary>
        /// signXML and signXmlWithTimestamp pass the reference, validation and PIN checks and stop
        /// in the library at the XAdES QualifyingProperties element, whose hidden element name is
        /// encoded empty (lost). So no XAdES signature can be made to counter-sign: signXmlSerial on
        /// an XML-DSig signature stops at the format's refusal, and its temporary file stays.
        /// </summary>
        [Fact]
        public void InvoiceSigningStopsAtTheLostQualifyingPropertiesName()
        {
            Pfx("123456-firma.pfx", "123456", "Pfx Firma", 2001, DateTime.UtcNow.AddDays(30));
            var manager = new HMPfxManager();
            HMECertificatePresenter presenter = RalvoNorTests.Presenter(dir);
            presenter.addNewCertificateResourceManager(manager);
            string key = presenter.CertiticateInfos[0].HashStructreKeyValue;

            result rt = presenter.signXML(Invoice, key, Path_);
            result withTimestamp = presenter.signXmlWithTimestamp(Invoice, key, Path_, out DateTime? timestamp);
            string[] before = Directory.GetFiles(Directory.GetCurrentDirectory(), "*-*-*-*-*.xml");
            result serial = presenter.signXmlSerial(SignedByManager(manager, dir), key);
            string left = Assert.Single(Directory.GetFiles(Directory.GetCurrentDirectory(), "*-*-*-*-*.xml").Except(before));
            File.Delete(left);

            // The element is made as "<prefix>:" + the empty name, which the DOM refuses.
            string emptyName = Assert.Throws<System.Xml.XmlException>(() => new System.Xml.XmlDocument().CreateElement("xades:", "urn:x")).Message;
            Assert.Equal("Fatura imzalama sırasında bir hata oluştu: " + emptyName, Assert.Single(rt.errors));
            Assert.Equal("Fatura imzalama sırasında bir hata oluştu: " + emptyName, Assert.Single(withTimestamp.errors));
            Assert.Null(timestamp);
            Assert.StartsWith("Seri imzalama sırasında bir hata oluştu: ", Assert.Single(serial.errors));
        }

        [Fact]
        public void EmptyFolderGivesNoCertificates()
        {
            HMECertificatePresenter presenter = Loaded(out string key);

            Assert.Empty(presenter.CertiticateInfos);
            Assert.False(presenter.IsCertificateExist(hm.common.Security.sha256("ESIGN_TYPE_PFX#$1234567890 - Pfx Firma (2001)")));
        }

        [Fact]
        public void PfxWhosePasswordIsNotItsNamePrefixFailsTheRefresh()
        {
            Pfx("123456-firma.pfx", "654321", "Pfx Firma", 2001, DateTime.UtcNow.AddDays(30));

            result rt = RalvoNorTests.Presenter(dir).addNewCertificateResourceManager(new HMPfxManager());

            Assert.False(rt.success);
            Assert.Contains(AppStrings.ErrorStrings.RefreshCertificateError, rt.errors[0]);
        }

        [Fact]
        public void ExpiredCertificateAndUnknownHashKeyAreNotSigned()
        {
            Pfx("123456-firma.pfx", "123456", "Pfx Firma", 2001, DateTime.UtcNow.AddDays(-1));
            var manager = new HMPfxManager();
            RalvoNorTests.Presenter(dir).addNewCertificateResourceManager(manager);
            string key = new List<string>(manager.signCertificateHash.Keys)[0];

            Assert.Equal("Sertifika validasyon testlerinden geçemedi...", manager.signXML(Invoice, key, Path_).errors[0]);
            Assert.Equal("Talep edilen e-imza referansı bulunamadı", manager.signXML(Invoice, "unknown", Path_).errors[0]);
        }

        [Fact]
        public void SigningUsesTheKeyOfTheRequestedPfxNotTheLastLoaded()
        {
            Pfx("123456-a.pfx", "123456", "Pfx A", 2001, DateTime.UtcNow.AddDays(30));
            Pfx("654321-b.pfx", "654321", "Pfx B", 2002, DateTime.UtcNow.AddDays(30));
            var manager = new HMPfxManager();
            RalvoNorTests.Presenter(dir).addNewCertificateResourceManager(manager);
            string last = manager.getSigningCertificate().getSerialNumberHex();
            CertificateSource other = manager.signCertificateHash.Values.Single(c => c.certificate.getSerialNumberHex() != last);

            manager.signXML(Invoice, other.Id, Path_); // stops at the lost element name, after picking the certificate
            byte[] data = { 1, 2, 3 };
            ISigner verifier = SignerUtilities.GetSigner("SHA256WithRSA");
            verifier.Init(false, new X509CertificateParser().ReadCertificate(other.certificate.getEncoded()).GetPublicKey());
            verifier.BlockUpdate(data, 0, data.Length);
            Assert.True(verifier.VerifySignature(manager.sign(data)));
        }

        [Fact]
        public void SigningRefusesACertificateOtherThanThePfxOne()
        {
            Pfx("123456-firma.pfx", "123456", "Pfx Firma", 2001, DateTime.UtcNow.AddDays(30));
            var manager = new HMPfxManager();
            RalvoNorTests.Presenter(dir).addNewCertificateResourceManager(manager);
            manager.setSignRequestCertificate(new ECertificate(RalvoNorTests.Certificate("Baska", "1", 2002,
                DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(30), KeyUsage.DigitalSignature).GetEncoded()));

            Assert.Throws<Exception>(() => manager.sign(new byte[] { 1, 2, 3 }));
        }
    }

    /// <summary>
    /// The smart-card manager. No SoftHSM2 token is made here: the scan stops before any card
    /// type's library is loaded (a token fixture would also change SOFTHSM2_CONF under the
    /// PKCS#11 tests running in parallel).
    /// </summary>
    [Collection("ralvoNor configuration")]
    public class RalvoNorSmartCardTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ralvonor-sc-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Every card type is tried and skipped: SmartCard's PKCS#11 operations read their message
        /// table (digest and factory names) in the constructor, and that table is lost. So the scan
        /// ends without error and without certificates.
        /// </summary>
        [Fact]
        public void ScanTriesEveryCardTypeAndStopsAtTheLostPkcs11OpsTable()
        {
            HMECertificatePresenter presenter = RalvoNorTests.Presenter(dir);

            result rt = presenter.addNewCertificateResourceManager(new HMSmartCardManager());

            Assert.True(rt.success, string.Join("; ", rt.errors));
            Assert.Empty(presenter.CertiticateInfos);
            Assert.Throws<NullReferenceException>(() => new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard(
                tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.SAFENET));
        }

        [Fact]
        public void SigningNeedsThePinThenTheDevice()
        {
            RalvoNorTests.Presenter(dir);
            File.WriteAllText(Path.Combine(dir, "xmlsignature-config.xml"), "<config/>");
            var manager = new HMSmartCardManager();
            var source = new CertificateSource
            {
                eSignResourceType = ESignResourceType.SmartCard,
                cardType = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.SAFENET,
                certificate = new ECertificate(RalvoNorTests.Certificate("Kart Sahibi", "1234567890", 3001, DateTime.UtcNow.AddDays(-1),
                    DateTime.UtcNow.AddDays(30), KeyUsage.DigitalSignature | KeyUsage.NonRepudiation).GetEncoded())
            };
            manager.signCertificateHash.Add(source.Id, source);

            Assert.Equal("PIN bilgisi verilmemiş", Assert.Single(manager.signXML(RalvoNorPfxTests.Invoice, source.Id, RalvoNorPfxTests.Path_).errors));
            manager.setPinInfo(source.Id, "1234");
            Assert.Equal("İmza cihazına erişilemedi", Assert.Single(manager.signXML(RalvoNorPfxTests.Invoice, source.Id, RalvoNorPfxTests.Path_).errors));
        }
    }
}

using System;
using System.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.infra.mobile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer;
using Xunit;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Security.Tests
{
    /// <summary>
    /// Two Mono traits of System.Configuration, handled once when the test assembly loads,
    /// before any test runs. (1) Mono's SOAP client (SoapHttpClientProtocol), when first
    /// constructed in a process, swaps ConfigurationManager's configuration system for
    /// System.Web's, which under the test host no longer reads the test's App.config; the swap
    /// happens once, so it is made here and the original system is put back. (2) Sections are
    /// loaded lazily and without locks, so a first read racing with other test threads can come
    /// back empty; the sections the tests use are read here first.
    /// </summary>
    internal static class MonoSoapConfigurationGuard
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            var configSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            if (configSystem == null)
                return;
            object original = configSystem.GetValue(null);
            new MSSPService().Dispose();
            configSystem.SetValue(null, original);
            foreach (string section in new[] { "appSettings", "connectionStrings", "system.data", "entityFramework" })
                System.Configuration.ConfigurationManager.GetSection(section);
        }
    }

    /// <summary>
    /// A stand-in MSSP on 127.0.0.1 that signs for one phone number with a test key.
    /// </summary>
    public sealed class MobileSignatureFixture : IDisposable
    {
        public const string Phone = "905551112233";
        public const string Profile = "http://MobileSignature/profile2";

        public readonly AsymmetricCipherKeyPair Keys;
        public readonly X509Certificate Certificate;
        public readonly mssp.StandInMssp Mssp;

        public MobileSignatureFixture()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            Keys = generator.GenerateKeyPair();
            var cg = new X509V3CertificateGenerator();
            var name = new X509Name("CN=Mobil Test Kullanici, SERIALNUMBER=12345678901, C=TR");
            cg.SetSerialNumber(BigInteger.ValueOf(4242));
            cg.SetIssuerDN(name);
            cg.SetSubjectDN(name);
            cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cg.SetPublicKey(Keys.Public);
            cg.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.NonRepudiation));
            Certificate = cg.Generate(new Asn1SignatureFactory("SHA256WITHRSA", Keys.Private));
            Mssp = new mssp.StandInMssp(Keys.Private, Phone, Profile);
            Mssp.Start();

        }

        public MSSParams Params()
        {
            var p = new MSSParams("http://ap.test/mobil", "ap-secret", "mssp.test");
            p.setMsspSignatureQueryUrl(Mssp.Url);
            p.setMsspStatusQueryUrl(Mssp.Url);
            p.setMsspProfileQueryUrl(Mssp.Url);
            p.setMsspRequestTimeout(30);
            return p;
        }

        public bool Verifies(byte[] data, byte[] signature)
        {
            ISigner v = SignerUtilities.GetSigner("SHA256withRSA");
            v.Init(false, Keys.Public);
            v.BlockUpdate(data, 0, data.Length);
            return v.VerifySignature(signature);
        }

        public void Dispose()
        {
            Mssp.Dispose();
        }
    }

    /// <summary>
    /// Mobile signatures: MobileSigner as a BaseSigner through the operator's MSSP
    /// client (004's SOAP proxy), against the stand-in MSSP.
    /// </summary>
    public class MobileSignatureTests : IClassFixture<MobileSignatureFixture>
    {
        private readonly MobileSignatureFixture f;

        public MobileSignatureTests(MobileSignatureFixture fixture)
        {
            f = fixture;
        }

        private BaseSigner Signer(RalrovanMSSPClientConnector connector, string phone = MobileSignatureFixture.Phone)
        {
            var user = new PhoneNumberAndOperator(phone, Operator.RALROVAN);
            return new MobileSigner(connector, user, new ECertificate(f.Certificate.GetEncoded()), "Fatura onayı", Algorithms.SIGNATURE_RSA_SHA256, null);
        }

        [Fact]
        public void SynchronousSignatureVerifiesWithTestCertificate()
        {
            var connector = new RalrovanMSSPClientConnector(f.Params());
            byte[] data = System.Text.Encoding.UTF8.GetBytes("imzalanacak veri");
            BaseSigner signer = Signer(connector);

            byte[] signature = signer.sign(data);

            Assert.True(f.Verifies(data, signature));
            Assert.Equal(Algorithms.SIGNATURE_RSA_SHA256, signer.getSignatureAlgorithmStr());
            var mobile = (MobileSigner)signer;
            Assert.Equal(f.Certificate.GetEncoded(), mobile.getSigningCert().getEncoded());
            Assert.Same(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.SHA256, mobile.getDigestAlg());
            Assert.NotNull(mobile.getSignerIdentifier().getIssuerAndSerialNumber());
            Assert.NotNull(mobile.getSigningCertAttrv2());
        }

        [Fact]
        public void AsynchronousSignaturePollsStatusUntilSigned()
        {
            var connector = new RalrovanMSSPClientConnector(f.Params());
            connector.setMessagingMode(MessagingModeType.asynchClientServer);
            connector.setPollIntervalMs(50);
            byte[] data = System.Text.Encoding.UTF8.GetBytes("asenkron imza");
            int before;
            lock (f.Mssp.Operations)
                before = f.Mssp.Operations.Count(o => o == "MSS_StatusQuery");

            byte[] signature = Signer(connector).sign(data);

            Assert.True(f.Verifies(data, signature));
            lock (f.Mssp.Operations)
                Assert.True(f.Mssp.Operations.Count(o => o == "MSS_StatusQuery") - before >= 2);
        }

        [Fact]
        public void StatusQueryReportsOutstandingThenSignature()
        {
            var connector = new RalrovanMSSPClient(f.Params());
            connector.setMessagingMode(MessagingModeType.asynchClientServer);
            byte[] data = System.Text.Encoding.UTF8.GetBytes("durum sorgusu");
            byte[] hash = Org.BouncyCastle.Security.DigestUtilities.CalculateDigest("SHA-256", data);
            var user = new PhoneNumberAndOperator(MobileSignatureFixture.Phone, Operator.RALROVAN);

            var accepted = connector.signatureRequest(new BinarySignable(Convert.ToBase64String(hash), "durum", null), user);
            Assert.Equal(RalrovanMSSPClient.REQUEST_OK, accepted.getStatus().getStatusCode());
            Assert.Null(accepted.getSignature());

            var outstanding = connector.statusQuery(accepted.getMSSPTransID());
            Assert.Equal(RalrovanMSSPClient.OUTSTANDING_TRANSACTION, outstanding.getStatus().getStatusCode());
            var signed = connector.statusQuery(accepted.getMSSPTransID());
            Assert.Equal(RalrovanMSSPClient.SIGNATURE, signed.getStatus().getStatusCode());
            Assert.True(f.Verifies(data, signed.getSignature()));

            Assert.Equal("101", connector.statusQuery("_unknown").getStatus().getStatusCode());
        }

        [Fact]
        public void ProfileQueryReadThroughRalrovanProfileResponse()
        {
            var connector = new RalrovanMSSPClientConnector(f.Params());
            var profile = connector.profileQuery(new PhoneNumberAndOperator(MobileSignatureFixture.Phone, Operator.RALROVAN));

            Assert.Equal("100", profile.getStatus().getStatusCode());
            Assert.Equal(MobileSignatureFixture.Profile, profile.getMSSUri());
            var info = profile.getProfileInfo();
            Assert.Equal(MobileSignatureFixture.Profile, info.getMssProfileURI());
            // the certificate detail elements are matched by tag names that are hidden strings;
            // the stand-in sends none, so these stay unset
            Assert.Null(info.GetSerialNumber());
            Assert.Null(profile.getCertificate());
        }

        [Fact]
        public void UnknownPhoneNumberIsRefusedWithStatusCode()
        {
            var connector = new RalrovanMSSPClientConnector(f.Params());
            var ex = Assert.Throws<RALDEVIAException>(() => Signer(connector, "900000000000").sign(new byte[] { 1, 2, 3 }));
            Assert.Contains("105", ex.Message);
            Assert.Null(connector.getSigningCert());
        }
    }
}

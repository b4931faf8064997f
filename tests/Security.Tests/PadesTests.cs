using System;
using System.IO;
using com.itextpdf.text.pdf;
using com.itextpdf.text.pdf.security;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.pades.core;
using tr.gov.galrebex.renvevik.raldevia.api.pades.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.signature.config;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// PDF signatures as the PAdES code reads and extends them: the signed byte ranges of a signature field
    /// (PAdESUtil.getSignable), the document security store written by an upgrade and read back (DocSecurityStore),
    /// the signature configuration file, and the resolving of referenced validation data.
    /// </summary>
    public class PadesTests
    {
        /// <summary>Records the byte ranges it is handed and signs them with a stand-in container (their SHA-256).</summary>
        private sealed class RecordingContainer : java.lang.Object, ExternalSignatureContainer
        {
            public byte[] Signed;

            public byte[] sign(java.io.InputStream data)
            {
                this.Signed = StreamUtil.readAll(data);
                using (var sha = System.Security.Cryptography.SHA256.Create())
                {
                    return sha.ComputeHash(this.Signed);
                }
            }

            public void modifySigningDictionary(PdfDictionary signDic)
            {
                signDic.put(PdfName.FILTER, PdfName.ADOBE_PPKLITE);
                signDic.put(PdfName.SUBFILTER, PdfName.ETSI_CADES_DETACHED);
            }
        }

        private static byte[] MakePdf()
        {
            MemoryStream ms = new MemoryStream();
            iTextSharp.text.Document document = new iTextSharp.text.Document();
            iTextSharp.text.pdf.PdfWriter.GetInstance(document, ms);
            document.Open();
            document.Add(new iTextSharp.text.Paragraph("PAdES test document"));
            document.Close();
            return ms.ToArray();
        }

        /// <summary>Signs a new PDF through the same appearance PAdESSignature.sign uses; returns the signed file.</summary>
        private static java.io.File SignPdf(RecordingContainer container)
        {
            PdfReader reader = new PdfReader(MakePdf());
            PdfSignatureAppearance appearance = PAdESUtil.createAppearence(reader, null);
            MakeSignature.signExternalContainer(appearance, container, 8192);
            return appearance.getTempFile();
        }

        [Fact]
        public void SignedByteRangesOfASignatureFieldAreReadBack()
        {
            RecordingContainer container = new RecordingContainer();
            java.io.File signed = SignPdf(container);

            PdfReader reader = new PdfReader(signed.getPath());
            java.util.ArrayList names = reader.getAcroFields().getSignatureNames();
            Assert.Equal(1, names.size());
            PdfDictionary dictionary = reader.getAcroFields().getSignatureDictionary((string)names.get(0));
            Assert.True(PdfName.ETSI_CADES_DETACHED.equals(dictionary.getAsName(PdfName.SUBFILTER)));

            Signable signable = PAdESUtil.getSignable(reader, dictionary);
            Assert.Equal(container.Signed, StreamUtil.readAll(signable.getContent()));
            byte[] whole = File.ReadAllBytes(signed.getPath());
            Assert.True(container.Signed.Length < whole.Length);
        }

        [Fact]
        public void DocumentSecurityStoreIsAddedAndReadBackWithoutBreakingTheSignature()
        {
            CertificateTests.TestPki pki = CertificateTests.MakePki();
            byte[] crl = CertificateTests.MakeCrl(pki, pki.UserCert.SerialNumber, Org.BouncyCastle.Math.BigInteger.ValueOf(77), new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc)).GetEncoded();
            RecordingContainer container = new RecordingContainer();
            java.io.File signed = SignPdf(container);
            PdfReader reader = new PdfReader(signed.getPath());
            string name = (string)reader.getAcroFields().getSignatureNames().get(0);

            java.io.File withDss = java.io.File.createTempFile("pades-dss", ".pdf");
            PdfStamper stamper = new PdfStamper(reader, new java.io.FileOutputStream(withDss), '\0', true);
            LtvVerification ltv = stamper.getLtvVerification();
            java.util.ArrayList certs = new java.util.ArrayList();
            certs.add(pki.UserCert.GetEncoded());
            certs.add(pki.CaCert.GetEncoded());
            java.util.ArrayList crls = new java.util.ArrayList();
            crls.add(crl);
            ltv.addVerification(name, new java.util.ArrayList(), crls, certs);
            ltv.merge();
            stamper.close();

            PdfReader upgraded = new PdfReader(withDss.getPath());
            DocSecurityStore store = new DocSecurityStore(upgraded.getCatalog().getAsDict(new PdfName("DSS")));
            Assert.Equal(2, store.getCertificates().size());
            Assert.Equal(new ECertificate(pki.UserCert.GetEncoded()).getSerialNumber(), ((ECertificate)store.getCertificates().get(0)).getSerialNumber());
            Assert.Equal(1, store.getCRLs().size());
            Assert.Equal(0, store.getOCSPResponses().size());

            PdfDictionary dictionary = upgraded.getAcroFields().getSignatureDictionary(name);
            Assert.Equal(container.Signed, StreamUtil.readAll(PAdESUtil.getSignable(upgraded, dictionary).getContent()));
        }

        private static string RepositoryRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Security.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir ?? "/work/main";
        }

        [Fact]
        public void ShippedSignatureConfigTakesTheTimestampServerFromTheEnvironment()
        {
            string path = Path.Combine(RepositoryRoot(), "005_PdfSignerCoreLibrary", "config", "raldevia-signature-config.xml");
            Environment.SetEnvironmentVariable("RALDEVIA_TSA_URL", "http://127.0.0.1:18080/tsa");
            try
            {
                Config config = new Config(path);
                Assert.Equal("http://127.0.0.1:18080/tsa", config.getTimestampConfig().getHost());
                Assert.Null(config.getTimestampConfig().getUserId());
                Assert.Equal(20000, config.getHttpConfig().getConnectionTimeoutInMilliseconds());
                Assert.False(config.getCertificateValidationConfig().isValidateCertificateBeforeSigning());
            }
            finally
            {
                Environment.SetEnvironmentVariable("RALDEVIA_TSA_URL", null);
            }
        }

        [Fact]
        public void ReferencedCertificateIsResolvedByIssuerAndSerialAmongTheGivenOnes()
        {
            CertificateTests.TestPki pki = CertificateTests.MakePki();
            ECertificate user = new ECertificate(pki.UserCert.GetEncoded());
            ECertificate ca = new ECertificate(pki.CaCert.GetEncoded());
            ValidationInfoResolver resolver = new ValidationInfoResolver();
            java.util.ArrayList given = new java.util.ArrayList();
            given.add(ca);
            given.add(user);
            resolver.addCertificates(given);

            java.util.List found = resolver.resolve(new CertificateSearchCriteria(user.getIssuer().stringValue(), user.getSerialNumber()));
            Assert.Equal(1, found.size());
            Assert.Same(user, found.get(0));
            Assert.Equal(0, resolver.resolve(new CertificateSearchCriteria(user.getIssuer().stringValue(), java.math.BigInteger.valueOf(99))).size());
        }
    }
}

using System;
using System.IO;
using System.Linq;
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
    /// PDF signatures through the signature facade (PAdES container, PFX key of a test PKI): signing, more signatures,
    /// timestamps read back, the upgrade to ES_XL with a document security store, the PAdES checkers; ASiC packages with
    /// CAdES signatures; the signature configuration file and the resolving of referenced validation data.
    /// </summary>
    [Collection("CryptoProvider")]
    public class PadesTests
    {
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

        internal static tr.gov.galrebex.renvevik.raldevia.api.signature.util.PfxSigner Pfx(Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair key, Org.BouncyCastle.X509.X509Certificate cert)
        {
            Org.BouncyCastle.Pkcs.Pkcs12Store store = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("signer", new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(key.Private), new[] { new Org.BouncyCastle.Pkcs.X509CertificateEntry(cert) });
            MemoryStream ms = new MemoryStream();
            store.Save(ms, "pin".ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
            return new tr.gov.galrebex.renvevik.raldevia.api.signature.util.PfxSigner(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.RSA_SHA256, new java.io.ByteArrayInputStream(ms.ToArray()), "pin".ToCharArray());
        }

        /// <summary>Signs the PDF through the facade (PAdES container, a signature of the end entity, PFX key); the signed PDF.</summary>
        internal static byte[] SignPades(TestPki pki, byte[] pdf, Context context, int minutesAgo = 0)
        {
            SignatureContainer container = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(pdf), context);
            Signature signature = container.createSignature(TestPki.E(pki.Ee));
            java.util.Calendar time = java.util.Calendar.getInstance();
            time.add(java.util.Calendar.MINUTE, -minutesAgo);
            signature.setSigningTime(time);
            signature.sign(Pfx(pki.EeKey, pki.Ee));
            java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
            container.write(output);
            return output.toByteArray();
        }

        private static tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext SigningContext()
        {
            tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext context = new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext();
            context.getConfig().getCertificateValidationConfig().setValidateCertificateBeforeSigning(false);
            return context;
        }

        /// <summary>The CMS signature of a field verifies over the field's byte ranges with the signer's key.</summary>
        private static void AssertCmsCoversTheRanges(tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature signature, Org.BouncyCastle.X509.X509Certificate signer)
        {
            PdfReader reader = signature.getPdfReader();
            PdfDictionary dictionary = reader.getAcroFields().getSignatureDictionary(signature.getPdfFieldName());
            byte[] ranges = StreamUtil.readAll(PAdESUtil.getSignable(reader, dictionary).getContent());
            Org.BouncyCastle.Cms.CmsSignedData cms = new Org.BouncyCastle.Cms.CmsSignedData(new Org.BouncyCastle.Cms.CmsProcessableByteArray(ranges), new MemoryStream(dictionary.getAsString(PdfName.CONTENTS).getOriginalBytes()));
            foreach (Org.BouncyCastle.Cms.SignerInformation info in cms.GetSignerInfos().GetSigners())
            {
                Assert.True(info.Verify(signer));
            }
        }

        [Fact]
        public void PdfSignedAsPadesBesIsReadBackWithItsSignerAndCoversTheDocument()
        {
            using (TestPki pki = new TestPki())
            {
                byte[] signed = SignPades(pki, MakePdf(), SigningContext());

                SignatureContainer read = SignatureFactory.readContainer(new java.io.ByteArrayInputStream(signed), new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext());
                Assert.Equal(SignatureFormat.PAdES, read.getSignatureFormat());
                Assert.Equal(1, read.getSignatures().size());
                tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature signature = (tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(0);
                Assert.False(signature.isTimestamp());
                Assert.Equal(SignatureType.ES_BES, signature.getSignatureType());
                Assert.Equal(pki.Ee.SerialNumber.ToString(), signature.getSignerCertificate().getSerialNumber().ToString());
                Assert.NotNull(signature.getSigningTime());
                AssertCmsCoversTheRanges(signature, pki.Ee);

                java.io.ByteArrayOutputStream written = new java.io.ByteArrayOutputStream();
                read.write(written);
                Assert.Equal(signed, written.toByteArray());
            }
        }

        [Fact]
        public void SecondSignatureGoesIntoANewRevisionAndLeavesTheFirstIntact()
        {
            using (TestPki pki = new TestPki())
            {
                byte[] once = SignPades(pki, MakePdf(), SigningContext());
                byte[] twice = SignPades(pki, once, SigningContext());

                Assert.Equal(once, twice.Take(once.Length).ToArray());
                SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(twice), new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext());
                Assert.Equal(2, read.getSignatures().size());
                foreach (object o in read.getSignatures().toArray())
                {
                    AssertCmsCoversTheRanges((tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)o, pki.Ee);
                }
            }
        }

        /// <summary>
        /// Validation runs the PAdES checkers after the CAdES validation (whose licence check refuses here): a later
        /// signature dated more than two minutes before the one it follows is invalid, one within the tolerance valid.
        /// </summary>
        [Theory]
        [InlineData(1, "VALID")]
        [InlineData(10, "INVALID")]
        public void LaterSignatureDatedBeforeThePreviousOneFailsTheSigningTimeCheck(int minutesEarlier, string expected)
        {
            using (TestPki pki = new TestPki())
            {
                byte[] twice = SignPades(pki, SignPades(pki, MakePdf(), SigningContext()), SigningContext(), minutesEarlier);
                SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(twice), new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext());
                tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check.SignatureTimeChecker checker = new tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check.SignatureTimeChecker();

                Assert.Null(checker.check((tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(0)));
                Assert.Equal(expected, checker.check((tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(1)).getResultType().name());
            }
        }

        /// <summary>Makes a package of the type with CAdES signatures over the data entries, writes it to a file of the extension and reads it back.</summary>
        private static tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.AbstractSignaturePackage AsicRoundTrip(TestPki pki, tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType type, string extension, out string path, params string[] names)
        {
            tr.gov.galrebex.renvevik.raldevia.api.asic.ASiCSignaturePackageProvider provider = new tr.gov.galrebex.renvevik.raldevia.api.asic.ASiCSignaturePackageProvider();
            tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.AbstractSignaturePackage package = (tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.AbstractSignaturePackage)provider.createPackage(SigningContext(), type, SignatureFormat.CAdES);
            foreach (string name in names)
            {
                package.addData(new tr.gov.galrebex.renvevik.raldevia.api.signature.impl.SignableBytes(System.Text.Encoding.UTF8.GetBytes("content of " + name), name, "text/plain"));
            }
            SignatureContainer container = package.createContainer();
            Signature signature = container.createSignature(TestPki.E(pki.Ee));
            signature.addContent(container.getContext().getData(), false);
            signature.sign(Pfx(pki.EeKey, pki.Ee));
            path = Path.Combine(Path.GetTempPath(), "asic-" + Guid.NewGuid().ToString("N") + extension);
            java.io.FileOutputStream output = new java.io.FileOutputStream(path);
            package.write(output);
            output.close();
            return (tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.AbstractSignaturePackage)provider.readPackage(new Context(), new java.io.File(path));
        }

        /// <summary>The CAdES signature of a package read back verifies over the data it is bound to (the data entry, or the ASiC manifest).</summary>
        private static byte[] AssertPackageSignatureCoversItsData(tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.AbstractSignaturePackage package, TestPki pki)
        {
            Assert.Equal(1, package.getContainers().size());
            SignatureContainer container = (SignatureContainer)package.getContainers().get(0);
            Assert.Equal(1, container.getSignatures().size());
            Assert.Equal(pki.Ee.SerialNumber.ToString(), ((Signature)container.getSignatures().get(0)).getSignerCertificate().getSerialNumber().ToString());
            byte[] signedData = StreamUtil.readAll(container.getContext().getData().getContent());
            java.io.ByteArrayOutputStream encoded = new java.io.ByteArrayOutputStream();
            container.write(encoded);
            Org.BouncyCastle.Cms.CmsSignedData cms = new Org.BouncyCastle.Cms.CmsSignedData(new Org.BouncyCastle.Cms.CmsProcessableByteArray(signedData), encoded.toByteArray());
            foreach (Org.BouncyCastle.Cms.SignerInformation info in cms.GetSignerInfos().GetSigners())
            {
                Assert.True(info.Verify(pki.Ee));
            }
            return signedData;
        }

        [Fact]
        public void AsicSPackageWithACadesSignatureIsWrittenAndReadBack()
        {
            using (TestPki pki = new TestPki())
            {
                var package = AsicRoundTrip(pki, tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.ASiC_S, ".asics", out string path, "document.txt");

                Assert.Equal(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.ASiC_S, package.getPackageType());
                Assert.Equal(SignatureFormat.CAdES, package.getSignatureFormat());
                Assert.Equal("content of document.txt", System.Text.Encoding.UTF8.GetString(AssertPackageSignatureCoversItsData(package, pki)));
                // the first entry is the mimetype, stored: method 0 (offset 8), compressed size (18) equal to its size (22), name at 30
                byte[] zip = File.ReadAllBytes(path);
                Assert.Equal(0x04034b50, BitConverter.ToInt32(zip, 0));
                Assert.Equal(0, BitConverter.ToInt16(zip, 8));
                Assert.Equal(BitConverter.ToInt32(zip, 22), BitConverter.ToInt32(zip, 18));
                Assert.Equal("mimetype", System.Text.Encoding.ASCII.GetString(zip, 30, BitConverter.ToInt16(zip, 26)));
            }
        }

        [Fact]
        public void AsicEPackageSignsItsDataThroughTheAsicManifest()
        {
            using (TestPki pki = new TestPki())
            {
                var package = AsicRoundTrip(pki, tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.ASiC_E, ".asice", out _, "a.txt", "b.txt");

                Assert.Equal(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.ASiC_E, package.getPackageType());
                tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest.ASiCManifest manifest = ((tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.ASiCECAdESPackage)package).getManifest((tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignatureContainerEntry)package.getContents().getContainers().get(0));
                Assert.Equal(2, manifest.getDataObjectReferences().size());
                var reference = (tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest.DataObjectReference)manifest.getDataObjectReferences().get(1);
                Assert.Equal("b.txt", reference.getUri());
                Assert.Equal(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("content of b.txt")), reference.getDigestValue());
                Assert.Equal(manifest.getBytes(), AssertPackageSignatureCoversItsData(package, pki));
            }
        }

        [Fact]
        public void AsicShortIdsAreEightHexDigitsAndDiffer()
        {
            string first = tr.gov.galrebex.renvevik.raldevia.api.asic.util.ASiCUtil.GenerateShortId();
            string second = tr.gov.galrebex.renvevik.raldevia.api.asic.util.ASiCUtil.GenerateShortId();
            Assert.Matches("^[0-9a-f]{8}$", first);
            Assert.NotEqual(first, second);
        }

        /// <summary>A timestamp token generator of a test TSA key whose certificate the test root issues.</summary>
        private static Org.BouncyCastle.Tsp.TimeStampTokenGenerator TestTsa(TestPki pki)
        {
            Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair tsaKey = TestPki.NewKey();
            Org.BouncyCastle.X509.X509Certificate tsaCert = TimestampTests.TsaCertificate(pki, tsaKey, pki.Server.CrlUrl("root"));
            Org.BouncyCastle.Tsp.TimeStampTokenGenerator tokens = new Org.BouncyCastle.Tsp.TimeStampTokenGenerator(tsaKey.Private, tsaCert, Org.BouncyCastle.Tsp.TspAlgorithms.Sha256, "1.2.3.4.5");
            tokens.SetCertificates(Org.BouncyCastle.Utilities.Collections.CollectionUtilities.CreateStore(new[] { tsaCert }));
            return tokens;
        }

        /// <summary>A timestamp request for the imprint that asks for the TSA's certificate.</summary>
        private static Org.BouncyCastle.Tsp.TimeStampRequest TokenRequest(string aDigestOid, byte[] aImprint)
        {
            Org.BouncyCastle.Tsp.TimeStampRequestGenerator requests = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
            requests.SetCertReq(true);
            return requests.Generate(aDigestOid, aImprint);
        }

        /// <summary>A TSA client over a test TSA key (in place of the library's TSClient, which cannot take a reply here).</summary>
        private sealed class TestTsaClient : java.lang.Object, TSAClient
        {
            private readonly Org.BouncyCastle.Tsp.TimeStampTokenGenerator tokens;

            public TestTsaClient(TestPki aPki)
            {
                this.tokens = TestTsa(aPki);
            }

            public int getTokenSizeEstimate() { return 8192; }

            public java.security.MessageDigest getMessageDigest() { return java.security.MessageDigest.getInstance("SHA-256"); }

            public byte[] getTimeStampToken(byte[] aImprint)
            {
                return this.tokens.Generate(TokenRequest(Org.BouncyCastle.Tsp.TspAlgorithms.Sha256, aImprint), Org.BouncyCastle.Math.BigInteger.One, DateTime.UtcNow).GetEncoded();
            }
        }

        /// <summary>
        /// A document timestamp over a signed PDF (PAdES-T by document timestamp, as the upgrade makes it) reads back as a
        /// timestamp signature whose token covers the document's ranges, and dates the signature before it.
        /// </summary>
        [Fact]
        public void DocumentTimestampAfterASignatureIsReadBackAndCoversTheDocument()
        {
            using (TestPki pki = new TestPki())
            {
                byte[] signed = SignPades(pki, MakePdf(), SigningContext());
                PdfSignatureAppearance appearance = PAdESUtil.createAppearence(new PdfReader(signed), null);
                LtvTimestamp.timestamp(appearance, new TestTsaClient(pki), null);

                SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.FileInputStream(appearance.getTempFile()), new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext());
                Assert.Equal(2, read.getSignatures().size());
                tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature signature = (tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(0);
                tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature timestamp = (tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(1);
                Assert.False(signature.isTimestamp());
                Assert.True(timestamp.isTimestamp());
                Assert.Equal(SignatureType.ES_T, signature.getSignatureType());
                Assert.Equal(timestamp.getTimeStampTime().getTimeInMillis(), signature.getDocTimeStampTime().getTimeInMillis());
                PdfDictionary dictionary = timestamp.getPdfReader().getAcroFields().getSignatureDictionary(timestamp.getPdfFieldName());
                Org.BouncyCastle.Tsp.TimeStampToken token = new Org.BouncyCastle.Tsp.TimeStampToken(new Org.BouncyCastle.Cms.CmsSignedData(new MemoryStream(dictionary.getAsString(PdfName.CONTENTS).getOriginalBytes())));
                byte[] covered = StreamUtil.readAll(PAdESUtil.getSignable(timestamp.getPdfReader(), dictionary).getContent());
                Assert.Equal(System.Security.Cryptography.SHA256.Create().ComputeHash(covered), token.TimeStampInfo.GetMessageImprintDigest());
            }
        }

        /// <summary>
        /// A CAdES-T signature made with BouncyCastle over the byte ranges iText hands over: the signer's signature and a
        /// signature timestamp over its value from a test TSA key (the library's TSA client cannot take a reply here: the
        /// content type it expects is lost).
        /// </summary>
        private sealed class CadesTContainer : java.lang.Object, ExternalSignatureContainer
        {
            private readonly TestPki pki;

            public CadesTContainer(TestPki aPki)
            {
                this.pki = aPki;
            }

            public byte[] sign(java.io.InputStream data)
            {
                Org.BouncyCastle.Cms.CmsSignedDataGenerator generator = new Org.BouncyCastle.Cms.CmsSignedDataGenerator();
                Org.BouncyCastle.Asn1.Asn1EncodableVector signedAttributes = new Org.BouncyCastle.Asn1.Asn1EncodableVector();
                signedAttributes.Add(new Org.BouncyCastle.Asn1.Cms.Attribute(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdAASigningCertificateV2, new Org.BouncyCastle.Asn1.DerSet(new Org.BouncyCastle.Asn1.Ess.SigningCertificateV2(new Org.BouncyCastle.Asn1.Ess.EssCertIDv2(System.Security.Cryptography.SHA256.Create().ComputeHash(pki.Ee.GetEncoded()))))));
                generator.AddSignerInfoGenerator(new Org.BouncyCastle.Cms.SignerInfoGeneratorBuilder().WithSignedAttributeGenerator(new Org.BouncyCastle.Cms.DefaultSignedAttributeTableGenerator(new Org.BouncyCastle.Asn1.Cms.AttributeTable(signedAttributes))).Build(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.EeKey.Private), pki.Ee));
                generator.AddCertificates(Org.BouncyCastle.Utilities.Collections.CollectionUtilities.CreateStore(new[] { pki.Ee }));
                Org.BouncyCastle.Cms.CmsSignedData signed = generator.Generate(new Org.BouncyCastle.Cms.CmsProcessableByteArray(StreamUtil.readAll(data)), false);
                Org.BouncyCastle.Cms.SignerInformation signer = signed.GetSignerInfos().GetSigners().Cast<Org.BouncyCastle.Cms.SignerInformation>().First();

                Org.BouncyCastle.Tsp.TimeStampTokenGenerator tokens = TestTsa(pki);
                byte[] imprint = System.Security.Cryptography.SHA256.Create().ComputeHash(signer.GetSignature());
                Org.BouncyCastle.Tsp.TimeStampToken token = tokens.Generate(TokenRequest(Org.BouncyCastle.Tsp.TspAlgorithms.Sha256, imprint), Org.BouncyCastle.Math.BigInteger.One, DateTime.UtcNow);

                Org.BouncyCastle.Asn1.Asn1EncodableVector attributes = new Org.BouncyCastle.Asn1.Asn1EncodableVector();
                attributes.Add(new Org.BouncyCastle.Asn1.Cms.Attribute(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdAASignatureTimeStampToken, new Org.BouncyCastle.Asn1.DerSet(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(token.GetEncoded()))));
                signer = Org.BouncyCastle.Cms.SignerInformation.ReplaceUnsignedAttributes(signer, new Org.BouncyCastle.Asn1.Cms.AttributeTable(attributes));
                return Org.BouncyCastle.Cms.CmsSignedData.ReplaceSigners(signed, new Org.BouncyCastle.Cms.SignerInformationStore(signer)).GetEncoded();
            }

            public void modifySigningDictionary(PdfDictionary signDic)
            {
                signDic.put(PdfName.FILTER, PdfName.ADOBE_PPKLITE);
                signDic.put(PdfName.SUBFILTER, PdfName.ETSI_CADES_DETACHED);
            }
        }

        /// <summary>A visible signature's location is its location text, not its field's name (a name holds no dot).</summary>
        [Fact]
        public void VisibleSignatureWithALocationGetsAFieldNameOfItsOwn()
        {
            tr.gov.galrebex.renvevik.raldevia.api.pades.VisibleSignature visible = new tr.gov.galrebex.renvevik.raldevia.api.pades.VisibleSignature();
            visible.setPosition(new tr.gov.galrebex.renvevik.raldevia.api.pades.Position(1, 36, 700, 200, 60));
            visible.setLocation("Ankara, T.C.");
            PdfSignatureAppearance appearance = PAdESUtil.createAppearence(new PdfReader(MakePdf()), visible);
            Assert.NotNull(appearance.getFieldName());
            Assert.NotEqual(visible.getLocation(), appearance.getFieldName());
        }

        [Fact]
        public void SignatureTimestampOfAPdfSignatureIsReadBack()
        {
            using (TestPki pki = new TestPki())
            {
                PdfSignatureAppearance appearance = PAdESUtil.createAppearence(new PdfReader(MakePdf()), null);
                MakeSignature.signExternalContainer(appearance, new CadesTContainer(pki), 16384);
                long before = java.lang.System.currentTimeMillis();

                SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.FileInputStream(appearance.getTempFile()), new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext());
                tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature signature = (tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(0);
                Assert.Equal(SignatureType.ES_T, signature.getSignatureType());
                java.util.List infos = signature.getAllTimestampInfos();
                Assert.Equal(1, infos.size());
                Assert.Equal(tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.SIGNATURE_TIMESTAMP, ((tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampInfo)infos.get(0)).getType());
                Assert.True(Math.Abs(signature.getTimeStampTime().getTimeInMillis() - before) < 600000);
                Assert.Null(signature.getDocTimeStampTime());
            }
        }

        /// <summary>
        /// The upgrade to ES_XL of a signature with a document timestamp: the signer's and the TSA's certificates are
        /// validated with the test PKI's policy, and their chains and CRLs from the stand-in server go into a DSS in a new
        /// revision that leaves the signed ones intact.
        /// </summary>
        [Fact]
        public void UpgradeToEsXlStoresTheValidationDataInTheDocumentSecurityStore()
        {
            using (TestPki pki = new TestPki())
            {
                tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext context = SigningContext();
                CertValidationPolicies policies = new CertValidationPolicies();
                policies.register(null, ValidationTests.Policy(pki, false));
                context.getConfig().setCertificateValidationPolicies(policies);
                PdfSignatureAppearance appearance = PAdESUtil.createAppearence(new PdfReader(SignPades(pki, MakePdf(), context)), null);
                LtvTimestamp.timestamp(appearance, new TestTsaClient(pki), null);
                byte[] timestamped = File.ReadAllBytes(appearance.getTempFile().getPath());
                SignatureContainer container = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(timestamped), context);

                ((Signature)container.getSignatures().get(0)).upgrade(SignatureType.ES_XL);

                java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
                container.write(output);
                byte[] upgraded = output.toByteArray();
                Assert.Equal(timestamped, upgraded.Take(timestamped.Length).ToArray());
                SignatureContainer read = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(upgraded), context);
                Assert.Equal(SignatureType.ES_XL, ((Signature)read.getSignatures().get(0)).getSignatureType());
                DocSecurityStore store = new DocSecurityStore(new PdfReader(upgraded).getCatalog().getAsDict(new PdfName("DSS")));
                var serials = Enumerable.Range(0, store.getCertificates().size()).Select(i => ((ECertificate)store.getCertificates().get(i)).getSerialNumber().ToString()).ToList();
                Assert.Contains(pki.Sub.SerialNumber.ToString(), serials);
                Assert.Contains(pki.Root.SerialNumber.ToString(), serials);
                Assert.True(store.getCRLs().size() > 0);
                Assert.True(pki.Server.Hits("crl/sub.crl") > 0);
                AssertCmsCoversTheRanges((tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESSignature)read.getSignatures().get(0), pki.Ee);
            }
        }

        /// <summary>The checkout this test file was built from (tests/Security.Tests/ is two levels down).</summary>
        internal static string RepositoryRoot([System.Runtime.CompilerServices.CallerFilePath] string sourceFile = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(sourceFile)));
        }

        [Fact]
        public void ShippedSignatureConfigTakesTheTimestampServerFromTheEnvironment()
        {
            string path = Path.Combine(RepositoryRoot(), "005_PdfSignerCoreLibrary", "config", "raldevia-signature-config.xml");
            // .ci/run presets the variable, so the environment isn't changed while other tests run.
            bool preset = Environment.GetEnvironmentVariable("RALDEVIA_TSA_URL") == "http://127.0.0.1:18080/tsa";
            if (!preset)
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
                if (!preset)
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

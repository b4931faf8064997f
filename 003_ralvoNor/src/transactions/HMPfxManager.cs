/*
 * Loads signing keys and certificates from .pfx files in a configured directory and uses them to
 * produce enveloped XAdES signatures and counter-signatures on XML documents.
 * refreshSignCertificates fills two dictionaries under the same certificate-source Id:
 * signCertificateHash holds the certificate source and signingBouncyKeyEntries holds the private
 * key. Each signing method looks up a hashKey in both and sets signingCertificate and
 * signingBouncyKeyEntry. It then builds the signature with the XML-signature library and passes
 * this object as the BaseSigner, so the library's callback to sign() uses that key. All of these
 * methods share the same mutable fields and take one static lock, so a refresh cannot clear the
 * dictionaries while a signature is in progress.
 */
using hm.common;

using hm.common.Enums;

using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections;
using System;
using torbeniaGlobals;
using kamusmSign.Configurations;
using Org.BouncyCastle.Pkcs;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.bouncy;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;

using NLog;

namespace ralvoNor.transactions
{
    /// <summary>
    /// Acts as both the certificate resource manager for the pfx resource type and the BaseSigner
    /// that the XML-signature library calls back into. The current key and certificate are kept in
    /// instance fields rather than passed along, which is why every public entry point sets them
    /// under the lock first.
    /// </summary>
    public class HMPfxManager : HMECertificateResourceManager, BaseSigner
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The field is static, so one lock is shared by every instance of this class. Refreshing,
        /// signing, counter-signing and timestamp signing never overlap, even across instances.
        /// </summary>
        static readonly object locker = new object();

        /// <summary>
        /// Overwritten with each alias examined while reading a store. After a load it holds the
        /// entry last looked at, not necessarily the one accepted for signing.
        /// </summary>
        Org.BouncyCastle.Pkcs.X509CertificateEntry signingBouncyCert;

        /// <summary>
        /// sign() always signs with this key. refreshSignCertificates leaves here the key of the
        /// last .pfx file it accepted; each signing call then sets the key of the hashKey it asks for.
        /// </summary>
        AsymmetricKeyEntry signingBouncyKeyEntry;

        /// <summary>
        /// The key of each accepted .pfx file, under its certificate's key in signCertificateHash.
        /// </summary>
        Dictionary<string, AsymmetricKeyEntry> signingBouncyKeyEntries = new Dictionary<string, AsymmetricKeyEntry>();

        /// <summary>
        /// The certificate that sign() checks against signRequestCertificate. The signing methods
        /// set it just before they set signingBouncyKeyEntry, so the two always describe the same
        /// hashKey during a signature.
        /// </summary>
        ECertificate signingCertificate;

        /// <summary>
        /// Names the signature algorithm that signData builds its signer from. getSignatureInput
        /// also uses it to derive the digest algorithm.
        /// </summary>
        string signatureAlgorithmStr = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.SIGNATURE_RSA_SHA256;

        /// <summary>
        /// Stays null until setSignRequestCertificate is called. While it is null, sign() skips the
        /// serial-number comparison.
        /// </summary>
        ECertificate signRequestCertificate = null;

        /// <summary>
        /// These four constant prefixes are the byte blocks that getPrefixForDigestAlg returns for
        /// the matching digest name, and getSignatureInput places the chosen one directly in front
        /// of the digest.
        /// </summary>
        static readonly byte[] sha1Prefix = new byte[] {0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2b, 0x0e, 0x03, 0x02, 0x1a, 0x05, 0x00,
                                                    0x04, 0x14};

        static readonly byte[] sha256Prefix = new byte[] {0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03,
                                                    0x04, 0x02, 0x01, 0x05, 0x00, 0x04, 0x20};

        static readonly byte[] sha384Prefix = new byte[] {0x30, 0x41, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03,
                                                    0x04, 0x02, 0x02, 0x05, 0x00, 0x04, 0x30};

        static readonly byte[] sha512Prefix = new byte[] {0x30, 0x51, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03,
                                                    0x04, 0x02, 0x03, 0x05, 0x00, 0x04, 0x40};

        /// <summary>
        /// Starts with an empty certificate table. Nothing can be signed until
        /// refreshSignCertificates has filled both dictionaries.
        /// </summary>
        public HMPfxManager()
        {
            ResourceType = ESignResourceType.ESIGN_TYPE_PFX;
            // signCertificateHash is replaced here with a fresh dictionary.
            // signingBouncyKeyEntries starts empty from its initializer.
            signCertificateHash = new Dictionary<string, CertificateSource>();
        }

        public java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
        {
            return null;
        }

        /// <summary>
        /// Opens a single store with an explicit password and returns the first certificate, in
        /// alias order, whose key usage allows digital signatures. Along the way it sets
        /// signingBouncyKeyEntry to that alias's key. It returns null if no alias qualifies. It
        /// does not set signingCertificate or add anything to the dictionaries.
        /// </summary>
        ECertificate getCertificateFromPfx(string aPfxFilePath, string aPassword)
        {
            FileStream fs = new FileStream(aPfxFilePath, FileMode.Open, FileAccess.Read);
            Pkcs12StoreBuilder builder = new Pkcs12StoreBuilder();
            Pkcs12Store store = builder.Build();
            store.Load(fs, aPassword.ToCharArray());
            fs.Close();
            // Aliases are walked in the order the store enumerates them, so with several
            // signing-capable entries the first one wins.
            IEnumerable aliases = store.Aliases;
            IEnumerator ienum = aliases.GetEnumerator();


            while (ienum.MoveNext())
            {
                String alias = (String)ienum.Current;
                signingBouncyCert = store.GetCertificate(alias);
                Org.BouncyCastle.X509.X509Certificate certTemp = signingBouncyCert.Certificate;

                ECertificate tmpCert = new ECertificate(certTemp.GetEncoded());
                EKeyUsage tmpKu = tmpCert.getExtensions().getKeyUsage();
                bool isDigitalSignature = tmpKu.isDigitalSignature();
                if (isDigitalSignature)
                {
                    signingBouncyKeyEntry = store.GetKey(alias);
                    return tmpCert;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the SHA-512 comparison upper-cases its input. The other names must match the
        /// constants exactly, and any other name throws RALDEVIAException.
        /// </summary>
        byte[] getPrefixForDigestAlg(String aDigestAlg)
        {
            if (aDigestAlg.Equals(Algorithms.DIGEST_SHA1))
                return sha1Prefix;
            else if (aDigestAlg.Equals(Algorithms.DIGEST_SHA256))
                return sha256Prefix;
            else if (aDigestAlg.Equals(Algorithms.DIGEST_SHA384))
                return sha384Prefix;
            else if (aDigestAlg.ToUpper().Equals(Algorithms.DIGEST_SHA512))
                return sha512Prefix;
            else
                throw new RALDEVIAException(aDigestAlg + " UnKnown digest algorithm");
        }

        /// <summary>
        /// Builds the bytes to be signed as prefix followed by digest. The digest algorithm comes
        /// from signatureAlgorithmStr, and its name picks the prefix. With a prefix of p bytes and
        /// a digest of d bytes, the result is p + d bytes: the prefix is copied to index 0 and the
        /// digest to index p.
        /// </summary>
        byte[] getSignatureInput(byte[] aData)
        {
            DigestAlg digestAlg = null;
            String digestAlgorithm = null;
            try
            {
                // Unknown algorithm names raise RALDEVIAException, which is rethrown with its
                // cause. Any other failure is rethrown as a plain Exception.
                digestAlgorithm = Algorithms.getDigestAlgOfSignatureAlg(signatureAlgorithmStr);
                digestAlg = DigestAlg.fromName(digestAlgorithm);
            }
            catch (RALDEVIAException e)
            {
                String err = Globals.logExceptions(e);
                throw new RALDEVIAException("UnKnown Digest Algorithm", e);
            }
            catch (Exception e)
            {
                String err = Globals.logExceptions(e);
                throw new Exception(digestAlg + " algorithm is not supported");
            }
            byte[] digest = DigestUtil.digest(digestAlg, aData);
            // A digest name that getPrefixForDigestAlg does not list throws there, after the
            // digest has already been computed.
            byte[] prefix = getPrefixForDigestAlg(digestAlgorithm);

            byte[] signatureInput = new byte[prefix.Length + digest.Length];
            System.Array.Copy(prefix, 0, signatureInput, 0, prefix.Length);
            System.Array.Copy(digest, 0, signatureInput, prefix.Length, digest.Length);
            return signatureInput;
        }


        /// <summary>
        /// Passing null turns the check in sign() off again. A non-null certificate stays in force
        /// for every later signature until it is replaced.
        /// </summary>
        public void setSignRequestCertificate(ECertificate signRequestCertificate)
        {
            this.signRequestCertificate = signRequestCertificate;
        }

        /// <summary>
        /// Signs with whatever key signingBouncyKeyEntry holds at the moment of the call. This is
        /// why each signing method assigns it from signingBouncyKeyEntries before calling
        /// signature.sign(this).
        /// </summary>
        byte[] signData(byte[] aData)
        {
            SignatureAlg sigAlg = SignatureAlg.fromName(signatureAlgorithmStr);
            BouncySigner pfxSigner = new BouncySigner(sigAlg);
            AsymmetricKeyParameter key = signingBouncyKeyEntry.Key;
            pfxSigner.init(key);
            byte[] sigBytes = pfxSigner.sign(aData);
            return sigBytes;
        }

        /// <summary>
        /// This is the BaseSigner callback. It refuses to sign when a request certificate is set
        /// and its serial-number hex string differs from signingCertificate's. Otherwise it returns
        /// signData's output unchanged.
        /// </summary>
        public byte[] sign(byte[] aData)
        {
            try
            {
                if (signRequestCertificate != null)
                {
                    // This line dereferences signingCertificate, so it relies on a refresh or a
                    // signing method having set it. CompareTo returns 0 only when the two serial
                    // strings are equal.
                    if (signingCertificate.getSerialNumberHex().CompareTo(signRequestCertificate.getSerialNumberHex()) != 0)
                    {
                        throw new Exception("Pfx içindeki sertifika ile imzalanmak istenen sertifika birbirinden farklı.");
                    }
                }

                return signData(aData);
            }
            catch (Exception e)
            {
                String err = Globals.logExceptions(e);
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public String getSignatureAlgorithmStr()
        {
            return signatureAlgorithmStr;
        }

        public ECertificate getSigningCertificate()
        {
            return signingCertificate;
        }


        /// <summary>
        /// Rebuilds both dictionaries from the configured directory while holding the shared lock.
        /// Each .pfx file adds at most one certificate source and key pair. Any exception stops the
        /// scan: entries from files already processed remain, files not yet reached are skipped,
        /// and the error text is added to the result.
        /// </summary>
        public override result refreshSignCertificates()
        {
            lock (locker)
            {
                result res = new result();

                try
                {
                    // Both tables are cleared together so their key sets stay in step. The signing
                    // methods index signingBouncyKeyEntries with the same hashKey they found in
                    // signCertificateHash.
                    signCertificateHash.Clear();
                    signingBouncyKeyEntries.Clear();
                    // Directory.GetFiles without a pattern returns only the directory's top-level
                    // files. Their order decides which accepted file is processed last.
                    var PfxFilePaths = Directory.GetFiles(ConfigrationManagerBridge.SignPfxFilesDir);
                    foreach (String PfxFilePath in PfxFilePaths)
                    {
                        // The extension test is case-sensitive, so a file ending in ".PFX" is
                        // skipped.
                        if (!PfxFilePath.EndsWith(".pfx"))
                        {
                            continue;
                        }
                        FileStream fs = new FileStream(PfxFilePath, FileMode.Open, FileAccess.Read);
                        Pkcs12StoreBuilder builder = new Pkcs12StoreBuilder();
                        Pkcs12Store store = builder.Build();
                        FileInfo fileinfo = new FileInfo(PfxFilePath);
                        // The store password is taken from the first six characters of the file
                        // name. For example, a file named "123456_sign.pfx" is opened with
                        // "123456". A name shorter than six characters makes Substring throw,
                        // which ends the refresh through the catch below.
                        var password = fileinfo.Name.Substring(0, 6);
                        store.Load(fs, password.ToCharArray());
                        fs.Close();
                        IEnumerable aliases = store.Aliases;

                        IEnumerator ienum = aliases.GetEnumerator();

                        // Only the first alias whose certificate has the digital-signature key
                        // usage is taken from each file, because the break below leaves the alias
                        // loop.
                        while (ienum.MoveNext())
                        {
                            String alias = (String)ienum.Current;
                            signingBouncyCert = store.GetCertificate(alias);
                            Org.BouncyCastle.X509.X509Certificate certTemp = signingBouncyCert.Certificate;

                            ECertificate tmpCert = new ECertificate(certTemp.GetEncoded());
                            EKeyUsage tmpKu = tmpCert.getExtensions().getKeyUsage();
                            bool isDigitalSignature = tmpKu.isDigitalSignature();
                            if (isDigitalSignature)
                            {
                                signingBouncyKeyEntry = store.GetKey(alias);
                                // Every accepted file overwrites signingCertificate and
                                // signingBouncyKeyEntry, so the last file in directory order
                                // decides the signing key until a signing call picks its own.
                                signingCertificate = tmpCert;


                                // The file's password is stored as the source's pin. This is the
                                // value the signing methods later require to be non-empty.
                                CertificateSource _certificateSource = new CertificateSource
                                {
                                    eSignResourceType = ESignResourceType.ESIGN_TYPE_PFX,
                                    cardType = null,
                                    certificate = tmpCert,
                                    pin = password,
                                    slot = 0,
                                    smartCard = null
                                };

                                // Dictionary.Add throws if two files produce the same Id. That
                                // would abort the rest of the refresh, leaving the first file's
                                // entries in both tables.
                                signCertificateHash.Add(_certificateSource.Id, _certificateSource);
                                signingBouncyKeyEntries.Add(_certificateSource.Id, signingBouncyKeyEntry);

                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    String err = Globals.logExceptions(e);
                    res.addError(ResourceType.ToString() + ": " + utils.AppStrings.ErrorStrings.RefreshCertificateError + ": " + e.Message);
                }

                return res;
            }

        }

        /// <summary>
        /// Creates an enveloped XAdES signature inside the element named by path and returns the
        /// modified XmlDocument in result.returnedValue. Lookup failures, validation failures and
        /// exceptions are reported as errors in the result rather than thrown.
        /// </summary>
        public override result signXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            lock (locker)
            {
                result res = new result();
                try
                {
                    XmlDocument xml = new org.w3c.dom.DomDocument();
                    xml.LoadBytearray(xmlAsByteArray);

                    XmlElement eSignatureElement = null;
                    try
                    {
                        // Each '/'-separated segment is looked up across the whole document, not
                        // under the previous segment. Only the last segment's first match is kept.
                        // For "a/b", the result is the first "b" element anywhere in the document.
                        string[] tagArr = path.Split(new char[] { '/' });
                        for (int i = 0; i < tagArr.Length; i++)
                        {
                            eSignatureElement = (XmlElement)xml.GetElementsByTagName(tagArr[i]).Item(0);
                        }
                    }
                    catch (NullReferenceException nullEx)
                    {
                        logger.Error(Logging.logPattern, "T", "", nullEx.ToString());
                        res.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return res;
                    }

                    Context ctx = new Context(ConfigrationManagerBridge.ContextPath);
                    ctx.setConfig(new Config(ConfigrationManagerBridge.XmlSignConfFilePath));
                    ctx.setDocument((org.w3c.dom.Document)xml);


                    XMLSignature signature = new XMLSignature(ctx, false);


                    string signatureId = "";
                    // Invoice and ApplicationResponse roots get an Id built from the first cbc:ID
                    // element's text. For example, an ID of "INV001" gives "Signature_INV001".
                    // Other roots get a fresh GUID. If such a root has no cbc:ID element, Item(0)
                    // is null and the exception goes to the outer catch.
                    if (xml.DocumentElement.Name == "Invoice" || xml.DocumentElement.Name == "ApplicationResponse")
                    {
                        signatureId = "Signature_" + xml.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                    }
                    else
                    {
                        signatureId = "Signature_" + Guid.NewGuid().ToString();
                    }
                    signature.setId(signatureId);


                    // The signature element is placed in the document before the reference is
                    // added. The enveloped transform below then leaves this element out of the
                    // digest computed over the whole document (URI "").
                    eSignatureElement.AppendChild((XmlNode)signature.getElement());

                    Transforms transforms = new Transforms(ctx);
                    transforms.addTransform(new Transform(ctx, TransformType.ENVELOPED.getUrl()));
                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
                    signature.getSignedInfo().setSignatureMethod(SignatureMethod.RSA_SHA256);


                    CertificateSource _certificateSource = null;
                    // A missing hashKey makes the indexer throw KeyNotFoundException, and a null
                    // hashKey makes it throw ArgumentNullException. Both are turned into the same
                    // error result.
                    try
                    {
                        _certificateSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        String err = Globals.logExceptions(ex);
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }


                    if (_certificateSource == null)
                    {
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    ECertificate _certificate = null;

                    try
                    {
                        _certificate = _certificateSource.certificate;
                    }
                    catch (Exception ex)
                    {
                        String err = Globals.logExceptions(ex);
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }


                    if (_certificate == null)
                    {
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    // sign() uses the requested certificate's own key.
                    signingCertificate = _certificate;
                    // This indexer is reached only after signCertificateHash has accepted hashKey.
                    // It relies on refreshSignCertificates having added both entries under the
                    // same Id.
                    signingBouncyKeyEntry = signingBouncyKeyEntries[hashKey];

                    // signingCertificate and signingBouncyKeyEntry have already been changed at
                    // this point. A failed validation returns an error but leaves them pointing at
                    // this certificate.
                    bool validateSignCert = validateCertificate(_certificate);

                    if (validateSignCert)
                    {
                        // For sources loaded by refreshSignCertificates, the pin is the
                        // six-character password taken from the file name.
                        if (String.IsNullOrEmpty(_certificateSource.pin))
                        {
                            res.addError("PIN bilgisi verilmemiş");
                            return res;
                        }
                        // Sertifika validasyon testlerinden geçti mi?
                        System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate = _certificate.asX509Certificate2();
                        // Both the public key and the certificate go into KeyInfo. The loop below
                        // then adds the subject name to the first X509Data element that the type
                        // check accepts, and stops there.
                        signature.addKeyInfo(_certificate.getPublicKey());
                        signature.addKeyInfo(_certificate);

                        KeyInfo keyInfo = signature.createOrGetKeyInfo();
                        int kiECount = keyInfo.getElementCount();
                        for (int i = 0; i < kiECount; i++)
                        {
                            KeyInfoElement ki = keyInfo.get(i);
                            if (ki.GetType().IsAssignableFrom(typeof(X509Data)))
                            {
                                X509Data x509Data = (X509Data)ki;
                                X509SubjectName tmpSubject = new X509SubjectName(ctx, _certificate.getSubject().stringValue());
                                x509Data.add(tmpSubject);
                                break;
                            }
                        }
                        // Every signature made here claims the fixed role "Tedarikçi" and takes
                        // its signing time from the current clock.
                        var signerRole = new SignerRole(ctx, new ClaimedRole[] { new ClaimedRole(ctx, "Tedarikçi") });
                        signature.createOrGetQualifyingProperties().getSignedSignatureProperties().setSignerRole(signerRole);
                        signature.createOrGetQualifyingProperties().getSignedSignatureProperties().setSigningTime(java.util.Calendar.getInstance());

                        // The library computes the digests and calls back into sign() on this
                        // object, which uses the key selected above. Any failure there comes back
                        // as an exception handled by the outer catch.
                        signature.sign(this);




                        // A fresh result replaces the local one, so the success result carries
                        // only the signed document.
                        res = new result();
                        res.returnedValue = xml;

                        return res;
                    }
                    else
                    {
                        res = new result();
                        res.addError("Sertifika validasyon testlerinden geçemedi...");
                        return res;
                    }
                }
                catch (Exception e)
                {
                    String err = Globals.logExceptions(e);
                    res = new result();
                    res.addError("Fatura imzalama sırasında bir hata oluştu: " + e.Message);
                    return res;
                }
            }
        }


        public override result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            throw new Exception("not implemented");
        }


        /// <summary>
        /// Adds a counter-signature to the first ds:Signature element of an already signed document
        /// and returns the library's document object in returnedValue. Unlike signXML, it runs no
        /// certificate validation and no PIN check.
        /// </summary>
        public override result signSerialXML(byte[] signedXmlAsByteArray, string hashKey)
        {
            lock (locker)
            {
                result res = new result();
                try
                {
                    // The library resolves documents from a file, so the bytes are written under a
                    // GUID-based name in the current working directory. The file is deleted after
                    // signing.
                    String fileName = Guid.NewGuid().ToString() + ".xml";
                    File.WriteAllBytes(fileName, signedXmlAsByteArray);

                    Context ctx = new Context(ConfigrationManagerBridge.ContextPath);
                    ctx.setConfig(new Config(ConfigrationManagerBridge.XmlSignConfFilePath));

                    Document document = Resolver.resolve(fileName, ctx);

                    XMLSignature originalSignature = XMLSignature.parse(document, ctx);

                    // The counter-signature gets the same enveloped transform, SHA-256 digest
                    // method and RSA-SHA256 signature method as a first signature.
                    XMLSignature counterSignature = originalSignature.createCounterSignature();

                    Transforms transforms = new Transforms(ctx);
                    transforms.addTransform(new Transform(ctx, TransformType.ENVELOPED.getUrl()));
                    counterSignature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
                    counterSignature.getSignedInfo().setSignatureMethod(SignatureMethod.RSA_SHA256);

                    string origSignId = "";
                    // A plain XmlDocument is parsed from the same bytes only to read the original
                    // signature's Id. If the element or its Id attribute is missing, an exception
                    // reaches the outer catch.
                    XmlDocument xdoc1 = new XmlDocument();
                    xdoc1.LoadBytearray(signedXmlAsByteArray);
                    // Retrieve all Signature elements
                    XmlNodeList nodes = xdoc1.GetElementsByTagName("ds:Signature");
                    XmlNode nodeSig = nodes[0];
                    origSignId = nodeSig.Attributes["Id"].Value;
                    // For example, an original signature Id of "Signature_INV001" gives
                    // "Counter_Signature_INV001".
                    counterSignature.setId("Counter_" + origSignId);

                    CertificateSource _certificateSource = null;
                    try
                    {
                        _certificateSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        String err = Globals.logExceptions(ex);
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }


                    if (_certificateSource == null)
                    {
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    ECertificate _certificate = null;

                    try
                    {
                        _certificate = _certificateSource.certificate;
                    }
                    catch (Exception ex)
                    {
                        String err = Globals.logExceptions(ex);
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }


                    if (_certificate == null)
                    {
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    // sign() uses the requested certificate's own key.
                    signingCertificate = _certificate;
                    // As in signXML, the key and certificate are switched to the hashKey's pair
                    // before sign() can be called back.
                    signingBouncyKeyEntry = signingBouncyKeyEntries[hashKey];

                    counterSignature.addKeyInfo(_certificate);

                    KeyInfo keyInfo = counterSignature.createOrGetKeyInfo();
                    int kiECount = keyInfo.getElementCount();
                    for (int i = 0; i < kiECount; i++)
                    {
                        KeyInfoElement ki = keyInfo.get(i);
                        if (ki.GetType().IsAssignableFrom(typeof(X509Data)))
                        {
                            X509Data x509Data = (X509Data)ki;
                            X509SubjectName tmpSubject = new X509SubjectName(ctx, _certificate.getSubject().stringValue());
                            x509Data.add(tmpSubject);
                            break;
                        }
                    }
                    var signerRole = new SignerRole(ctx, new ClaimedRole[] { new ClaimedRole(ctx, "Tedarikçi") });
                    counterSignature.createOrGetQualifyingProperties().getSignedSignatureProperties().setSignerRole(signerRole);
                    // Here the public key is added as a KeyValue element after the subject name
                    // loop, whereas signXML adds it through addKeyInfo before the certificate.
                    counterSignature.createOrGetKeyInfo().add(new KeyValue(ctx, _certificate.getPublicKey()));
                    counterSignature.createOrGetQualifyingProperties().getSignedSignatureProperties().setSigningTime(java.util.Calendar.getInstance());

                    // Signing happens before File.Delete, so the resolved file is still on disk
                    // while the library reads it.
                    counterSignature.sign(this);
                    File.Delete(fileName);

                    res.returnedValue = counterSignature.getDocument();

                    return res;
                }
                catch (Exception e)
                {
                    String err = Globals.logExceptions(e);
                    res = new result();
                    res.addError("Seri imzalama sırasında bir hata oluştu: " + e.Message);
                    return res;
                }
            }
        }


        /// <summary>
        /// Follows the same steps and produces the same result as signXML for the same input. The
        /// difference is that it also has the out parameter timestamp.
        /// </summary>
        public override result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp)
        {
            lock (locker)
            {
                result res = new result();
                // An out parameter must be assigned on every return path, including the early
                // error returns below, so it is set before anything else.
                timestamp = null;
                try
                {
                    XmlDocument xml = new org.w3c.dom.DomDocument();
                    xml.LoadBytearray(xmlAsByteArray);

                    XmlElement eSignatureElement = null;
                    try
                    {
                        string[] tagArr = path.Split(new char[] { '/' });
                        for (int i = 0; i < tagArr.Length; i++)
                        {
                            eSignatureElement = (XmlElement)xml.GetElementsByTagName(tagArr[i]).Item(0);
                        }
                    }
                    catch (NullReferenceException nullEx)
                    {
                        logger.Error(Logging.logPattern, "T", "", nullEx.ToString());
                        res.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return res;
                    }

                    Context ctx = new Context(ConfigrationManagerBridge.ContextPath);
                    ctx.setConfig(new Config(ConfigrationManagerBridge.XmlSignConfFilePath));
                    ctx.setDocument((org.w3c.dom.Document)xml);


                    XMLSignature signature = new XMLSignature(ctx, false);


                    string signatureId = "";
                    // Same Id rule as in signXML: the first cbc:ID text for Invoice and
                    // ApplicationResponse roots, a GUID for all others.
                    if (xml.DocumentElement.Name == "Invoice" || xml.DocumentElement.Name == "ApplicationResponse")
                    {
                        signatureId = "Signature_" + xml.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                    }
                    else
                    {
                        signatureId = "Signature_" + Guid.NewGuid().ToString();
                    }
                    signature.setId(signatureId);


                    eSignatureElement.AppendChild((XmlNode)signature.getElement());

                    Transforms transforms = new Transforms(ctx);
                    transforms.addTransform(new Transform(ctx, TransformType.ENVELOPED.getUrl()));
                    signature.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);
                    signature.getSignedInfo().setSignatureMethod(SignatureMethod.RSA_SHA256);


                    CertificateSource _certificateSource = null;
                    try
                    {
                        _certificateSource = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        String err = Globals.logExceptions(ex);
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }


                    if (_certificateSource == null)
                    {
                        res.addError("Talep edilen e-imza referansı bulunamadı");
                        return res;
                    }

                    ECertificate _certificate = null;

                    try
                    {
                        _certificate = _certificateSource.certificate;
                    }
                    catch (Exception ex)
                    {
                        String err = Globals.logExceptions(ex);
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }


                    if (_certificate == null)
                    {
                        res.addError("Talep edilen sertifika bulunamadı");
                        return res;
                    }
                    // sign() uses the requested certificate's own key.
                    signingCertificate = _certificate;
                    // Both dictionaries are indexed with the same hashKey. The first lookup has
                    // already confirmed that the key exists.
                    signingBouncyKeyEntry = signingBouncyKeyEntries[hashKey];

                    bool validateSignCert = validateCertificate(_certificate);

                    if (validateSignCert)
                    {
                        if (String.IsNullOrEmpty(_certificateSource.pin))
                        {
                            res.addError("PIN bilgisi verilmemiş");
                            return res;
                        }
                        // Sertifika validasyon testlerinden geçti mi?
                        System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate = _certificate.asX509Certificate2();
                        signature.addKeyInfo(_certificate.getPublicKey());
                        signature.addKeyInfo(_certificate);

                        KeyInfo keyInfo = signature.createOrGetKeyInfo();
                        int kiECount = keyInfo.getElementCount();
                        for (int i = 0; i < kiECount; i++)
                        {
                            KeyInfoElement ki = keyInfo.get(i);
                            if (ki.GetType().IsAssignableFrom(typeof(X509Data)))
                            {
                                X509Data x509Data = (X509Data)ki;
                                X509SubjectName tmpSubject = new X509SubjectName(ctx, _certificate.getSubject().stringValue());
                                x509Data.add(tmpSubject);
                                break;
                            }
                        }
                        var signerRole = new SignerRole(ctx, new ClaimedRole[] { new ClaimedRole(ctx, "Tedarikçi") });
                        signature.createOrGetQualifyingProperties().getSignedSignatureProperties().setSignerRole(signerRole);
                        signature.createOrGetQualifyingProperties().getSignedSignatureProperties().setSigningTime(java.util.Calendar.getInstance());

                        // The callback to sign() runs with the key chosen for hashKey, and the
                        // shared lock keeps a refresh from changing it meanwhile.
                        signature.sign(this);




                        // On success the result holds only the signed XmlDocument, and timestamp
                        // keeps the value it was given at entry.
                        res = new result();
                        res.returnedValue = xml;

                        return res;
                    }
                    else
                    {
                        res = new result();
                        res.addError("Sertifika validasyon testlerinden geçemedi...");
                        return res;
                    }
                }
                catch (Exception e)
                {
                    String err = Globals.logExceptions(e);
                    res = new result();
                    res.addError("Fatura imzalama sırasında bir hata oluştu: " + e.Message);
                    return res;
                }
            }
        }


    }
}

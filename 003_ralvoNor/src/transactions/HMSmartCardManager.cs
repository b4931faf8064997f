/*
 * Finds signing certificates on PKCS#11 smart cards and uses them to put XAdES signatures into
 * XML. refreshSignCertificates rebuilds signCertificateHash by scanning every configured card type
 * and slot, storing each certificate with its card type, slot and card object but no PIN. signXML
 * and signXmlWithTimestamp look an entry up by hashKey, open a new session on its slot, log in
 * with the entry's PIN and attach an enveloped signature; signSerialXML adds a counter-signature
 * to an already signed document. Every method here that touches the dictionary or a card holds one
 * static lock, so refresh and signing never overlap.
 */
using hm.common;
using hm.common.Enums;
using ralvoNor.utils;
using torbeniaGlobals;
using kamusmSign.Configurations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.config;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;

namespace ralvoNor.transactions
{
    /// <summary>
    /// Card sessions are opened inside each call rather than kept on the instance; the only state
    /// these methods share is the certificate dictionary and the fields of its entries, such as pin
    /// and algorithm.
    /// </summary>
    public class HMSmartCardManager : HMECertificateResourceManager
    {
        public class CouldNoteDetectSmartCardException : Exception
        {
            public CouldNoteDetectSmartCardException()
                :
                base(AppStrings.ErrorStrings.CouldNotDetectSmartCard)
            {
            }
        }

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so it serializes calls across every manager instance in the process, not only
        /// within one object.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// the method to refresh imda smart cards.
        /// </summary>
        /// <returns></returns>
        public override result refreshSignCertificates()
        {
            lock (locker)
            {
                // Errors are collected in the result instead of thrown; only an exception that
                // escapes the per-type and per-slot handlers reaches the outer catch and adds one.
                result _result = new result();
                try
                {
                    // Cleared first, so entries for cards that are gone disappear; any PIN stored
                    // on an old entry is lost as well, since every new entry is created with pin
                    // null.
                    signCertificateHash.Clear();

                    #region Akıllı kartları yükleme
                    // Kartları bul
                    SmartCardConfigParser parser = new SmartCardConfigParser();
                    // A missing or unreadable config file is silently ignored, and CardType keeps
                    // whatever card type configuration it already had, because applyCardTypeConfig
                    // is then never called.
                    try
                    {
                        FileStream myFs = new FileStream(ConfigrationManagerBridge.SmartCardConfigFilePath, FileMode.Open, FileAccess.Read);
                        java.util.List cardTypeConfigs = parser.readConfig(new java.io.InputStreamWrapper(myFs));
                        CardType.applyCardTypeConfig(cardTypeConfigs);
                    }
                    catch
                    {
                    }
                    List<SmartCard> smartCards = new List<SmartCard>();
                    // A card type whose SmartCard constructor throws is logged, reported on the
                    // console and skipped, so one failing type does not stop the scan of the
                    // others.
                    foreach (CardType cardType in CardType.getCardTypes())
                    {
                        try
                        {
                            SmartCard sc = new SmartCard(cardType);
                            smartCards.Add(sc);
                            Console.WriteLine("* " + cardType.getName() + " found");
                        }
                        catch (Exception ee)
                        {
                            logger.Error(Logging.logPattern, "T", "", ee.ToString());
                            Console.WriteLine("  " + cardType.getName() + " not found");
                        }
                    }
                    // bulunan kartlar için , kartlardaki imzalama sertifikalarını bulmak için bakıyoruz 
                    foreach (SmartCard smartCard in smartCards)
                    {
                        // Each slot is handled on its own: any failure in the try below, including
                        // a session that could not be opened, silently skips only that slot.
                        long[] slots = smartCard.getSlotList();
                        foreach (long slot in slots)
                        {
                            // Stays 0 until a session opens; the finally block uses this to decide
                            // whether there is a session to close.
                            long sid = 0;
                            try
                            {
                                // A CKR_FUNCTION_FAILED error is retried after a one-second pause
                                // up to five times, so a slot gets at most six attempts and about
                                // five seconds of waiting; any other error, or a sixth failure, is
                                // logged and rethrown to the slot's catch.
                                int tryCount = 5;
                                while (true)
                                {
                                    try
                                    {
                                        sid = smartCard.openSession(slot);
                                        break;
                                    }
                                    catch (Exception x)
                                    {
                                        // The match is on the exact exception message text, not on
                                        // an error code.
                                        if (x.Message == "CKR_FUNCTION_FAILED" && tryCount > 0)
                                        {
                                            tryCount--;
                                            Thread.Sleep(1000);
                                        }
                                        else
                                        {
                                            Globals.logExceptions(x);
                                            throw;
                                        }
                                    }
                                }
                                // Only signature certificates are collected; with none, the slot
                                // adds nothing and its session is still closed.
                                java.util.List certs = smartCard.getSignatureCertificates(sid);
                                if (certs.size() > 0)
                                {
                                    foreach (byte[] cert in certs)
                                    {
                                        ECertificate ecert = new ECertificate(cert);

                                        // pin is left null here; the signing methods refuse this
                                        // entry until a PIN has been stored on it.
                                        CertificateSource certificate = new CertificateSource()
                                        {
                                            eSignResourceType = ESignResourceType.SmartCard,
                                            cardType = smartCard.getCardType(),
                                            certificate = ecert,
                                            pin = null,
                                            slot = slot,
                                            smartCard = smartCard
                                        };
                                        // Dictionary.Add throws on a duplicate Id; that exception
                                        // lands in the empty slot catch, so the rest of that
                                        // slot's certificates are dropped while those already
                                        // added stay.
                                        signCertificateHash.Add(certificate.Id, certificate);

                                    }
                                }
                            }
                            catch
                            {

                            }
                            finally
                            {
                                // Closed in finally so a session opened for a slot is released
                                // whether reading certificates succeeded or not.
                                if (sid > 0)
                                {

                                    smartCard.closeSession(sid);
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // Reached for exceptions outside the per-type and per-slot handlers, for
                    // example from getSlotList; entries added before the failure remain in the
                    // dictionary, and the message is prefixed with ResourceType.
                    string s = Globals.logExceptions(e);
                    _result.addError(ResourceType.ToString() + ", " + AppStrings.ErrorStrings.RefreshCertificateError + ": " + e.Message);
                }

                // konsoldan kart bilgisi basma
                foreach (var item in signCertificateHash)
                {
                    // Runs after the error path too, so whatever entries were added before a
                    // failure are still printed.
                    Console.WriteLine(string.Format("kartipi: {0}", item.Value.cardType.getName()));
                    Console.WriteLine(string.Format("slot: {0}", item.Value.slot));
                    Console.WriteLine(string.Format("firma: {0}", item.Value.certificate.getSubject().getCommonNameAttribute()));
                    Console.WriteLine(string.Format("vkn: {0}", item.Value.certificate.getSubject().getSerialNumberAttribute()));
                    Console.WriteLine(string.Format("srtfk serino: {0}", item.Value.certificate.getSerialNumber()));
                    try
                    {
                        // Reading the token serial can fail; the error is swallowed so the
                        // remaining entries still print. The returned bytes are decoded as ASCII.
                        Console.WriteLine(string.Format("token serino: {0}", Encoding.ASCII.GetString(item.Value.smartCard.getTokenSerialNo(item.Value.slot))));
                    }
                    catch { }
                    Console.WriteLine();
                }

                // The certificates live only in signCertificateHash; the result carries errors, if
                // any.
                return _result;
            }
        }

        /// <summary>
        /// to sign xml in smart card with time stamp
        /// </summary>
        /// <param name="xmlAsByteArray"></param>
        /// <param name="hashKey"></param>
        /// <param name="path"></param>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public override result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp)
        {
            lock (locker)
            {
                result _result = new result();
                // Set before any work so every early return leaves it null; it is assigned only
                // after sign succeeds.
                timestamp = null;

                try
                {
                    // imzalama işleminde Xml in imzaya girmesini basitleştirmek için Document tipinde formata çevirdik.
                    XmlDocument doc = new org.w3c.dom.DomDocument();
                    doc.LoadBytearray(xmlAsByteArray);

                    XmlElement elem = null;
                    try
                    {
                        // Each '/'-separated segment is looked up across the whole document and
                        // elem is overwritten each time, so only the last segment picks the
                        // target: for "a/b/c", elem is the first c element anywhere. A null path
                        // throws NullReferenceException from Split and is reported by this catch;
                        // a name with no match leaves elem null, which then fails at AppendChild
                        // and ends in the outer catch.
                        string[] pathSplit = path.Split('/');
                        for (int i = 0; i < pathSplit.Length; i++)
                        {
                            elem = (XmlElement)doc.GetElementsByTagName(pathSplit[i]).Item(0);
                        }
                    }
                    catch (NullReferenceException ex)
                    {
                        logger.Error(Logging.logPattern, "T", "", ex.ToString());

                        _result.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return _result;
                    }


                    // önce Context dosyasını ayarlıyoruz. Bu dosya imzalanacak xml tiplerini içeriyor
                    Context context = new Context(ConfigrationManagerBridge.ContextPath);

                    // ayrıca config dosyasıda mevcut, imza algoritmalarını tanımlıyor.
                    context.setConfig(new Config(ConfigrationManagerBridge.XmlSignConfFilePath));

                    // xade imzalayacağız, xade imza oluşturan sınıf, parametre ayarları
                    context.setDocument((org.w3c.dom.Document)doc);
                    XMLSignature xadesT = new XMLSignature(context, false);
                    string id = "";
                    // Documents whose root is Invoice or ApplicationResponse get a fixed signature
                    // Id from their first cbc:ID element, e.g. cbc:ID INV001 gives
                    // Signature_INV001; any other root gets a random GUID. A matching root with no
                    // cbc:ID throws here and ends in the outer catch.
                    if (doc.DocumentElement.Name == "Invoice" || doc.DocumentElement.Name == "ApplicationResponse")
                    {
                        id = "Signature_" + doc.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                    }
                    else
                    {
                        id = "Signature_" + Guid.NewGuid().ToString();
                    }

                    xadesT.setId(id);
                    // The Signature element is attached to the target before the reference is
                    // built and before signing, so it sits inside the document being signed; the
                    // enveloped transform below is what keeps it out of the digest.
                    elem.AppendChild((XmlNode)xadesT.getElement());

                    // Hangi Transform türlerinde imzalayacağımızı set ettik.
                    Transforms transforms = new Transforms(context);
                    transforms.addTransform(new Transform(context, TransformType.ENVELOPED.getUrl()));
                    // İmzalama işlemi sırasında hashleme işleminde referans verilecek
                    // dosya veya xml parçaları
                    xadesT.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);


                    // sign edecek algoritma tipini söylüyoruz
                    xadesT.getSignedInfo().setSignatureMethod(SignatureMethod.RSA_SHA256);


                    CertificateSource certificate = null;
                    try
                    {
                        // The indexer throws KeyNotFoundException for an unknown key and
                        // ArgumentNullException for a null key; both end in this catch.
                        certificate = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        string s = Globals.logExceptions(ex);
                        _result.addError("Talep edilen e-imza referansı bulunamadı");
                        return _result;
                    }

                    // Covers a key that is present but maps to a null entry.
                    if (certificate == null)
                    {
                        _result.addError("Talep edilen e-imza referansı bulunamadı");
                        return _result;
                    }

                    ECertificate eCert = null;
                    try
                    {
                        eCert = certificate.certificate;
                    }
                    catch (Exception ex)
                    {
                        string s = Globals.logExceptions(ex);
                        _result.addError("Talep edilen sertifika bulunamadı");
                        return _result;
                    }

                    if (eCert == null)
                    {
                        _result.addError("Talep edilen sertifika bulunamadı");
                        return _result;
                    }

                    // sertifika doğrulanıyor
                    if (validateCertificate(eCert))
                    {
                        // source token olarak akıllı kartımızı gösteriyoruz
                        if (String.IsNullOrEmpty(certificate.pin))
                        {
                            // Entries come from refreshSignCertificates with pin null, so this
                            // error is returned until a PIN is stored on the entry; the check runs
                            // before the card is touched.
                            _result.addError("PIN bilgisi verilmemiş");
                            return _result;
                        }

                        IBaseSmartCard cardCard = null;
                        try
                        {
                            // A new P11SmartCard for the entry's card type is used, not the
                            // SmartCard object kept from the refresh, and the session is opened on
                            // the slot recorded during the refresh.
                            cardCard = new P11SmartCard(certificate.cardType);
                            cardCard.openSession(certificate.slot);
                        }
                        catch (Exception ex)
                        {
                            string s = Globals.logExceptions(ex);
                            _result.addError("İmza cihazına erişilemedi");
                            return _result;
                        }

                        try
                        {
                            cardCard.login(certificate.pin);
                        }
                        catch (Exception ex)
                        {
                            string s = Globals.logExceptions(ex);
                            cardCard.closeSession();
                            // No logout is needed because login failed. Clearing the stored PIN
                            // makes later calls stop at the missing-PIN check instead of trying
                            // the same PIN on the card again.
                            certificate.pin = null;
                            _result.addError("Verilen PIN ile imzalayıcı oturumu açılamadı");
                            return _result;
                        }

                        // source kısmındada akıllı kart belli oldu, artık sertifika gösterip buradan 
                        // signer alabiliriz.
                        BaseSigner signer = null;
                        System.Security.Cryptography.X509Certificates.X509Certificate2 cert = null;
                        try
                        {
                            // certificate.algorithm is whatever the entry currently holds;
                            // signSerialXML overwrites it by key type, so an earlier
                            // counter-signing call decides the signer algorithm here.
                            signer = cardCard.getSigner(eCert.asX509Certificate(), certificate.algorithm);


                            cert = eCert.asX509Certificate2();
                            // Both the public key and the certificate go into KeyInfo; the loop
                            // below finds the X509Data element among the KeyInfo elements and adds
                            // the subject name to it.
                            xadesT.addKeyInfo(eCert.getPublicKey());
                            xadesT.addKeyInfo(eCert);

                            // Bu qualifying kısmı xades imza için olmazsa olmaz kısımlar, bunlarda
                            // erişilerek set edilen propertyler XAdesSignature içerisinde imzaya eklenecek
                            // xml bloğu olarak XAdesSignature.Element ile alınıyor.
                            KeyInfo ki = xadesT.createOrGetKeyInfo();
                            int cnt = ki.getElementCount();
                            for (int i = 0; i < cnt; i++)
                            {
                                KeyInfoElement kie = ki.get(i);
                                // The test holds when the element's runtime type is X509Data or
                                // one of its base types; the break means only the first match gets
                                // the subject name.
                                if (kie.GetType().IsAssignableFrom(typeof(X509Data)))
                                {
                                    X509Data x509Data = (X509Data)kie;
                                    X509SubjectName x509SubjectName = new X509SubjectName(context, eCert.getSubject().stringValue());
                                    x509Data.add(x509SubjectName);
                                    break;
                                }
                            }

                            SignerRole role = new SignerRole(context,
                        new ClaimedRole[]{
                          new ClaimedRole(context,"Tedarikçi")
                    });
                            xadesT.createOrGetQualifyingProperties().getSignedSignatureProperties().setSignerRole(role);
                            // The signing time is the local clock at this moment, taken before the
                            // card signs.
                            xadesT.createOrGetQualifyingProperties().getSignedSignatureProperties().setSigningTime(java.util.Calendar.getInstance());

                        }
                        catch (Exception ex)
                        {
                            string s = Globals.logExceptions(ex);

                            // The session is logged in at this point, so logout comes before
                            // closeSession.
                            cardCard.logout();
                            cardCard.closeSession();

                            _result.addError("Cihazdan imza bilgisi alınamadı");
                            return _result;
                        }

                        // imzaya hazır signer ı imzalayıcı fonksiyonuna veriyoruz
                        try
                        {
                            xadesT.sign(signer);

                            // The out value is the signing-time property written above, converted
                            // through epoch milliseconds to a local DateTime. It is read before
                            // upgradeToXAdES_T, so if the upgrade throws, timestamp is already set
                            // while the result carries an error.
                            timestamp = DateTimeOffset.FromUnixTimeMilliseconds(xadesT.getQualifyingProperties().getSignedSignatureProperties().getSigningTime().toGregorianCalendar().getTimeInMillis()).LocalDateTime;
                            // The upgrade runs inside the same try as sign, while the card session
                            // is still open; the finally below closes the session only after both
                            // steps.
                            xadesT.upgradeToXAdES_T();
                        }
                        finally
                        {
                            cardCard.logout();
                            cardCard.closeSession();
                        }


                        // The returned value is the same XmlDocument that was loaded, now holding
                        // the signature element under the target.
                        _result.returnedValue = doc;
                        return _result;
                    }
                    else
                    {
                        _result.addError("Sertifika validasyon testlerinden geçemedi...");
                        return _result;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from sign or from the upgrade end here, after the card session
                    // is logged out and closed.
                    logger.Error(Logging.logPattern, "T", "", ex.ToString());

                    _result.addError("İmzalama sırasında bir hata oluştu: " + ex.Message);
                    return _result;
                }


            }
        }


        // imzalanacak xml byte array olarak geliyor 
        // path xml içerisindeki hangi elementin altına imzamız eklenecek onu gösteriyor
        public override result signXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            // Same flow as signXmlWithTimestamp up to and including sign, but it stops there: no
            // XAdES-T upgrade and no timestamp output.
            lock (locker)
            {
                result _result = new result();

                try
                {
                    // imzalama işleminde Xml in imzaya girmesini basitleştirmek için Document tipinde formata çevirdik.
                    XmlDocument doc = new org.w3c.dom.DomDocument();
                    doc.LoadBytearray(xmlAsByteArray);

                    XmlElement elem = null;
                    try
                    {
                        // As in signXmlWithTimestamp, only the last path segment selects the
                        // target element, and a null path is reported by this catch.
                        string[] pathSplit = path.Split('/');
                        for (int i = 0; i < pathSplit.Length; i++)
                        {
                            elem = (XmlElement)doc.GetElementsByTagName(pathSplit[i]).Item(0);
                        }
                    }
                    catch (NullReferenceException ex)
                    {
                        logger.Error(Logging.logPattern, "T", "", ex.ToString());

                        _result.addError("Xml içinde imzanın ekleneceği ds:Signature veya oa:Signature bloğu bulunamadı.");
                        return _result;
                    }


                    // önce Context dosyasını ayarlıyoruz. Bu dosya imzalanacak xml tiplerini içeriyor
                    Context context = new Context(ConfigrationManagerBridge.ContextPath);

                    // ayrıca config dosyasıda mevcut, imza algoritmalarını tanımlıyor.
                    context.setConfig(new Config(ConfigrationManagerBridge.XmlSignConfFilePath));

                    // xade imzalayacağız, xade imza oluşturan sınıf, parametre ayarları
                    context.setDocument((org.w3c.dom.Document)doc);
                    XMLSignature xadesT = new XMLSignature(context, false);
                    string id = "";
                    // The Id rule matches signXmlWithTimestamp, so signing the same invoice twice
                    // produces the same Signature Id.
                    if (doc.DocumentElement.Name == "Invoice" || doc.DocumentElement.Name == "ApplicationResponse")
                    {
                        id = "Signature_" + doc.GetElementsByTagName("cbc:ID").Item(0).InnerText;
                    }
                    else
                    {
                        id = "Signature_" + Guid.NewGuid().ToString();
                    }

                    xadesT.setId(id);
                    elem.AppendChild((XmlNode)xadesT.getElement());

                    // Hangi Transform türlerinde imzalayacağımızı set ettik.
                    Transforms transforms = new Transforms(context);
                    transforms.addTransform(new Transform(context, TransformType.ENVELOPED.getUrl()));
                    // İmzalama işlemi sırasında hashleme işleminde referans verilecek
                    // dosya veya xml parçaları
                    xadesT.addDocument("", "text/xml", transforms, DigestMethod.SHA_256, false);


                    // sign edecek algoritma tipini söylüyoruz
                    xadesT.getSignedInfo().setSignatureMethod(SignatureMethod.RSA_SHA256);


                    CertificateSource certificate = null;
                    try
                    {
                        // Lookup failures from the indexer, including an unknown or null hashKey,
                        // become the reference-not-found error.
                        certificate = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        string s = Globals.logExceptions(ex);
                        _result.addError("Talep edilen e-imza referansı bulunamadı");
                        return _result;
                    }

                    if (certificate == null)
                    {
                        _result.addError("Talep edilen e-imza referansı bulunamadı");
                        return _result;
                    }

                    ECertificate eCert = null;
                    try
                    {
                        eCert = certificate.certificate;
                    }
                    catch (Exception ex)
                    {
                        string s = Globals.logExceptions(ex);
                        _result.addError("Talep edilen sertifika bulunamadı");
                        return _result;
                    }

                    if (eCert == null)
                    {
                        _result.addError("Talep edilen sertifika bulunamadı");
                        return _result;
                    }

                    // sertifika doğrulanıyor
                    if (validateCertificate(eCert))
                    {
                        // source token olarak akıllı kartımızı gösteriyoruz
                        if (String.IsNullOrEmpty(certificate.pin))
                        {
                            // The PIN must already be stored on the dictionary entry; no card
                            // access happens before this check.
                            _result.addError("PIN bilgisi verilmemiş");
                            return _result;
                        }

                        IBaseSmartCard cardCard = null;
                        try
                        {
                            cardCard = new P11SmartCard(certificate.cardType);
                            cardCard.openSession(certificate.slot);
                        }
                        catch (Exception ex)
                        {
                            string s = Globals.logExceptions(ex);
                            _result.addError("İmza cihazına erişilemedi");
                            return _result;
                        }
                        try
                        {
                            cardCard.login(certificate.pin);
                        }
                        catch (Exception ex)
                        {
                            string s = Globals.logExceptions(ex);
                            cardCard.closeSession();
                            // Clearing the PIN on the shared entry affects signXmlWithTimestamp
                            // and signSerialXML too, since they read the same entry.
                            certificate.pin = null;
                            _result.addError("Verilen PIN ile imzalayıcı oturumu açılamadı");
                            return _result;
                        }

                        // source kısmındada akıllı kart belli oldu, artık sertifika gösterip buradan 
                        // signer alabiliriz.
                        BaseSigner signer = null;
                        System.Security.Cryptography.X509Certificates.X509Certificate2 cert = null;
                        try
                        {
                            // The signer algorithm again comes from the entry, possibly as last
                            // set by signSerialXML.
                            signer = cardCard.getSigner(eCert.asX509Certificate(), certificate.algorithm);


                            cert = eCert.asX509Certificate2();
                            xadesT.addKeyInfo(eCert.getPublicKey());
                            xadesT.addKeyInfo(eCert);

                            // Bu qualifying kısmı xades imza için olmazsa olmaz kısımlar, bunlarda
                            // erişilerek set edilen propertyler XAdesSignature içerisinde imzaya eklenecek
                            // xml bloğu olarak XAdesSignature.Element ile alınıyor.
                            KeyInfo ki = xadesT.createOrGetKeyInfo();
                            int cnt = ki.getElementCount();
                            for (int i = 0; i < cnt; i++)
                            {
                                KeyInfoElement kie = ki.get(i);
                                if (kie.GetType().IsAssignableFrom(typeof(X509Data)))
                                {
                                    X509Data x509Data = (X509Data)kie;
                                    X509SubjectName x509SubjectName = new X509SubjectName(context, eCert.getSubject().stringValue());
                                    x509Data.add(x509SubjectName);
                                    break;
                                }
                            }

                            SignerRole role = new SignerRole(context,
                        new ClaimedRole[]{
                          new ClaimedRole(context,"Tedarikçi")
                    });
                            xadesT.createOrGetQualifyingProperties().getSignedSignatureProperties().setSignerRole(role);
                            xadesT.createOrGetQualifyingProperties().getSignedSignatureProperties().setSigningTime(java.util.Calendar.getInstance());

                        }
                        catch (Exception ex)
                        {
                            string s = Globals.logExceptions(ex);

                            cardCard.logout();
                            cardCard.closeSession();

                            _result.addError("Cihazdan imza bilgisi alınamadı");
                            return _result;
                        }

                        // imzaya hazır signer ı imzalayıcı fonksiyonuna veriyoruz
                        try
                        {
                            // Logout and close run even if sign throws; the exception then reaches
                            // the outer catch and becomes a signing error.
                            xadesT.sign(signer);
                        }
                        finally
                        {
                            cardCard.logout();
                            cardCard.closeSession();
                        }

                        // On success the result carries the modified XmlDocument and no errors.
                        _result.returnedValue = doc;
                        return _result;
                    }
                    else
                    {
                        _result.addError("Sertifika validasyon testlerinden geçemedi...");
                        return _result;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(Logging.logPattern, "T", "", ex.ToString());

                    _result.addError("İmzalama sırasında bir hata oluştu: " + ex.Message);
                    return _result;
                }


            }
        }


        // imzalanacak xml byte array olarak geliyor 
        // path xml içerisindeki hangi elementin altına imzamız eklenecek onu gösteriyor
        public override result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path)
        {
            // Every call throws a plain Exception rather than returning a result with errors, so
            // callers see an exception, not an error entry.
            throw new Exception("not implemented");
        }

        // parametre olarak önceden imzalanmış bir Document type xml geliyor, İmzalayanın ECC veya RSA olduğu karıştırılarak imzaya girmeyi engelliyoruz
        public override result signSerialXML(byte[] signedXmlAsByteArray, string hashKey)
        {
            lock (locker)
            {
                result _result = new result();

                try
                {

                    // Resolver.resolve reads from a file path, so the bytes are written to a
                    // uniquely named file in the current directory. It is deleted only after
                    // signing succeeds or when no PIN is given.
                    string key = Guid.NewGuid().ToString() + ".xml";
                    File.WriteAllBytes(key, signedXmlAsByteArray);

                    // önce Context dosyasını ayarlıyoruz. Bu dosya imzalanacak xml tiplerini içeriyor
                    Context context = new Context(ConfigrationManagerBridge.ContextPath);

                    // ayrıca config dosyasıda mevcut, imza algoritmalarını tanımlıyor.
                    context.setConfig(new Config(ConfigrationManagerBridge.XmlSignConfFilePath));

                    // The resolved Document is what the counter-signature is added to and what is
                    // returned at the end; the XmlDocument loaded below serves only to read the
                    // Id.
                    Document doc = Resolver.resolve(key, context);
                    // xade imzalayacağız, xade imza oluşturan sınıf, parametre ayarları
                    XMLSignature xadesT = XMLSignature.parse(doc, context);

                    // daha önceden imzalı xml in imzasına girsin
                    XMLSignature counterSign = xadesT.createCounterSignature();

                    Transforms transforms = new Transforms(context);
                    transforms.addTransform(new Transform(context, TransformType.ENVELOPED.getUrl()));
                    counterSign.getSignedInfo().getReference(1).setTransforms(transforms);

                    // sign edecek algoritma tipini söylüyoruz
                    counterSign.getSignedInfo().setSignatureMethod(SignatureMethod.RSA_SHA256);

                    string id = "";
                    XmlDocument xmlDoc = new XmlDocument();
                    // The same bytes are parsed a second time to read the Id attribute of the
                    // first ds:Signature element; e.g. Id Signature_INV001 gives the
                    // counter-signature Id Counter_Signature_INV001. A document whose signature
                    // element has another prefix or no Id attribute throws here and is reported by
                    // the outer catch.
                    xmlDoc.LoadBytearray(signedXmlAsByteArray);
                    XmlNodeList SignNodes = xmlDoc.GetElementsByTagName("ds:Signature");
                    XmlNode SignNode = SignNodes[0];
                    id = SignNode.Attributes["Id"].Value;

                    counterSign.setId("Counter_" + id);

                    CertificateSource certificate = null;
                    try
                    {
                        // Lookup failures for an unknown or null hashKey become the
                        // reference-not-found error, as in signXML.
                        certificate = signCertificateHash[hashKey];
                    }
                    catch (Exception ex)
                    {
                        string s = Globals.logExceptions(ex);
                        _result.addError("Talep edilen e-imza referansı bulunamadı");
                        return _result;
                    }

                    if (certificate == null)
                    {
                        _result.addError("Talep edilen e-imza referansı bulunamadı");
                        return _result;
                    }

                    ECertificate eCert = null;
                    try
                    {
                        eCert = certificate.certificate;
                    }
                    catch (Exception ex)
                    {
                        string s = Globals.logExceptions(ex);
                        _result.addError("Talep edilen sertifika bulunamadı");
                        return _result;
                    }

                    if (eCert == null)
                    {
                        _result.addError("Talep edilen sertifika bulunamadı");
                        return _result;
                    }

                    // The X509Data built from the certificate gets the subject name, as in
                    // signXML; no public key is added yet, because which key form goes in depends
                    // on the branch below.
                    counterSign.addKeyInfo(eCert);
                    KeyInfo ki = counterSign.createOrGetKeyInfo();
                    int cnt = ki.getElementCount();
                    for (int i = 0; i < cnt; i++)
                    {
                        KeyInfoElement kie = ki.get(i);
                        if (kie.GetType().IsAssignableFrom(typeof(X509Data)))
                        {
                            X509Data x509Data = (X509Data)kie;
                            X509SubjectName x509SubjectName = new X509SubjectName(context, eCert.getSubject().stringValue());
                            x509Data.add(x509SubjectName);
                            break;
                        }
                    }

                    SignerRole role = new SignerRole(context,
                new ClaimedRole[]{
                          new ClaimedRole(context,"Tedarikçi")
                });
                    counterSign.createOrGetQualifyingProperties().getSignedSignatureProperties().setSignerRole(role);

                    System.Security.Cryptography.X509Certificates.X509Certificate2 cert = certificate.certificate.asX509Certificate2();
                    // The friendly name of the public key's algorithm OID, upper-cased, picks the
                    // branch: a name containing ECC selects ECDSA with SHA-384, one containing RSA
                    // selects RSA with SHA-256; anything else, or a null anywhere in the ?. chain,
                    // returns an error.
                    string algorithmName = cert.PublicKey?.Oid?.FriendlyName?.ToUpperInvariant();
                    if (algorithmName != null && algorithmName.Contains("ECC"))
                    {
                        // The chosen algorithm is stored on the shared dictionary entry, so it
                        // also becomes the signer algorithm in later signXML and
                        // signXmlWithTimestamp calls for this key.
                        certificate.algorithm = Algorithms.SIGNATURE_ECDSA_SHA384;
                        counterSign.addKeyInfo(eCert);
                        counterSign.getSignedInfo().setSignatureMethod(SignatureMethod.ECDSA_SHA384);
                    }
                    else if (algorithmName != null && algorithmName.Contains("RSA"))
                    {
                        certificate.algorithm = Algorithms.SIGNATURE_RSA_SHA256;
                        // For RSA keys a KeyValue element holding the public key is added to
                        // KeyInfo.
                        counterSign.createOrGetKeyInfo().add(new KeyValue(context, eCert.getPublicKey()));
                    }
                    else
                    {
                        _result.addError("Tanımsız algoritma tipi, RSA veya EC384 değil.");
                        return _result;
                    }

                    // The signing time is the local clock at this point, set after the key-type
                    // branch and before the card session opens.
                    counterSign.createOrGetQualifyingProperties().getSignedSignatureProperties().setSigningTime(java.util.Calendar.getInstance());

                    // karşı imzalama
                    IBaseSmartCard smartcard = new P11SmartCard(certificate.cardType);
                    // The session is opened before the PIN check, so that branch has to close the
                    // session and delete the file itself.
                    smartcard.openSession(certificate.slot);
                    if (String.IsNullOrEmpty(certificate.pin))
                    {
                        smartcard.closeSession();
                        File.Delete(key);
                        _result.addError("PIN bilgisi verilmemiş");
                        return _result;
                    }
                    // Unlike signXML, a failed login is not handled here: it goes to the outer
                    // catch, and the PIN stored on the entry is kept.
                    smartcard.login(certificate.pin);

                    // getSigner is called outside the try below, so its failure also goes to the
                    // outer catch.
                    BaseSigner signer = smartcard.getSigner(certificate.certificate.asX509Certificate(), certificate.algorithm);
                    try
                    {
                        counterSign.sign(signer);
                    }
                    finally
                    {
                        smartcard.logout();
                        smartcard.closeSession();
                    }
                    smartcard = null;

                    // Reached only after sign succeeded and the session was closed.
                    File.Delete(key);

                    // The returned value is the library Document with the counter-signature added,
                    // not a framework XmlDocument as in signXML.
                    _result.returnedValue = ((BaseElement)counterSign).getDocument();
                    return _result;
                }
                catch (Exception ex)
                {
                    logger.Error(Logging.logPattern, "T", "", ex.ToString());

                    _result.addError("Seri imzalama sırasında bir hata oluştu: " + ex.Message);
                    return _result;
                }

            }

        }

        // cihaz imzalama işlemleri için kaynak newlendiğinde bu kaynağın imada akıllı kart, akıllı kart kütüphanalerinde imza biçimi olduğunu bildirmek için base consturctor  çağırdık
        public HMSmartCardManager()
            :
            base()
        {
            // ResourceType also prefixes the error message that refreshSignCertificates adds when
            // its scan fails.
            ResourceType = ESignResourceType.SmartCard;

            // akıllı kart imzalama işlemlerinde kullanılacak olan sertifikalar bu sözlükte duruyor.
            // bu sözlükdeki kaydın anahtarı imzalama yönetici sınıflarına referans olarak verilebiliyor. signXML veya signSerialXML lerdeki hashKey parametre olarak geliyor.
            // bu sayede çok firmalı bir firmaevinde, sağ taraftaki ekranda hangi sertifika seçilmişse onun oluşturduğu hashKey değeriyle farklı bir imza atılıyor
            signCertificateHash = new Dictionary<string, CertificateSource>();
        }

    }

}

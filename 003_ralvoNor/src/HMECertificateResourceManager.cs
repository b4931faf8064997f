using System;
using System.Collections.Generic;
using hm.common;
using hm.common.Enums;
using kamusmSign.Configurations;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace ralvoNor
{
    /// <summary>
    /// A source of signing certificates (smart cards, PFX files...). Each manager keeps its
    /// certificates in signCertificateHash, keyed by CertificateSource.Id (the hash key the
    /// presenter hands out), and signs invoice XML with them.
    /// </summary>
    public abstract class HMECertificateResourceManager
    {
        public ESignResourceType ResourceType { get; set; } = ESignResourceType.NotSet;

        public Dictionary<string, CertificateSource> signCertificateHash { get; set; } = new Dictionary<string, CertificateSource>();

        public abstract result refreshSignCertificates();

        public abstract result signXML(byte[] xmlAsByteArray, string hashKey, string path);

        public abstract result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey, string path, out DateTime? timestamp);

        public abstract result speedysignXML(byte[] xmlAsByteArray, string hashKey, string path);

        public abstract result signSerialXML(byte[] signedXmlAsByteArray, string hashKey);

        /// <summary>
        /// One HMECertificateInfo per loaded certificate (returnedValue is a
        /// List&lt;HMECertificateInfo&gt;).
        /// </summary>
        public virtual result getSignCertificateCapsuleList()
        {
            result rt = new result();
            List<utils.HMECertificateInfo> list = new List<utils.HMECertificateInfo>();
            try
            {
                foreach (KeyValuePair<string, CertificateSource> kvp in signCertificateHash)
                {
                    CertificateSource src = kvp.Value;
                    ECertificate cert = src.certificate;
                    list.Add(new utils.HMECertificateInfo(src.CertificateNumber, src.CertificateOwnerId, src.CertificateOwnerName,
                        src.eSignResourceType, null, toDateTime(cert.getNotBefore()), toDateTime(cert.getNotAfter()), kvp.Key,
                        src.cardType == null ? null : src.cardType.getName(), src.slot));
                }
                rt.returnedValue = list;
            }
            catch (Exception e)
            {
                torbeniaGlobals.Globals.logExceptions(e);
                rt.addError(ResourceType.ToString() + ": " + e.Message);
            }
            return rt;
        }

        /// <summary>
        /// Verifies the first signature of a signed document with the library, using the public
        /// key of the first certificate in its KeyInfo. returnedValue holds the validation result;
        /// success is false unless the result is VALID.
        /// </summary>
        public virtual result verifySignedXML(byte[] xmlAsByteArray)
        {
            result rt = new result();
            try
            {
                org.w3c.dom.DomDocument doc = org.w3c.dom.DomDocument.parse(new System.IO.MemoryStream(xmlAsByteArray), null);
                Context ctx = new Context(ConfigrationManagerBridge.ContextPath);
                XMLSignature signature = XMLSignature.parse(doc, ctx);
                System.Xml.XmlElement sigElement = (System.Xml.XmlElement)signature.getElement();
                System.Xml.XmlNodeList certs = sigElement.GetElementsByTagName("X509Certificate", "http://www.w3.org/2000/09/xmldsig#");
                if (certs.Count == 0)
                {
                    rt.addError("İmzada sertifika bulunamadı");
                    return rt;
                }
                ECertificate signer = new ECertificate(certs[0].InnerText.Trim());
                SignatureValidationResult vr = signature.verify(signer.getPublicKey());
                rt.returnedValue = vr;
                if (vr.getType() != ValidationResultType.VALID)
                    rt.addError("İmza doğrulanamadı: " + vr.getMessage());
            }
            catch (Exception e)
            {
                torbeniaGlobals.Globals.logExceptions(e);
                rt.addError("İmza doğrulama sırasında bir hata oluştu: " + e.Message);
            }
            return rt;
        }

        public virtual bool havePinInfo(string hashKey)
        {
            return !string.IsNullOrEmpty(signCertificateHash[hashKey].pin);
        }

        public virtual void setPinInfo(string hashKey, string pinInfo)
        {
            signCertificateHash[hashKey].pin = pinInfo;
        }

        public virtual void clearPinInfo(string hashKey)
        {
            signCertificateHash[hashKey].pin = null;
        }

        public virtual string getSignCertSerial(string hashKey)
        {
            return signCertificateHash[hashKey].CertificateNumber;
        }

        public virtual string getCertOwnerVknTcknInfo(string hashKey)
        {
            return signCertificateHash[hashKey].CertificateOwnerId;
        }

        /// <summary>
        /// A signing certificate passes when it is inside its validity period now and its key
        /// usage allows digital signature.
        /// </summary>
        public virtual bool validateCertificate(ECertificate certificate)
        {
            if (certificate == null)
                return false;
            try
            {
                DateTime now = DateTime.Now;
                if (now < toDateTime(certificate.getNotBefore()) || now > toDateTime(certificate.getNotAfter()))
                    return false;
                EKeyUsage ku = certificate.getExtensions() == null ? null : certificate.getExtensions().getKeyUsage();
                return ku != null && ku.isDigitalSignature();
            }
            catch (Exception e)
            {
                torbeniaGlobals.Globals.logExceptions(e);
                return false;
            }
        }

        protected static DateTime toDateTime(java.util.Calendar c)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(c.getTimeInMillis()).LocalDateTime;
        }
    }
}

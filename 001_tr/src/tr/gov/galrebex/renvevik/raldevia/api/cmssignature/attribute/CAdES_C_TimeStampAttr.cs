using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using CmsContentInfo = tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo;
using X509Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
    /// <summary>
    /// Builds an attribute value that is a timestamp token over a signer's signature together with
    /// three of its unsigned attributes, and reports itself as unsigned. The caller must fill the
    /// parameters read in setValue before calling it.
    /// </summary>
    public class CAdES_C_TimeStampAttr : AttributeValue
    {
        /// <summary>
        /// Messages and parameter keys, filled once by the static constructor and looked up by
        /// position, so reordering entries changes which key or message each call site gets.
        /// </summary>
        private static readonly string[] Texts;
        private static readonly DigestAlg DefaultDigestAlg;
        /// <summary>
        /// Not readonly, so code in the same assembly can reassign it; both OID and getAttributeOID
        /// read it each time they are called.
        /// </summary>
        internal static Asn1ObjectIdentifier SignatureAttributeOid;

        static CAdES_C_TimeStampAttr()
        {
            Texts = new string[]
            {
                Decode("=Ln\\\u001E)Z}J\u00129L{C\u0006"),
                Decode("=Ln\\\u00122ZtI\u000EMc[} \0vNj3MzI//\u0002g\u001A|$\u0019"),
                Decode("=Ln\\\u001E)Z}J\u00129L{C\u0006Mc[} \0vNj3MzI//\u0002g\u001A`'MgC\u007F$MWSh$\u001Eg{c&"),
                Decode("=LiF\u0006#VhP\u0008#Uu/1\u000Ca[b$\u0019vH/(\u001E3T`5M|\\/5\u0014c_/\u0004>z]a$\u001FZTi."),
                Decode("=Ln\\\u001E)Z}J\u00129L{C\u0006Mw_\u007F3\u0008p[{$\t?^f&\u0008`N/ \u0001t\u001A{ \u0006vT/'\u001F|W/5\u001E@_{5\u0004}]|"),
                Decode("(aH`3MzT/&\u0008gNf/\n3Nf,\u0008`Nn,\u001D"),
                Decode("=Ln\\\u00122ZtI\u000EMc[} \0vNj3MzI//\u0002g\u001A`'MgC\u007F$MGi\\$\u0019gSa&\u001E"),
                Decode("=LiF\u0006#VhP\u0008#Uu"),
                Decode("#vYj2\u001ErHva\u000CgN}(\u000FfNj2MuU}a\u000Er^j2\u000EgSb$\u001Eg[b1MpUz-\t3T`5Mq_/.\u000Fg[f/\u0008w\u001Ai3\u0002~\u001A_\u001E>Z}A\u0004?LsA\u0007\"3Jn3\u000C~_{$\u001F"),
                Decode(""),
                Decode("=Ln\\\u00122ZtI\u000E"),
                Decode("=LiF\u0006#VhP\u0008#Uu/1\u000Ca[b$\u0019vH/(\u001E3T`5M`_{"),
                Decode("(aH`3MzT/'\u0002aWf/\n3Wj2\u001Er]j(\0cHf/\u00193Uia\u000Er^j\"\u001EgSb$\u001Eg[b1")
            };
            DefaultDigestAlg = DigestAlg.phw;
            SignatureAttributeOid = AttributeOIDs.now;
        }

        /// <summary>
        /// Each character is XORed with a key chosen by its position modulo 5, so the key sequence
        /// repeats every five characters. Because XOR undoes itself, the same routine maps the
        /// output back to the input. The result is interned, so equal results share one string
        /// instance.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(chars[index] ^ KeyAt(index % 5));
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Position is always 0 to 4 here, because Decode passes index % 5; the default branch
        /// serves position 4.
        /// </summary>
        private static int KeyAt(int position)
        {
            switch (position)
            {
                case 0:
                    return 109;
                case 1:
                    return 19;
                case 2:
                    return 58;
                case 3:
                    return 15;
                default:
                    return 65;
            }
        }

        public static Asn1ObjectIdentifier OID
        {
            get
            {
                return SignatureAttributeOid;
            }
        }

        public CAdES_C_TimeStampAttr()
        {
        }

        /// <summary>
        /// The timestamped data is the raw signature bytes followed by the DER encodings of the
        /// three attributes, in the order they are passed, so the argument order decides the
        /// digest.
        /// </summary>
        private byte[] ConcatenateTimestampData(byte[] signature, EAttribute firstAttribute, EAttribute secondAttribute, EAttribute thirdAttribute)
        {
            byte[] firstBytes;
            byte[] secondBytes;
            byte[] thirdBytes;
            try
            {
                Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
                ((X509Attribute)firstAttribute.getObject()).encode(buffer, false);
                firstBytes = buffer.getMsgCopy();
                // The buffer is reset before reuse so that each copy holds only one attribute's
                // encoding.
                buffer.reset();
                ((X509Attribute)secondAttribute.getObject()).encode(buffer, false);
                secondBytes = buffer.getMsgCopy();
                buffer.reset();
                ((X509Attribute)thirdAttribute.getObject()).encode(buffer, false);
                thirdBytes = buffer.getMsgCopy();
            }
            catch (Exception e)
            {
                // Any failure while encoding, including a failed cast to the X509 attribute type,
                // is rethrown as a CMSSignatureException.
                throw new CMSSignatureException(Texts[12], e);
            }

            // For example, a 256-byte signature and encodings of 40, 50 and 60 bytes give 406
            // bytes, with the second encoding copied at offset 296 and the third at 346.
            byte[] result = new byte[signature.Length + firstBytes.Length + secondBytes.Length + thirdBytes.Length];
            Array.Copy(signature, 0, result, 0, signature.Length);
            Array.Copy(firstBytes, 0, result, signature.Length, firstBytes.Length);
            Array.Copy(secondBytes, 0, result, signature.Length + firstBytes.Length, secondBytes.Length);
            Array.Copy(thirdBytes, 0, result, signature.Length + firstBytes.Length + secondBytes.Length, thirdBytes.Length);
            return result;
        }

        /// <summary>
        /// Reads three parameters by key. The signer info and timestamp settings are required and
        /// throw NullParameterException when absent. The digest algorithm is optional and falls
        /// back to the class default. A value of the wrong type is rethrown as
        /// CMSSignatureException.
        /// </summary>
        public override void setValue()
        {
            object signerInfoObject = mAttParams.get(Texts[7]);
            if (signerInfoObject == null)
            {
                throw new NullParameterException(Texts[11]);
            }

            object digestAlgObject = mAttParams.get(Texts[0]);
            if (digestAlgObject == null)
            {
                digestAlgObject = DefaultDigestAlg;
            }

            object tsSettingsObject = mAttParams.get(Texts[10]);
            if (tsSettingsObject == null)
            {
                throw new NullParameterException(Texts[1]);
            }

            ESignerInfo signerInfo;
            try
            {
                signerInfo = (ESignerInfo)signerInfoObject;
            }
            catch (InvalidCastException e)
            {
                throw new CMSSignatureException(Texts[3], e);
            }

            DigestAlg digestAlg;
            try
            {
                digestAlg = (DigestAlg)digestAlgObject;
            }
            catch (InvalidCastException e)
            {
                throw new CMSSignatureException(Texts[2], e);
            }

            TSSettings tsSettings;
            try
            {
                tsSettings = (TSSettings)tsSettingsObject;
            }
            catch (InvalidCastException e)
            {
                throw new CMSSignatureException(Texts[6], e);
            }

            // Logs a debug message when the chosen algorithm equals the one in the timestamp
            // settings.
            if (digestAlg == tsSettings.getDigestAlg() && digestAlgObject != null)
            {
                msLogger.debug(Texts[4]);
            }

            // Whatever came from the parameters or the default, the digest actually used is the
            // one from the timestamp settings.
            digestAlg = tsSettings.getDigestAlg();

            byte[] signature = signerInfo.getSignature();
            // Only the first attribute found for each identifier is used. Their order here must
            // match the order expected by ConcatenateTimestampData.
            EAttribute firstAttribute = (EAttribute)signerInfo.getUnsignedAttribute(AttributeOIDs.nov).get(0);
            EAttribute secondAttribute = (EAttribute)signerInfo.getUnsignedAttribute(AttributeOIDs.noo).get(0);
            EAttribute thirdAttribute = (EAttribute)signerInfo.getUnsignedAttribute(AttributeOIDs.nop).get(0);
            if (signature == null || firstAttribute == null || secondAttribute == null || thirdAttribute == null)
            {
                throw new CMSSignatureException(Texts[8]);
            }

            // The concatenation is hashed with the settings' algorithm, and only that digest, not
            // the data, is sent to the timestamp client.
            byte[] data = ConcatenateTimestampData(signature, firstAttribute, secondAttribute, thirdAttribute);

            CmsContentInfo contentInfo;
            try
            {
                byte[] digest = DigestUtil.digest(digestAlg, data);
                TSClient tsClient = new TSClient();
                contentInfo = (CmsContentInfo)tsClient.timestamp(digest, tsSettings).getContentInfo().getObject();
            }
            catch (Exception e)
            {
                // Digesting, the timestamp request and the cast of its content info all fail as a
                // single CMSSignatureException.
                throw new CMSSignatureException(Texts[5], e);
            }

            if (contentInfo == null)
            {
                throw new CMSSignatureException(Texts[9]);
            }

            // The content info of the returned timestamp token becomes this attribute's value.
            _setValue(contentInfo);
        }

        public override Asn1ObjectIdentifier getAttributeOID()
        {
            return SignatureAttributeOid;
        }

        public override bool isSigned()
        {
            // Returning false reports this attribute as not signed.
            return false;
        }

        /// <summary>
        /// Reading the time is delegated unchanged to SignatureTimeStampAttr.toTime.
        /// </summary>
        public static java.util.Calendar toTime(EAttribute aAttribute)
        {
            return SignatureTimeStampAttr.toTime(aAttribute);
        }
    }
}

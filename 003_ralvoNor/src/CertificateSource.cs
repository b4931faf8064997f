/*
 * Bundles one signing credential (a resource type, an optional smart card with its slot, a
 * certificate, a PIN and a signature algorithm) and derives display strings from it. The string
 * properties read the card and certificate again on every access instead of caching them, and Id
 * combines those strings into one hashed identifier.
 */
using System.Text;

namespace ralvoNor
{
    public class CertificateSource
    {
        public hm.common.Enums.ESignResourceType eSignResourceType { get; set; }
        public tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType cardType { get; set; }
        public tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard smartCard { get; set; }
        public long slot { get; set; }

        public tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate { set; get; }


        /// <summary>
        /// Reads the serial from the card at the current slot on each call and decodes the bytes as
        /// ASCII. With no card it yields an empty string, not null.
        /// </summary>
        public string TokenSerialNo
        {
            get
            {
                if (smartCard != null)
                {
                    return Encoding.ASCII.GetString(this.smartCard.getTokenSerialNo(slot ));
                }
                else
                    return "";
            }
        }
        public string CertificateOwnerName
        {
            get
            {
                if (certificate != null)
                {

                    return certificate.getSubject().getCommonNameAttribute();
                }
                else
                    return null;
            }
        }
        public string CertificateOwnerId
        {
            get
            {
                if (certificate != null)
                {

                    return certificate.getSubject().getSerialNumberAttribute();
                }
                else
                    return null;
            }
        }
        public string CertificateNumber
        {
            get
            {
                if (certificate != null)
                {

                    return certificate.getSerialNumber().ToString();
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// The placeholders are out of order. For type KamuSM, token T1, owner id 123, owner Ann
        /// and certificate 99, the text is "KamuSM#T1$123 - Ann (99)". Null certificate fields
        /// format as empty text, so a source without a certificate still gets an Id.
        /// </summary>
        public string Id
        {
            get
            {
                string rt = string.Format("{0}#{1}${3} - {4} ({2})",eSignResourceType.ToString(),TokenSerialNo, CertificateNumber,CertificateOwnerId,CertificateOwnerName   );
                return hm.common.Security.sha256(rt);
            }
        }
        public string pin { set; get; }

        /// <summary>
        /// Stays the RSA-SHA256 signature constant unless a caller overwrites it.
        /// </summary>
        public string algorithm { get; set; } = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.SIGNATURE_RSA_SHA256;

        
    }
}

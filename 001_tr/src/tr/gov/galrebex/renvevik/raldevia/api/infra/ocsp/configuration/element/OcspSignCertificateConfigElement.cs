/*
 * Puts one OCSP signing certificate, Base64-encoded from its encoded form, under a SignCertTag
 * child whose parent is the SignCertsTag element.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class OcspSignCertificateConfigElement: AbstractConfigElement
    {
        public OcspSignCertificateConfigElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.SignCertTag };
        }

        public OcspSignCertificateConfigElement(ECertificate certificate)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.SignCertTag };
            map.put(OcspConfigTags.SignCertTag, Base64.encode(certificate.getEncoded()));
        }

        public override OcspConfigTags getRootTag()
        {
            return OcspConfigTags.SignCertsTag;
        }

        public override OcspConfigTags[] getElementNames()
        {
            return elementNames;
        }

        /// <summary>
        /// Returning false makes constructElement reuse the first SignCertsTag element already in
        /// the document. Several instances therefore pass their certificates to XmlUtil.addElement
        /// against that same parent instead of each creating a new one.
        /// </summary>
        public override bool isMultiple()
        {
            return false;
        }

        private OcspConfigTags[] elementNames;
    }
}

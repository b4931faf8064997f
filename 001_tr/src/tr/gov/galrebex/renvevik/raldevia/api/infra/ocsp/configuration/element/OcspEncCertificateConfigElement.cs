/*
 * Adds the OCSP encryption certificate to the shared ConfigTag element as Base64 text of its
 * encoded form. isMultiple is false, so it reuses an existing ConfigTag element rather than
 * creating another.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class OcspEncCertificateConfigElement: AbstractConfigElement
    {
        public OcspEncCertificateConfigElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.EncrCertTag };
        }

        public OcspEncCertificateConfigElement(ECertificate certificate)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.EncrCertTag };
            // A null certificate throws NullReferenceException here, and the element offers no
            // getter to decode the value back.
            map.put(OcspConfigTags.EncrCertTag, Base64.encode(certificate.getEncoded()));
        }

        public override OcspConfigTags getRootTag()
        {
            return OcspConfigTags.ConfigTag;
        }

        public override OcspConfigTags[] getElementNames()
        {
            return elementNames;
        }

        public override bool isMultiple()
        {
            return false;
        }

        private OcspConfigTags[] elementNames;
    }
}

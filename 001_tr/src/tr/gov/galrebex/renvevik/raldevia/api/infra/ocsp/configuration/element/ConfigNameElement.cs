/*
 * Writes a single config-name child under the shared ConfigTag root. Because isMultiple is false,
 * it joins whatever ConfigTag element already exists, alongside other elements that use the same
 * root.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class ConfigNameElement : AbstractConfigElement
    {
        public ConfigNameElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.ConfigNameTag };
        }

        public ConfigNameElement(string preferredSignAlg)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.ConfigNameTag };
            // The argument is stored under ConfigNameTag regardless of its parameter name.
            map.put(OcspConfigTags.ConfigNameTag, preferredSignAlg);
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

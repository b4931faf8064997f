/*
 * Writes the preferred signing algorithm as a PreferredSignAlgTag child of the shared ConfigTag
 * element, using the string given to the constructor.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class PreferredSignAlgElement: AbstractConfigElement
    {
        public PreferredSignAlgElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.PreferredSignAlgTag };
        }

        public PreferredSignAlgElement(string preferredSignAlg)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.PreferredSignAlgTag };
            map.put(OcspConfigTags.PreferredSignAlgTag, preferredSignAlg);
        }

        public override OcspConfigTags getRootTag()
        {
            return OcspConfigTags.ConfigTag;
        }

        public override OcspConfigTags[] getElementNames()
        {
            return elementNames;
        }

        /// <summary>
        /// False means an existing ConfigTag element is reused, so this value can sit beside the
        /// config name and encryption certificate rather than under a new root.
        /// </summary>
        public override bool isMultiple()
        {
            return false;
        }

        private OcspConfigTags[] elementNames;
    }
}

/*
 * Describes one CRL source by its address path and a period, kept as strings in the base map.
 * isMultiple is true, so every instance produces its own CrlProviderTag element and several CRL
 * providers can be listed.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class CrlProviderConfigElement: AbstractConfigElement, IStatusProviderConfigElement, ISensitiveConfigElement
    {
        public CrlProviderConfigElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.CrlAddressPathTag, OcspConfigTags.PeriodTag };
        }

        public CrlProviderConfigElement(string crlAddressPath, long period)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.CrlAddressPathTag, OcspConfigTags.PeriodTag };
            map.put(OcspConfigTags.CrlAddressPathTag, crlAddressPath);
            // The period is stored as its decimal text, so 3600 becomes "3600", and getPeriod
            // parses it back.
            map.put(OcspConfigTags.PeriodTag, java.lang.Long.toString(period));
        }

        public virtual string getCrlAddressPath()
        {
            return map.get(OcspConfigTags.CrlAddressPathTag) as string;
        }

        public virtual long getPeriod()
        {
            // Long.parseLong throws NumberFormatException when the value is missing or is not a
            // whole number.
            return java.lang.Long.parseLong(map.get(OcspConfigTags.PeriodTag) as string);
        }

        /// <summary>
        /// Leaves every value unchanged and never uses the cipher.
        /// </summary>
        public virtual void wrapSensitiveData(BufferedCipher cipher)
        {
        }

        public override OcspConfigTags getRootTag()
        {
            return OcspConfigTags.CrlProviderTag;
        }

        public override OcspConfigTags[] getElementNames()
        {
            return elementNames;
        }

        public override bool isMultiple()
        {
            return true;
        }

        private OcspConfigTags[] elementNames;
    }
}

/*
 * Names the smart-card key used for decryption by key label, slot number and card type. isMultiple
 * is false, so only one DecryptorTag element is filled, and an existing one in the document is
 * reused.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class DecryptorConfigElement : AbstractConfigElement, ISmartCardConfigElement, ISensitiveConfigElement
    {
        public DecryptorConfigElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.KeyLabelTag, OcspConfigTags.SlotNoTag, OcspConfigTags.CardTypeTag };
        }

        public DecryptorConfigElement(string keyLabel, long slotNo, string cardType)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.KeyLabelTag, OcspConfigTags.SlotNoTag, OcspConfigTags.CardTypeTag };
            map.put(OcspConfigTags.KeyLabelTag, keyLabel);
            // The slot number is kept as decimal text, so slot 2 is stored as "2". getSlotNo
            // parses it back and throws NumberFormatException if the value is missing or not
            // numeric.
            map.put(OcspConfigTags.SlotNoTag, java.lang.Long.toString(slotNo));
            map.put(OcspConfigTags.CardTypeTag, cardType);
        }

        public virtual string getKeyLabel()
        {
            return map.get(OcspConfigTags.KeyLabelTag) as string;
        }

        public virtual long getSlotNo()
        {
            return java.lang.Long.parseLong(map.get(OcspConfigTags.SlotNoTag) as string);
        }

        public virtual string getCardType()
        {
            return map.get(OcspConfigTags.CardTypeTag) as string;
        }

        /// <summary>
        /// No PIN is stored in this element; callers always receive null.
        /// </summary>
        public virtual string getPin()
        {
            return null;
        }

        /// <summary>
        /// Always reports a pool of one session.
        /// </summary>
        public virtual int getSessionPool()
        {
            return 1;
        }

        public override OcspConfigTags getRootTag()
        {
            return OcspConfigTags.DecryptorTag;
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

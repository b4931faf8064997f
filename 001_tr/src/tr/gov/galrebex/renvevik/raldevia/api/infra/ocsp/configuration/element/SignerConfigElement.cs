/*
 * Holds the settings for one signing key as string values in the base map: key label, slot number,
 * card type, PIN and session pool size. The numeric constructor arguments are stored as decimal
 * text, and the numeric getters parse them back.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.ISmartCardConfigElement" })]
	public class SignerConfigElement : AbstractConfigElement, ISmartCardConfigElement, ISensitiveConfigElement, IOcspConfigElement
	{
		private OcspConfigTags[] elementNames;

		
		// Leaves the map empty; values arrive later, for example through the reader's addElement
		// calls for each listed tag.
		public SignerConfigElement()
		{
			
            elementNames = new OcspConfigTags[] { OcspConfigTags.KeyLabelTag, OcspConfigTags.SlotNoTag, OcspConfigTags.CardTypeTag, OcspConfigTags.PinTag, OcspConfigTags.SessionPoolTag };
		}

		
		public SignerConfigElement(string keyLabel, long slotNo, string cardType, string password, int sessionPool) :
			base()
		{
			this.elementNames = new OcspConfigTags[]
			{
				OcspConfigTags.KeyLabelTag, 
				OcspConfigTags.SlotNoTag, 
				OcspConfigTags.CardTypeTag, 
				OcspConfigTags.PinTag, 
				OcspConfigTags.SessionPoolTag
			};
            map.put(OcspConfigTags.KeyLabelTag, keyLabel);
            // For example, slotNo 3 is stored as "3" and read back by getSlotNo through parseLong.
            map.put(OcspConfigTags.SlotNoTag, Convert.ToString(slotNo));
            map.put(OcspConfigTags.CardTypeTag, cardType);
            map.put(OcspConfigTags.PinTag, password);
            map.put(OcspConfigTags.SessionPoolTag, Convert.ToString(sessionPool));
		}

		
		public override OcspConfigTags getRootTag()
		{
			return OcspConfigTags.SignerTag;
		}

		
		public override OcspConfigTags[] getElementNames()
		{
			return this.elementNames;
		}

		
		public override bool isMultiple()
		{
			return true;
		}

		
		public virtual string getKeyLabel()
		{
			return (string)base.map.get(OcspConfigTags.KeyLabelTag);
		}

		
		public virtual long getSlotNo()
		{
			// Throws NumberFormatException if the slot value is absent or is not a decimal number.
			return java.lang.Long.parseLong((string)base.map.get(OcspConfigTags.SlotNoTag));
		}

		
		public virtual string getPin()
		{
			return (string)base.map.get(OcspConfigTags.PinTag);
		}

		
		public virtual string getCardType()
		{
			return (string)base.map.get(OcspConfigTags.CardTypeTag);
		}

		
		public virtual int getSessionPool()
		{
			// Also throws NumberFormatException when the session pool text is missing or not
			// numeric.
			return java.lang.Integer.parseInt((string)base.map.get(OcspConfigTags.SessionPoolTag));
		}
	}
}

/*
 * Holds one supported signature algorithm name under a single value tag. The reader creates one
 * element per matching XML node and returns all their values in order from getSupportedSignAlg.
 * The root tag differs from the value tag.
 */
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	public class SupportedSignAlgElement : AbstractConfigElement
	{
		private OcspConfigTags[] elementNames;

		
		public SupportedSignAlgElement()
		{
			
			this.elementNames = new OcspConfigTags[]
			{
				OcspConfigTags.SupportedSignAlgTag
			};
		}

		
		public SupportedSignAlgElement(string supportedSignAlg) :
			base()
		{
			this.elementNames = new OcspConfigTags[]
			{
				OcspConfigTags.SupportedSignAlgTag
			};
            base.map.put(OcspConfigTags.SupportedSignAlgTag, supportedSignAlg);
		}

		
		public override OcspConfigTags getRootTag()
		{
			return OcspConfigTags.SupportedSignAlgsTag;
		}

		
		public override OcspConfigTags[] getElementNames()
		{
			return this.elementNames;
		}

		
		public override bool isMultiple()
		{
			return false;
		}
	}
}

/*
 * Holds the responder URL as the only value of the URL tag, under the ConfigTag root. The reader's
 * getUrl returns the first such value, or null when the document has none.
 */
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	public class URLConfigElement : AbstractConfigElement
	{
		private OcspConfigTags[] elementNames;

		
		public URLConfigElement()
		{
			
			this.elementNames = new OcspConfigTags[]
			{
				OcspConfigTags.UrlTag
			};
		}

		
		public URLConfigElement(string url) :
			base()
		{
			this.elementNames = new OcspConfigTags[]
			{
				OcspConfigTags.UrlTag
			};
            base.map.put(OcspConfigTags.UrlTag, url);
		}

		
		public override bool isMultiple()
		{
			return false;
		}

		
		public override OcspConfigTags getRootTag()
		{
			return OcspConfigTags.ConfigTag;
		}

		
		public override OcspConfigTags[] getElementNames()
		{
			return this.elementNames;
		}
	}
}

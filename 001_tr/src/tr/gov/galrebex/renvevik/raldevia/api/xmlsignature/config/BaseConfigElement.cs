namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	/// <summary>Base of the XML engine's configuration elements; reads them the way the generic configuration does.</summary>
	public class BaseConfigElement : tr.gov.galrebex.renvevik.raldevia.api.signature.config.BaseConfigElement
	{
		public BaseConfigElement()
		{
		}

		public BaseConfigElement(org.w3c.dom.Element aElement) : base(aElement)
		{
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>The locale messages are given in; kept as its configuration element.</summary>
	public class LocaleConfig : BaseConfigElement
	{
		public LocaleConfig()
		{
		}

		public LocaleConfig(org.w3c.dom.Element aElement) : base(aElement)
		{
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	/// <summary>Makes an empty configuration element of the kind whose root tag is given, for the reader to fill; null for a tag no element has.</summary>
	public class ElementFactory : java.lang.Object
	{
		private static readonly System.Type[] ElementTypes =
		{
			typeof(ConfigNameElement), typeof(URLConfigElement), typeof(PreferredSignAlgElement), typeof(SupportedSignAlgElement),
			typeof(OcspSignCertificateConfigElement), typeof(OcspEncCertificateConfigElement), typeof(SignerConfigElement),
			typeof(DecryptorConfigElement), typeof(ResponsibleCaElement), typeof(CrlProviderConfigElement), typeof(DbProviderConfigElement)
		};

		public static IOcspConfigElement createConfigElement(OcspConfigTags aTag)
		{
			foreach (System.Type type in ElementTypes)
			{
				AbstractConfigElement element = (AbstractConfigElement)System.Activator.CreateInstance(type);
				if (element.getRootTag() == aTag)
				{
					return element;
				}
			}
			return null;
		}
	}
}

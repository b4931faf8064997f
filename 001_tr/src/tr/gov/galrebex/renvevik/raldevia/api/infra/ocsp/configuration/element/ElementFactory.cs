namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	/// <summary>
	/// Makes an empty configuration element for a tag the reader meets, for it to fill: the single-value element
	/// whose only value is that tag (the preferred algorithm, a signing certificate, the address...), else the
	/// element whose root tag it is (a signer, a responsible CA, a provider...); null for a tag no element has.
	/// </summary>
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
				OcspConfigTags[] names = element.getElementNames();
				if (names != null && names.Length == 1 && names[0] == aTag)
				{
					return element;
				}
			}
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

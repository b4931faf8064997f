/*
 * Reads an OCSP configuration for a local setup: read lets the base reader parse the stream, then
 * copies the config-name and decryptor tag values into the inherited multiMap. getConfigName and
 * getDecryptor take their values from what read stored, so they depend on read having run first.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.reader
{
	public class OcspConfigurationReaderLocal : AbstractOcspConfigurationReader
	{
		public static void Placeholder()
		{
		}

		public OcspConfigurationReaderLocal() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		public override void read(java.io.InputStream stream)
		{
			base.read(stream);
			putValueByTagNameToMap(OcspConfigTags.ConfigNameTag);
			putValueByTagNameToMap(OcspConfigTags.DecryptorTag);
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.IOcspConfigElement getDecryptor()
		{
			// Yields null when no decryptor entry was stored; otherwise the first of the elements
			// held under that tag, cast to IOcspConfigElement.
			return multiMap.get(OcspConfigTags.DecryptorTag) == null ? null : (tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.IOcspConfigElement)multiMap.get(OcspConfigTags.DecryptorTag).get(0);
		}

		public virtual string getConfigName()
		{
			return getStringValue(OcspConfigTags.ConfigNameTag);
		}

		[IKVM.Attributes.HideFromJava]
		static OcspConfigurationReaderLocal() => AbstractOcspConfigurationReader.InitializeClassState();
	}
}

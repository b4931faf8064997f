/*
 * Remote variant of the OCSP configuration reader: read lets the base class parse the stream, then
 * stores the URL tag value, which getUrl reads back afterwards.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.reader
{
	public class OcspConfigurationReaderRemote : AbstractOcspConfigurationReader
	{
		public static void Placeholder()
		{
		}

		public OcspConfigurationReaderRemote() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		public override void read(java.io.InputStream stream)
		{
			base.read(stream);
			putValueByTagNameToMap(OcspConfigTags.UrlTag);
		}

		/// <summary>
		/// Overrides the base getUrl so the URL comes from the value read stored under UrlTag.
		/// </summary>
		public override string getUrl()
		{
			return getStringValue(OcspConfigTags.UrlTag);
		}

		[IKVM.Attributes.HideFromJava]
		static OcspConfigurationReaderRemote() => AbstractOcspConfigurationReader.InitializeClassState();
	}
}

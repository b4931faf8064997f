namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml
{
	/// <summary>A certificate entry of an XML depot: the certificate's encoding (filled by XmlStoreUtil).</summary>
	internal class XmlDepoSertifika : java.lang.Object
	{
		internal byte[] mValue;
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	/// <summary>The key inside ds:KeyValue (RSAKeyValue, DSAKeyValue, ECKeyValue).</summary>
	public interface KeyValueElement
	{
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		java.security.PublicKey getPublicKey();
		org.w3c.dom.Element getElement();
	}
}

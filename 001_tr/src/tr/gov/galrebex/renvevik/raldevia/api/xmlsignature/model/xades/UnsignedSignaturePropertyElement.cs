namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>A child of xades:UnsignedSignatureProperties (timestamps, references and values of validation data, counter signatures).</summary>
	public interface UnsignedSignaturePropertyElement
	{
		org.w3c.dom.Element getElement();
		string getLocalName();
	}
}

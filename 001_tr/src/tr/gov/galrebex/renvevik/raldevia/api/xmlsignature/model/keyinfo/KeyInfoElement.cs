namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	/// <summary>A child of ds:KeyInfo (X509Data, KeyValue, KeyName, RetrievalMethod, ...).</summary>
	public interface KeyInfoElement
	{
		org.w3c.dom.Element getElement();
		string getLocalName();
	}
}

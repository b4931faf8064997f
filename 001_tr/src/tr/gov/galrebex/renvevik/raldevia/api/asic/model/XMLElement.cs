/*
 * Exposes an org.w3c.dom Element through getElement.
 */
using org.w3c.dom;


namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	public interface XMLElement
	{
		Element getElement();
	}
}

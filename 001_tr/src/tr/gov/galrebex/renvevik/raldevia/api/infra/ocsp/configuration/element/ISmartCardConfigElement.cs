/*
 * Configuration element for a smart card key, giving a key label, card type, slot number as a
 * long, session pool size and PIN. It is also an ISensitiveConfigElement, and getPin returns the
 * PIN as a plain string.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.ISensitiveConfigElement"
	})]
	public interface ISmartCardConfigElement : ISensitiveConfigElement, global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.IOcspConfigElement
	{
		string getKeyLabel();

		string getCardType();

		long getSlotNo();

		int getSessionPool();

		string getPin();
	}
}

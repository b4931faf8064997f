/*
 * Looks up a key through the PKCS#11 smart card layer and returns it as a
 * java.security.spec.KeySpec, along with its length. Both members declare SmartCardException and
 * PKCS11Exception, so a card or token error can surface from either call.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;
using global::java.security.spec;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder
{
	public interface KeyFinder
	{
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException",
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		global::java.security.spec.KeySpec getKeySpec();

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException",
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		int getKeyLenght();
	}
}

/*
 * PKCS#11 callback that unlocks a given mutex object, possibly throwing PKCS11Exception.
 */
namespace sun.security.pkcs11.wrapper
{
	public interface CK_UNLOCKMUTEX
	{
		[global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		void CK_UNLOCKMUTEX(object mutexObject);
	}
}

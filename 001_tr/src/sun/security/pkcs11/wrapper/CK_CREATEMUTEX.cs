/*
 * PKCS#11 callback that creates and returns a mutex object, possibly throwing PKCS11Exception.
 */
namespace sun.security.pkcs11.wrapper
{
	public interface CK_CREATEMUTEX
	{
		[global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		object CK_CREATEMUTEX();
	}
}

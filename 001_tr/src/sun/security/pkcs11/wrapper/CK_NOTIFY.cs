/*
 * PKCS#11 notification callback given a session handle, an event code and an application object;
 * may throw PKCS11Exception.
 */
namespace sun.security.pkcs11.wrapper
{
	public interface CK_NOTIFY
	{
		[global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		void CK_NOTIFY(long hSession, long ev, object pApplication);
	}
}

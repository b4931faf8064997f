// Stand-in for sun.security.pkcs11.wrapper.PKCS11Constants: the PKCS#11 constants the callers name (values from the PKCS#11 standard).
namespace sun.security.pkcs11.wrapper
{
    public interface PKCS11Constants
    {
        public static class __Fields
        {
            public const long CKA_CLASS = 0x00L;
            public const long CKA_TOKEN = 0x01L;
            public const long CKA_PRIVATE = 0x02L;
            public const long CKA_LABEL = 0x03L;
            public const long CKA_KEY_TYPE = 0x100L;
            public const long CKA_ID = 0x102L;
            public const long CKA_ENCRYPT = 0x104L;
            public const long CKA_DECRYPT = 0x105L;
            public const long CKA_SIGN = 0x108L;
            public const long CKA_VERIFY = 0x10AL;
            public const long CKA_MODULUS = 0x120L;
            public const long CKA_EXTRACTABLE = 0x162L;
            public const long CKA_EC_PARAMS = 0x180L;
            public const long CKA_EC_POINT = 0x181L;

            public const long CKO_PUBLIC_KEY = 0x02L;
            public const long CKO_PRIVATE_KEY = 0x03L;
            public const long CKO_SECRET_KEY = 0x04L;

            public const long CKK_EC = 0x03L;
        }
    }
}

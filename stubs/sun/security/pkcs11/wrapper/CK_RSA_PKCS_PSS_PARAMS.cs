// Stand-in for sun.security.pkcs11.wrapper.CK_RSA_PKCS_PSS_PARAMS: the RSA-PSS mechanism parameter.
namespace sun.security.pkcs11.wrapper
{
    public class CK_RSA_PKCS_PSS_PARAMS
    {
        public long hashAlg;
        public long mgf;
        public long sLen;
    }
}

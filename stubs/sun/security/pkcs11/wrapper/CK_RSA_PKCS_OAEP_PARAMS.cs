// Stand-in for sun.security.pkcs11.wrapper.CK_RSA_PKCS_OAEP_PARAMS: the RSA-OAEP mechanism parameter.
namespace sun.security.pkcs11.wrapper
{
    public class CK_RSA_PKCS_OAEP_PARAMS
    {
        public long hashAlg;
        public long mgf;
        public long source;
        public byte[] pSourceData;
    }
}

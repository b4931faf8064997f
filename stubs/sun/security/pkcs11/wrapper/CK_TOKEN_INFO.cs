// Stand-in for sun.security.pkcs11.wrapper.CK_TOKEN_INFO: what C_GetTokenInfo answers (blank-padded text fields as char arrays).
namespace sun.security.pkcs11.wrapper
{
    public class CK_TOKEN_INFO
    {
        public char[] label;
        public char[] manufacturerID;
        public char[] model;
        public char[] serialNumber;
        public long flags;
        public long ulMaxPinLen;
        public long ulMinPinLen;
    }
}

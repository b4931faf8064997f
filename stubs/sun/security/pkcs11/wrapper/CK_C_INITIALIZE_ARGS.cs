// Stand-in for sun.security.pkcs11.wrapper.CK_C_INITIALIZE_ARGS: the C_Initialize flags.
namespace sun.security.pkcs11.wrapper
{
    public class CK_C_INITIALIZE_ARGS
    {
        public long flags;
    }
}

// Stand-in for sun.security.pkcs11.wrapper.CK_SESSION_INFO: what C_GetSessionInfo answers.
namespace sun.security.pkcs11.wrapper
{
    public class CK_SESSION_INFO
    {
        public long slotID;
        public long state;
        public long flags;
        public long ulDeviceError;
    }
}

// Stand-in for sun.security.pkcs11.wrapper.CK_SLOT_INFO: what C_GetSlotInfo answers (blank-padded text fields as char arrays).
namespace sun.security.pkcs11.wrapper
{
    public class CK_SLOT_INFO
    {
        public char[] slotDescription;
        public char[] manufacturerID;
        public long flags;
    }
}

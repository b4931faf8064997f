// Stand-in for sun.security.pkcs11.wrapper.CK_ATTRIBUTE: an attribute type and its value; PKCS11 turns it into Pkcs11Interop's native form.
namespace sun.security.pkcs11.wrapper
{
    public class CK_ATTRIBUTE
    {
        public long type;

        /// <summary>
        /// The value: a boxed boolean or CK_ULONG, byte[], char[] (labels), a string, or a big
        /// integer; after C_GetAttributeValue it holds what the token answered in that form.
        /// </summary>
        public object pValue;

        public CK_ATTRIBUTE() { }

        public CK_ATTRIBUTE(long type)
        {
            this.type = type;
        }

        public CK_ATTRIBUTE(long type, object pValue)
        {
            this.type = type;
            this.pValue = pValue;
        }

        public CK_ATTRIBUTE(long type, bool value)
        {
            this.type = type;
            pValue = P11Values.BoxBoolean(value);
        }

        public CK_ATTRIBUTE(long type, long value)
        {
            this.type = type;
            pValue = P11Values.BoxLong(value);
        }

        /// <summary>No-op left by the obfuscator between template entries.</summary>
        public static void InitializeStatics()
        {
        }
    }
}

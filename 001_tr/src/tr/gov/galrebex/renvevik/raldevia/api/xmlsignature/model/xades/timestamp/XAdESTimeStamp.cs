/*
 * Adds a logger named after the runtime subclass and a license check to GenericTimeStamp.
 * Subclasses report the time stamp type and build the bytes to be stamped. Building from a Context
 * runs the check, and a failure is logged and rethrown as an unchecked RuntimeException. Building
 * from an existing DOM element skips the check.
 */
using IKVM.Attributes;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.common.License;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp
{
    public abstract class XAdESTimeStamp : GenericTimeStamp
    {
        /// <summary>
        /// Both constructors set this from the runtime class, so a subclass logs under its own
        /// name.
        /// </summary>
        protected internal Logger msLogger;

        private static string[] z;

        /// <summary>
        /// Its body is empty, but calling it makes the static constructor fill z first.
        /// </summary>
        protected internal static void EnsureInitialized()
        {
        }

        private void CheckLicense()
        {
            try
            {
                LicenseInfo.getInstance().checkLD(LicenseInfo.Urunler.Product17);
            }
            catch (LicenseException aLE)
            {
                // z[0] only goes to the log, while z[1] is prefixed to the license exception's
                // message in the thrown RuntimeException.
                msLogger.error(XAdESTimeStamp.z[0]);
                string message = new java.lang.StringBuilder().append(XAdESTimeStamp.z[1]).append(java.lang.Throwable.instancehelper_getMessage(aLE)).toString();
                throw new java.lang.RuntimeException(message);
            }
        }

        protected internal XAdESTimeStamp(Context context) : base(context)
        {
            msLogger = org.slf4j.LoggerFactory.getLogger(java.lang.Object.instancehelper_getClass(this));
            // This runs after msLogger is set, because CheckLicense's failure path logs through
            // it.
            CheckLicense();
        }

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
        })]
        protected internal XAdESTimeStamp(org.w3c.dom.Element element, Context context) : base(element, context)
        {
            msLogger = org.slf4j.LoggerFactory.getLogger(java.lang.Object.instancehelper_getClass(this));
        }

        public abstract api.signature.attribute.TimestampType getType();

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
        })]
        public abstract byte[] getContentForTimeStamp(XMLSignature xmlsignature);

        private static string Decode(string text)
        {
            char[] array = text.ToCharArray();
            // Each char is XORed with a key chosen by its position mod 5. For example, position 7
            // gives 7 % 5 = 2, which uses key 45.
            for (int i = 0; i < array.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 23;
                        break;
                    case 1:
                        key = 80;
                        break;
                    case 2:
                        key = 45;
                        break;
                    case 3:
                        key = 10;
                        break;
                    default:
                        key = 34;
                        break;
                }
                array[i] = (char)(array[i] ^ key);
            }
            // Interning makes equal results share one instance.
            return string.Intern(new string(array));
        }

        static XAdESTimeStamp()
        {
            XAdESTimeStamp.z = new string[]
            {
                Decode("[9^kLdpFeLc\"BfW72LyCe9^cX9"),
                Decode("[9^kLdpFeLc\"BfW72LyCe9^cX9p")
            };
        }
    }
}

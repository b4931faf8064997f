/*
 * Models an XML time stamp element as an Any node, built from a Context or from an existing DOM
 * element. Its local name is a fixed string decoded once in the static constructor.
 */
using IKVM.Attributes;
using org.w3c.dom;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp
{
    public class XMLTimeStamp : Any
    {
        private static string z;

        /// <summary>
        /// Its body is empty, and calling it only ensures that z has been set.
        /// </summary>
        public static void EnsureLoaded()
        {
        }

        static XMLTimeStamp()
        {
            char[] array = "\u0014\u000BKq\u000C!#TQ\u0004!6".ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 76;
                        break;
                    case 1:
                        key = 70;
                        break;
                    case 2:
                        key = 7;
                        break;
                    case 3:
                        key = 37;
                        break;
                    default:
                        key = 101;
                        break;
                }
                array[i] = (char)(array[i] ^ key);
            }
            XMLTimeStamp.z = string.Intern(new string(array));
        }

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
        })]
        public XMLTimeStamp(Element element, Context context) : base(element, context)
        {
        }

        public XMLTimeStamp(Context context) : base(context)
        {
        }

        public override string getLocalName()
        {
            // Every instance returns this one interned string.
            return XMLTimeStamp.z;
        }
    }
}

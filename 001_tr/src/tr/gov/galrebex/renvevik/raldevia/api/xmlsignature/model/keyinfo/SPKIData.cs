/*
 * Declares a key info element whose local name and other text are stored XOR-encoded and decoded
 * once, when the class is first used.
 */
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using KeyInfoElement = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	public class SPKIData : BaseElement, KeyInfoElement
	{

        private static string[] texts;

        public SPKIData(Element aElement, Context aContext)
            : base(aElement, aContext)
        {
            string text = texts[0] + getLocalName();
            throw new java.lang.RuntimeException(text);
        }

        /// <summary>
        /// Returns the second decoded entry, so every instance reports the same name.
        /// </summary>
        public override string getLocalName()
        {
            return texts[1];
        }

        /// <summary>
        /// Fills texts before any instance or static member is used.
        /// </summary>
        static SPKIData()
        {
            texts = new string[]
            {
                Decode(""),
                Decode("\u000Eu)m5<Q\u0003")
            };
        }

        /// <summary>
        /// Uses the same scheme as RetrievalMethod's decoder but with its own masks: character i is
        /// XORed with 93, 37, 98, 36 or 113 according to i % 5, so i = 4 uses 113. Interning lets
        /// equal decoded strings share one instance.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 93;
                        break;
                    case 1:
                        mask = 37;
                        break;
                    case 2:
                        mask = 98;
                        break;
                    case 3:
                        mask = 36;
                        break;
                    default:
                        mask = 113;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}

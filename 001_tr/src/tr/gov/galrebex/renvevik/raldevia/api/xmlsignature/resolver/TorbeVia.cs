/*
 * Two IResolver implementations turn a reference URI into a Document. AnonymousResolver accepts
 * only a null URI and answers with one FileDocument built from the file and MIME type given to its
 * constructor. DOMResolver accepts same-document references and returns either the whole DOM held
 * by the Context or the element whose ID matches the fragment. Its resolve method relies on
 * isResolvable having accepted the URI, since it never checks the URI for null.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
    public class AnonymousResolver : java.lang.Object, IResolver
    {
        /// <summary>
        /// Created once in the constructor and returned by every resolve call, whatever URI is
        /// passed.
        /// </summary>
        internal FileDocument SourceDocument;

        public AnonymousResolver(java.io.File aFile, string aMIMEType)
        {
            SourceDocument = new FileDocument(aFile, aMIMEType);
        }

        public virtual bool isResolvable(string aURI, Context aBaglam)
        {
            return aURI == null;
        }

        public virtual Document resolve(string uri, Context aBaglam)
        {
            return SourceDocument;
        }
    }

    public class DOMResolver : java.lang.Object, IResolver
    {
        private static readonly string MessageKeyNotFound = Reveal("<8WO;88V\u000E4/3Pr2=2HV2\u001B/M");
        private static readonly string XPointerPrefix = Reveal("m%TO> )AR\u007F");

        public DOMResolver()
        {
        }

        public virtual bool isResolvable(string uri, Context aBaglam)
        {
            if (uri == null)
            {
                return false;
            }
            // An empty URI means the whole document. A '#' fragment is accepted unless its second
            // character is 'x' and it also starts with XPointerPrefix, so other fragments
            // beginning "#x" still pass.
            if (uri.Equals("") || uri[0] == '#' && (uri[1] != 'x' || !uri.StartsWith(XPointerPrefix, System.StringComparison.Ordinal)))
            {
                return true;
            }
            return false;
        }

        public virtual Document resolve(string aURI, Context aBaglam)
        {
            if (aURI.Equals(""))
            {
                return new DOMDocument(aBaglam.getDocument(), aBaglam.getBaseURIStr());
            }

            // Drops the leading '#', so "#obj1" gives the ID "obj1".
            string id = aURI.Substring(1);
            org.w3c.dom.Element element = aBaglam.getDocument().getElementById(id);
            if (element == null)
            {
                // getElementById finds only attributes the DOM knows as ID type, so the lookup
                // falls back to XmlUtil.findByIdAttr from the root element.
                element = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.findByIdAttr(aBaglam.getDocument().getDocumentElement(), id);
            }
            if (element == null)
            {
                // The message carries the URI as passed, with its '#'.
                string message = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(MessageKeyNotFound, new object[] { aURI });
                throw new java.io.IOException(message);
            }
            return new DOMDocument(element, aBaglam.getBaseURIStr());
        }

        /// <summary>
        /// XORs each char with one of five masks chosen by position modulo 5; the static fields
        /// above run through it, and the result is interned.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 78;
                        break;
                    case 1:
                        mask = 93;
                        break;
                    case 2:
                        mask = 36;
                        break;
                    case 3:
                        mask = 32;
                        break;
                    default:
                        mask = 87;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}

/*
 * Sends a signature transform algorithm to the first registered transformer that accepts it, after
 * converting the input into a form that transformer can take. The static constructor builds the
 * message table, the logger and a fixed, ordered list of transformers. transform walks that list,
 * asks the chosen transformer for its expected data types, and passes the input through
 * convertToExpectedType before delegating. Conversion goes between node lists and input streams:
 * node lists are serialized to bytes, and streams are parsed into a DOM and turned into a node
 * set.
 */
using System;
using java.io;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using javax.xml.parsers;
using org.slf4j;
using org.w3c.dom;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms
{
    public class TransformEngine : java.lang.Object
    {
        private static Logger log;

        /// <summary>
        /// Ordered registry of transformer instances. Because transform returns on the first one
        /// whose acceptsAlgorithm is true, list position decides which one handles an algorithm
        /// that more than one accepts.
        /// </summary>
        private static List transformers;

        /// <summary>
        /// Message texts looked up by index in transform and convertToExpectedType, so reordering
        /// this array changes which text each log line or exception gets.
        /// </summary>
        private static String[] messages;

        static TransformEngine()
        {
            // Entries 0 to 4 are used by transform and entries 5 to 7 by the parse-failure path in
            // convertToExpectedType.
            messages = new String[8]
            {
                Unscramble("\x0004C-\x001C0N!U!X8]NXq]"),
                Unscramble("|:\n\u001B\u0006n'\u0019\u0018Ui$\u000COU"),
                Unscramble("min/\x0010\x0010\r/9\x001F4)`&A.\x0014!,;+\x0014\x001B\x0001omYCB\ninn~xbwd"),
                Unscramble("&C(L!F?+\f.L&\x0017K(A+N#\x001C<%)+ґя՚ix\x0017Dba1@l^!\x0001,\x0007.!K>\x0014:)!\x000EžўӢwdjqa"),
                Unscramble("axv,H1\x001C(/b2V1\x0016/I\x001Et&Ff!$L=\x0001\x000F"),
                Unscramble("F'\u000F\u0010&m<"),
                Unscramble(":\r\x000E\x0002aA\x001F\x00006V\"\x000E\n\r:\x001E6\x0007\x001F"),
                Unscramble("*J(JӟУҢӣԶ֚40e1u\x001C\x000F\x000Fԏԑӟ?6~a{xhy~ml")
            };
            TransformEngine.log = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<TransformEngine>.Value);
            TransformEngine.transformers = new ArrayList();
            // The order of these add calls is the lookup order used by transform.
            TransformEngine.transformers.add((Object)new C14nTransformer());
            TransformEngine.transformers.add((Object)new XPathTransformer());
            TransformEngine.transformers.add((Object)new EnvelopedSignatureTransformer());
            TransformEngine.transformers.add((Object)new Base64Transformer());
            TransformEngine.transformers.add((Object)new XSLTransformer());
        }

        /// <summary>
        /// Returns whatever the matching transformer returns, passing aParams, aTransformElement
        /// and aBaseURI through unchanged. If no registered transformer accepts aAlgorithm, it
        /// throws UnsupportedOperationException with the algorithm as its argument.
        /// </summary>
        public static Object transform(Object aObject, String aAlgorithm, Object[] aParams, Element aTransformElement, String aBaseURI)
        {
            // The concatenated debug strings are built only when debug logging is on.
            if (TransformEngine.log.isDebugEnabled())
            {
                TransformEngine.log.debug(TransformEngine.messages[2]);
                TransformEngine.log.debug(new java.lang.StringBuilder().append(TransformEngine.messages[1]).append(aAlgorithm).toString());
                TransformEngine.log.debug(new java.lang.StringBuilder().append(TransformEngine.messages[3]).append(aObject).toString());
            }
            for (int index = 0; index < TransformEngine.transformers.size(); ++index)
            {
                Transformer aTransformer = (Transformer)TransformEngine.transformers.get(index);
                if (!aTransformer.acceptsAlgorithm(aAlgorithm))
                    continue;
                if (TransformEngine.log.isDebugEnabled())
                    TransformEngine.log.debug(new java.lang.StringBuilder().append(TransformEngine.messages[0]).append((object)aTransformer).toString());
                List list = aTransformer.expectedDataTypes();
                // This can hand the transformer null when the input matches none of its expected
                // types.
                object data = TransformEngine.convertToExpectedType(aObject, list);
                return aTransformer.transform(data, aAlgorithm, aParams, aTransformElement, aBaseURI);
            }
            throw new UnsupportedOperationException(TransformEngine.messages[4], new object[1]
            {
                (object) aAlgorithm
            });
        }

        /// <summary>
        /// Unwraps the library's Document wrapper through getData. It then keeps the data unchanged
        /// if its kind is listed in aTypes, or converts it to the other listed kind. A NodeList
        /// prefers NodeSetType over rem, and an InputStream prefers rem over NodeSetType. Any other
        /// data, or a type list holding neither kind, yields null.
        /// </summary>
        private static Object convertToExpectedType(Object aObject, List aTypes)
        {
            Object obj = (Object)null;
            object aObj = aObject;
            if (aObject is tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document)
                aObj = ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document)aObj).getData();
            // For example, a NodeList given to a transformer that expects only rem is serialized
            // by XmlUtil.outputDOM with C14nMethod.rea and wrapped in a ByteArrayInputStream.
            if (aObj is NodeList)
            {
                if (aTypes.contains((object)DataType.NodeSetType))
                    obj = aObj;
                else if (aTypes.contains((object)DataType.rem))
                    obj = (Object)new ByteArrayInputStream(XmlUtil.outputDOM((NodeList)aObj, C14nMethod.rea));
            }
            else if (aObj is InputStream)
            {
                // The same stream reference is passed on, so the transformer reads from wherever
                // the caller's stream currently stands.
                if (aTypes.contains((object)DataType.rem))
                    obj = aObj;
                else if (aTypes.contains((object)DataType.NodeSetType))
                {
                    try
                    {
                        // Builds a new non-validating, namespace-aware parser on every call. The
                        // three features turn off external general entities, external parameter
                        // entities and loading of external DTDs.
                        DocumentBuilderFactory instance = DocumentBuilderFactory.newInstance();
                        instance.setValidating(false);
                        instance.setNamespaceAware(true);
                        instance.setFeature("http://xml.org/sax/features/external-general-entities", false);
                        instance.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
                        instance.setFeature("http://apache.org/xml/features/nonvalidating/load-external-dtd", false);
                        DocumentBuilder documentBuilder = instance.newDocumentBuilder();
                        // Parsing consumes the caller's input stream, so it cannot be read again
                        // afterwards.
                        Document document = documentBuilder.parse((InputStream)aObj);
                        XmlUtil.circumventBug2650(document);
                        obj = XmlUtil.getNodeSet(document, true);
                    }
                    catch (Exception ex)
                    {
                        // Any failure while configuring the parser or parsing is rethrown as
                        // XMLSignatureException, with the original exception as its cause and
                        // message entries 6 and 5 as arguments.
                        Exception exception = ex;
                        throw new XMLSignatureException((Exception)exception, TransformEngine.messages[7], new object[2]
                        {
                            (object) TransformEngine.messages[6],
                            (object) TransformEngine.messages[5]
                        });
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Rebuilds each message text by XORing every character with a key chosen by its position
        /// modulo 5, using keys 8, 72, 107, 117 and 117. For example, index 7 gives 7 % 5 = 2, so
        /// that character is XORed with 107. The resulting string is interned.
        /// </summary>
        private static string Unscramble(string str)
        {
            char[] chArray = str.ToCharArray();
            for (int index = 0; index < chArray.Length; ++index)
            {
                int num;
                switch (index % 5)
                {
                    case 0:
                        num = 8;
                        break;
                    case 1:
                        num = 72;
                        break;
                    case 2:
                        num = 107;
                        break;
                    case 3:
                        num = 117;
                        break;
                    default:
                        num = 117;
                        break;
                }
                chArray[index] = (char)(chArray[index] ^ num);
            }
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chArray));
        }

        public TransformEngine()
          : base()
        {
        }
    }
}

using ikvm.@internal;
using java.lang;
using java.util;
using javax.xml.@namespace;
using org.w3c.dom;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml
{
    public class NodeNamespaceContext : Object, NamespaceContext
    {

        static NodeNamespaceContext()
        {
            texts = new string[]
            {
                Decode(""),
                Decode("\u0017(\u000F"),
                Decode(""),
                Decode("Z O]d"),
                Decode(""),
                Decode("\u001D,H]-\u001B$Y\u000E3\u001B*Y]6\u0008 \u0006]")
            };
            logger = LoggerFactory.getLogger(ClassLiteral<NodeNamespaceContext>.Value);
        }

        private static string Decode(string text)
        {
            char[] chars = String.instancehelper_toCharArray(text);
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 122;
                        break;
                    case 1:
                        mask = 73;
                        break;
                    case 2:
                        mask = 60;
                        break;
                    case 3:
                        mask = 125;
                        break;
                    default:
                        mask = 67;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return String.instancehelper_intern(String.newhelper(chars));
        }

        public static void DoNothing()
        {
        }

        public NodeNamespaceContext(Node aNode)
        {
            node = aNode;
        }

        public NodeNamespaceContext(Node aNode, NodeList aNodes)
        {
			node = aNode;
			nodes = aNodes;
        }

        public virtual string getNamespaceURI(string s)
        {
			bool flag = NamespacePrefixMap.Initialized;
            string value = null;
            if (node != null)
            {
                value = node.lookupNamespaceURI(s);
            }
            if ((object)value == null && (object)nodes != null)
            {
                int num = 0;
                do
                {
                    if (num >= nodes.getLength())
                    {
                        break;
                    }
                    value = nodes.item(num).lookupNamespaceURI(s);
                    if ((object)value != null && !flag)
                    {
                        break;
                    }
                    num++;
                }
                while (!flag);
            }
            if ((object)value == null && String.instancehelper_equals(s, texts[1]))
            {
                return texts[2];
            }
            if (logger.isDebugEnabled())
            {
                logger.debug(new StringBuilder().append(texts[5]).append(s).append(texts[3]).append(value)
                    .append("\'")
                    .toString());
            }
            string text = value;
            if (BaseElement.a)
            {
                int val = 1;
                if (flag)
                {
                    val = 0;
                }
                NamespacePrefixMap.Initialized = (val != 0);
            }
            return text;
        }

        public virtual string getPrefix(string s)
        {
			bool flag = NamespacePrefixMap.Initialized;
            string expr = null;
            if (node != null)
            {
                expr = node.lookupPrefix(s);
            }
            if (expr == null && nodes != null)
            {
                int num = 0;
                do
                {
                    if (num >= nodes.getLength())
                    {
                        break;
                    }
                    expr = nodes.item(num).lookupPrefix(s);
                    if (expr != null)
                    {
                        if (!flag)
                        {
                            break;
                        }
                        int val;
                        if (BaseElement.a)
                        {
                            val = 0;
                        }
                        else
                        {
                            val = 1;
                        }
                        BaseElement.a = (val != 0);
                    }
                    num++;
                }
                while (!flag);
            }
            if (expr == null && String.instancehelper_equals(s, texts[2]))
            {
                return texts[1];
            }
            if (logger.isDebugEnabled())
            {
                logger.debug(new StringBuilder().append(texts[4]).append(s).append(texts[3]).append(expr)
                    .append("\'")
                    .toString());
            }
            return expr;
        }

        public virtual Iterator getPrefixes(string s)
        {
            if (logger.isDebugEnabled())
            {
                logger.debug(new StringBuilder().append(texts[0]).append(s).append("\'")
                    .toString());
            }
            return null;
        }

        private static readonly Logger logger;

        private Node node;

        private NodeList nodes;

        private static readonly string[] texts;
    }
}

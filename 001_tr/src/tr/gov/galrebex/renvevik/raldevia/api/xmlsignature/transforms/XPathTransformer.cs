/*
 * Filters a node list with an XPath expression as an XML signature transform. Each node is kept
 * when the compiled expression is true with that node as context, and the kept nodes come back as
 * a new node list in input order. The public transform method unpacks the input as a NodeList and
 * takes the expression from params[0] and a reference node from params[1], then hands off to the
 * private worker. The namespace context and function resolver are built from that reference node.
 * The static constructor sets up the messages, logger and accepted input type once, and failures
 * are rethrown as XMLSignatureException.
 */
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms.xpath;
using javax.xml.xpath;
using java.lang;
using java.util;
using org.slf4j;
using ikvm.@internal;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms
{
	public class XPathTransformer : Transformer
	{
		private static Logger logger;

		private static List expectedTypes;

		private static string[] messages;

		public XPathTransformer() : base()
		{
		}

		/// <summary>
		/// The expression is compiled before the loop, so a malformed expression fails even when
		/// the node list is empty.
		/// </summary>
		private NodeList _transform(NodeList nodelist, Node node, string xpath)
		{
			if (XPathTransformer.logger.isDebugEnabled())
			{
				XPathTransformer.logger.debug(XPathTransformer.messages[7] + nodelist.getLength());
			}
			ArrayList arrayList;
			try
			{
				arrayList = new ArrayList();
				XPathFactory xPathFactory = XPathFactory.newInstance();
				XPath xPath = xPathFactory.newXPath();
				// Namespace prefixes in the expression are resolved through a context built from
				// both the reference node and the list being filtered.
				xPath.setNamespaceContext(new NodeNamespaceContext(node, nodelist));
				xPath.setXPathFunctionResolver(new XPathFunctionResolverImpl(new FuncHere(node)));
				xpath = String.instancehelper_replaceAll(xpath, XPathTransformer.messages[3], XPathTransformer.messages[6]);
				if (XPathTransformer.logger.isDebugEnabled())
				{
					XPathTransformer.logger.debug(XPathTransformer.messages[2] + xpath);
				}
				// Compiling once lets every node reuse the same expression instead of parsing it
				// again for each node.
				XPathExpression xPathExpression = xPath.compile(xpath);
				for (int i = 0; i < nodelist.getLength(); i++)
				{
					// Asking for a BOOLEAN result applies XPath boolean conversion, so a node-set
					// result counts as true when it is non-empty.
					Boolean boolean = (Boolean)xPathExpression.evaluate(nodelist.item(i), XPathConstants.BOOLEAN);
					if (boolean.booleanValue())
					{
						arrayList.add(nodelist.item(i));
						StringBuilder stringBuilder = new StringBuilder();
						string s = XPathTransformer.messages[5];
						object obj = nodelist.item(i);
						java.lang.System.@out.println(stringBuilder.append(s).append(obj).toString());
					}
				}
				if (XPathTransformer.logger.isDebugEnabled())
				{
					XPathTransformer.logger.debug(XPathTransformer.messages[0] + arrayList.size());
				}
				NodeListImpl result = new NodeListImpl(arrayList);
				return result;
			}
			catch (System.Exception ex)
			{
				// Every exception here, including XPath compile and evaluation errors, is wrapped
				// in an XMLSignatureException.
				throw new XMLSignatureException(ex, XPathTransformer.messages[4], new object[1] { XPathTransformer.messages[1] });
			}
		}

		public virtual NodeList transform(object aObject, string aAlgorithmURI, object[] aParams, Element aElement, string aBaseURI)
		{
			if (XPathTransformer.logger.isDebugEnabled())
			{
				XPathTransformer.logger.debug(new StringBuilder().append(XPathTransformer.messages[9]).append(aObject).append(XPathTransformer.messages[8]).append(aAlgorithmURI).append(XPathTransformer.messages[10]).append(Arrays.asList(aParams)).toString());
			}
			try
			{
				// The casts require aObject to be a NodeList and aParams to hold at least two
				// entries, a string then a Node. A wrong type or a short array throws, and the
				// catch below turns that into XMLSignatureException.
				NodeList nodelist = (NodeList)aObject;
				Node node = (Node)aParams[1];
				string text = (string)aParams[0];
				return _transform(nodelist, node, text);
			}
			catch (System.Exception ex)
			{
				System.Exception t = ex;
				throw new XMLSignatureException(t, XPathTransformer.messages[4], new object[1] { XPathTransformer.messages[1] });
			}
		}

		public virtual List expectedDataTypes()
		{
			// Returns the shared static list. Arrays.asList gives a fixed-size list, so callers
			// cannot add to it.
			return XPathTransformer.expectedTypes;
		}

		public virtual DataType returnType()
		{
			return DataType.NodeSetType;
		}

		public virtual bool acceptsAlgorithm(string aAlgorithmURI)
		{
			// Only the exact, case-sensitive URL of TransformType.rgq is accepted.
			return String.instancehelper_equals(TransformType.rgq.getUrl(), aAlgorithmURI);
		}

		public static void main(string[] args)
		{
		}

		/// <summary>
		/// The explicit interface member forwards to the virtual method, so calls made through
		/// Transformer still reach any override.
		/// </summary>
		object Transformer.transform(object aObject, string aAlgorithmURI, object[] aParams, Element aElement, string aBaseURI)
		{
			return transform(aObject, aAlgorithmURI, aParams, aElement, aBaseURI);
		}

		/// <summary>
		/// Each character is XORed with a key picked by its index modulo 5. For example, index 7
		/// gives 7 % 5 = 2, so key 102 is used. The result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = String.instancehelper_toCharArray(encoded);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 8;
					break;
				case 1:
					key = 94;
					break;
				case 2:
					key = 102;
					break;
				case 3:
					key = 46;
					break;
				default:
					key = 54;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return String.instancehelper_intern(new string(chars));
		}

		/// <summary>
		/// The messages are filled in before anything else, so the logging calls in the instance
		/// methods can index them.
		/// </summary>
		static XPathTransformer()
		{
			string[] strings = new string[11];
			strings[0] = Decode("p.\u0007Z^(1\u0013ZF}*F@Yl;FBSf9\u0012F\u000C(");
			strings[1] = Decode("P\u000E\u0007Z^");
			strings[2] = Decode("p.\u0007Z^(;\u001E^Dm-\u0015GYfdF");
			strings[3] = Decode("p.\a\u0003Z^(;\u001e^Dm-\u0015GYfdF");
			strings[4] = Decode("p.\a\u0003Z^\">[10C\">[18C\">})\".dPCh\u0018!\t\u0014Y<yF^Gq1F\rFFz5\u001c\"ZG|:D@Dw&ZTXH5\u001dE@Cn'F");
			strings[5] = Decode("");
			strings[6] = Decode("");
			strings[7] = Decode("");
			strings[8] = Decode("P\u000e\u0007Z^(:\t@C{+\u000b\u000eY2~\">[22C\">*:C@@y(GCYg&[MCa'B");
			strings[9] = Decode("P\u000E\u0007Z^(:\t@C{+\u000B\u000EY2~");
			strings[10] = Decode("$~\u0016\u000E");
			XPathTransformer.messages = strings;
			XPathTransformer.logger = LoggerFactory.getLogger(ClassLiteral<XPathTransformer>.Value);
			// Holds a single element, meaning only node-set input is expected.
			XPathTransformer.expectedTypes = Arrays.asList((object[])new DataType[1] { DataType.NodeSetType });
		}
	}
}

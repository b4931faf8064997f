/*
 * Implements an XML signature transform that takes a DOM node list and returns a copy without the
 * nodes that lie inside the signature element enclosing the transform element. transform checks
 * the input type and hands the list to RemoveSignature, which finds that element by walking up the
 * ancestors of the transform element. The static constructor decodes the four message and name
 * strings before any method reads them.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms
{
	public class EnvelopedSignatureTransformer : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Transformer
	{
		private static global::java.util.List expectedTypes;

		private static string[] strings;

		public static void Touch()
		{
		}

		public EnvelopedSignatureTransformer()
		{
		}

		/// <summary>
		/// Kept nodes stay in their input order. The signature search runs before the loop, so a
		/// missing signature throws even when the list is empty.
		/// </summary>
		private global::org.w3c.dom.NodeList RemoveSignature(global::org.w3c.dom.NodeList nodes, global::org.w3c.dom.Element transformElement)
		{
			global::java.util.ArrayList result = new global::java.util.ArrayList();
			global::org.w3c.dom.Node signature = FindSignatureElement(transformElement);
			for (int i = 0; i < nodes.getLength(); i++)
			{
				global::org.w3c.dom.Node node = nodes.item(i);
				if (!global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.isDescendantOrSelf(signature, node))
				{
					result.add(node);
				}
			}
			return new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml.NodeListImpl(result);
		}

		/// <summary>
		/// Walks parent links upward from the given node, matching the namespace URI against
		/// strings[3] and the local name against strings[2]. If it reaches the document node or
		/// null without a match, it throws XMLSignatureException with strings[1].
		/// </summary>
		private static global::org.w3c.dom.Node FindSignatureElement(global::org.w3c.dom.Node node)
		{
			bool found = false;
			while (node != null)
			{
				if (node.getNodeType() == global::org.w3c.dom.Node.__Fields.DOCUMENT_NODE)
				{
					break;
				}
				global::org.w3c.dom.Element element = (global::org.w3c.dom.Element)node;
				if (global::java.lang.String.instancehelper_equals(element.getNamespaceURI(), strings[3])
					&& global::java.lang.String.instancehelper_equals(element.getLocalName(), strings[2]))
				{
					found = true;
					break;
				}
				node = node.getParentNode();
			}
			if (!found)
			{
				throw new XMLSignatureException(strings[1]);
			}
			return node;
		}

		public virtual global::java.util.List expectedDataTypes()
		{
			return expectedTypes;
		}

		public virtual DataType returnType()
		{
			return DataType.NodeSetType;
		}

		public virtual bool acceptsAlgorithm(string aAlgorithmURI)
		{
			return global::java.lang.String.instancehelper_equals(TransformType.rgp.getUrl(), aAlgorithmURI);
		}

		/// <summary>
		/// Only NodeList input is supported; any other object raises UnsupportedOperationException
		/// carrying that object.
		/// </summary>
		public virtual object transform(object aObject, string aAlgorithmURI, object[] aParams, global::org.w3c.dom.Element aTransformElement, string aBaseURI)
		{
			if (aObject is global::org.w3c.dom.NodeList)
			{
				return RemoveSignature((global::org.w3c.dom.NodeList)aObject, aTransformElement);
			}
			throw new UnsupportedOperationException(strings[0], new object[] { aObject });
		}

		/// <summary>
		/// The key repeats every five positions, so index 7 gives 7 % 5 = 2, which returns 53.
		/// </summary>
		private static int KeyAt(int index)
		{
			switch (index % 5)
			{
			case 0:
				return 93;
			case 1:
				return 47;
			case 2:
				return 53;
			case 3:
				return 50;
			default:
				return 48;
			}
		}

		/// <summary>
		/// Each character is XORed with the key for its position, and the resulting string is
		/// interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			return global::java.lang.String.instancehelper_intern(new string(chars));
		}

		static EnvelopedSignatureTransformer()
		{
			string[] array = new string[4];
			array[0] = Decode(")]T\\C;@G_\u001E(AFG@-@GFU9");
			array[1] = Decode(")]T\\C;@G_\u001E8ACW\\2_PV\u001E>N[Fv4AQaY:ATFE/J");
			array[2] = Decode("\u000EFR\\Q)ZGW");
			array[3] = Decode("5[AB\nr\0BEGsX\u0006\u001C_/H\u001A\0\0m\u001F\u001A\u0002\trWX^T.FR\u0011");
			strings = array;
			// Node sets are the only accepted input type, which matches the type returnType gives
			// back.
			expectedTypes = global::java.util.Arrays.asList(new DataType[] { DataType.NodeSetType });
		}
	}
}

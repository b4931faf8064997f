/*
 * Models a signature transform element that holds an algorithm attribute and optional parameter
 * content, either built new or read from an existing DOM element. The building constructors
 * prepare any parameter element and then call setup, which writes the algorithm attribute, appends
 * the parameters and fills a two-entry parameter array. The reading constructor takes the same
 * data from the given element. For the algorithm that matches TransformType.rgq, the XPath text is
 * read back from a child element through readXPathExpression and getNodeText. Attribute and
 * element names come from a static string table filled when the class loads.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	public class Transform : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement
	{
		private string mAlgorithm;

		private object[] mParameters;

		private global::org.w3c.dom.Node mParamNode;

		/// <summary>
		/// Chooses in setup whether an XPath expression is read; only the XPath constructor sets it
		/// true, and the others leave it false.
		/// </summary>
		private bool mIsXPath;

		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearState()
		{
		}

		/// <summary>
		/// Shared by the building constructors; it reads mIsXPath, so callers must set that flag
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setup(string aAlgorithm, global::org.w3c.dom.Element aParamsElement)
		{
			this.mAlgorithm = aAlgorithm;
			// Both a null and a zero-length algorithm are rejected here as a runtime exception,
			// before any attribute is written.
			if (this.mAlgorithm == null || java.lang.String.instancehelper_length(this.mAlgorithm) == 0)
			{
				string format = Transform.texts[2];
				object[] args = new object[2]
				{
					Transform.texts[0],
					Transform.texts[1]
				};
				throw new XMLSignatureRuntimeException(format, args);
			}
			this.mElement.setAttributeNS(null, Transform.texts[0], aAlgorithm);
			if (aParamsElement != null)
			{
				// Line breaks go before and after the appended parameters.
				this.addLineBreak();
				this.mElement.appendChild(aParamsElement);
				this.addLineBreak();
			}
			this.mParamNode = aParamsElement;
			object[] parameters = new object[2];
			string xpath;
			// The XPath lookup runs only after the parameter element has been appended.
			if (!this.mIsXPath)
			{
				xpath = null;
			}
			else
			{
				xpath = this.readXPathExpression();
			}
			// Entry 0 is the XPath text or null; entry 1 is the parameter element passed in, which
			// may be null.
			parameters[0] = xpath;
			parameters[1] = aParamsElement;
			this.mParameters = parameters;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string readXPathExpression()
		{
			global::org.w3c.dom.Element childElement = this.selectChildElement(Transform.texts[4], Transform.texts[5]);
			// Overwrites mParamNode with the child that was found, or with null if no child
			// matched.
			this.mParamNode = childElement;
			if (childElement == null)
			{
				return null;
			}
			return this.getNodeText(childElement.getFirstChild());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getNodeText(global::org.w3c.dom.Node aNode)
		{
			// DOM node type 3 is a text node, 2 is an attribute and 7 is a processing instruction;
			// any other type yields null.
			if (aNode.getNodeType() == 3)
			{
				global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
				// Joins every text sibling under the same parent and skips other nodes, so
				// children Text "a", Comment, Text "b" give "ab".
				global::org.w3c.dom.Node node = aNode.getParentNode().getFirstChild();
				while (node != null)
				{
					if (node.getNodeType() == 3)
					{
						stringBuffer.append(((global::org.w3c.dom.Text)node).getData());
					}
					node = node.getNextSibling();
				}
				return stringBuffer.toString();
			}
			if (aNode.getNodeType() == 2)
			{
				return aNode.getNodeValue();
			}
			if (aNode.getNodeType() == 7)
			{
				return aNode.getNodeValue();
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public Transform(Context aContext, string aAlgorithm)
			: base(aContext)
		{
			this.mIsXPath = false;
			this.setup(aAlgorithm, (global::org.w3c.dom.Element)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/Context;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		public Transform(Context aContext, string aAlgorithm, string aXPathExpression, global::java.util.Map aPrefixToNamespaceMap)
			: base(aContext)
		{
			// Only the TransformType.rgq algorithm is accepted; any other value throws before an
			// element is built.
			if (!java.lang.String.instancehelper_equals(TransformType.rgq.getUrl(), aAlgorithm))
			{
				string format = Transform.texts[3];
				throw new XMLSignatureRuntimeException(format);
			}
			this.mIsXPath = true;
			global::org.w3c.dom.Element element = this.createElement(Transform.texts[4], Transform.texts[5]);
			element.setTextContent(aXPathExpression);
			if (aPrefixToNamespaceMap != null)
			{
				global::java.util.Iterator iterator = aPrefixToNamespaceMap.keySet().iterator();
				while (iterator.hasNext())
				{
					string text = (string)iterator.next();
					// Each map entry is passed to XmlUtil.addNSAttribute as a prefix and its
					// namespace; a null map adds nothing.
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.addNSAttribute(element, text, (string)aPrefixToNamespaceMap.@get(text));
				}
			}
			this.setup(aAlgorithm, element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Transform(Context aContext, string aAlgorithm, global::org.w3c.dom.Element aParamsElement)
			: base(aContext)
		{
			this.setup(aAlgorithm, aParamsElement);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public Transform(global::org.w3c.dom.Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			this.mAlgorithm = this.getAttribute(aElement, Transform.texts[0]);
			if (this.mAlgorithm == null || java.lang.String.instancehelper_length(this.mAlgorithm) == 0)
			{
				string format = Transform.texts[2];
				object[] args = new object[2]
				{
					Transform.texts[0],
					Transform.texts[1]
				};
				// When an existing element is read, a missing algorithm throws the checked
				// XMLSignatureException rather than the runtime variant used while building.
				throw new XMLSignatureException(format, args);
			}
			if (java.lang.String.instancehelper_equals(TransformType.rgq.getUrl(), this.mAlgorithm))
			{
				// readXPathExpression runs first and sets mParamNode, so the second entry is the
				// child it found. For other algorithms mParameters stays null.
				this.mParameters = new object[2]
				{
					this.readXPathExpression(),
					this.mParamNode
				};
			}
		}

		public virtual string getAlgorithm()
		{
			return this.mAlgorithm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAlgorithm(string aAlgorithm)
		{
			this.mElement.setAttributeNS(null, Transform.texts[0], aAlgorithm);
			this.mAlgorithm = aAlgorithm;
		}

		public virtual object[] getParameters()
		{
			// Returns the stored array itself, so callers who change it also change this object.
			return this.mParameters;
		}

		public override string getLocalName()
		{
			return Transform.texts[1];
		}

		/// <summary>
		/// XORs each character with one of five keys picked by position modulo 5 (position 7 uses
		/// 29), then interns the result; an empty input gives an empty string.
		/// </summary>
		private static string decode(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 96;
					break;
				case 1:
					key = 114;
					break;
				case 2:
					key = 29;
					break;
				case 3:
					key = 60;
					break;
				default:
					key = 38;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(new string(chars));
		}

		static Transform()
		{
			// The base class statics are initialized before this table is filled.
			BaseElement.InitializeStatics();
			string[] array = new string[6];
			array[0] = decode("!\u001EzST\t\u0006uQ");
			array[1] = decode("4\0|RU\u0006\u001DoQ");
			array[2] = decode("");
			array[3] = decode("");
			array[4] = decode("");
			array[5] = decode("8\"|HN");
			Transform.texts = array;
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	/// <summary>DOM helpers of the configuration readers (the same selection and text rules as the XML signature code).</summary>
	public class XmlUtil : java.lang.Object
	{
		/// <summary>The first element named (namespace, local name) among a node and its following siblings, or null.</summary>
		public static org.w3c.dom.Element selectFirstElement(org.w3c.dom.Node aFirst, string aNamespace, string aLocalName)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectFirstElement(aFirst, aNamespace, aLocalName);
		}

		/// <summary>All elements named (namespace, local name) among a node and its following siblings.</summary>
		public static org.w3c.dom.Element[] selectNodes(org.w3c.dom.Node aFirst, string aNamespace, string aLocalName)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(aFirst, aNamespace, aLocalName);
		}

		public static string getText(org.w3c.dom.Node aNode)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(aNode);
		}

		/// <summary>Appends to the parent a child element of the name holding the value as text (no text for null).</summary>
		public static org.w3c.dom.Element addElement(org.w3c.dom.Element aParent, string aTagName, string aValue)
		{
			org.w3c.dom.Document document = aParent.getOwnerDocument();
			org.w3c.dom.Element element = document.createElement(aTagName);
			if (aValue != null)
			{
				element.appendChild(document.createTextNode(aValue));
			}
			aParent.appendChild(element);
			return element;
		}
	}
}

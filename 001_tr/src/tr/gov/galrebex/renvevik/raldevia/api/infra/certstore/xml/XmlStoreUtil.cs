namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml
{
	using System.Reflection;

	/// <summary>
	/// Fills an entry object from an XML depot element: every child element sets the property of its name,
	/// through the setter set&lt;Name&gt; or else the field m&lt;Name&gt;. Texts become the member's type: byte[]
	/// from Base64, string, numbers (int, long, Long, Integer) and booleans.
	/// </summary>
	public class XmlStoreUtil : java.lang.Object
	{
		public static void fillObjectFromXml(object aObject, org.w3c.dom.Element aElement)
		{
			org.w3c.dom.NodeList children = aElement.getChildNodes();
			for (int i = 0; i < children.getLength(); i++)
			{
				org.w3c.dom.Node child = children.item(i);
				if (child.getNodeType() != 1)
				{
					continue;
				}
				string name = child.getLocalName() ?? child.getNodeName();
				if (string.IsNullOrEmpty(name))
				{
					continue;
				}
				string property = char.ToUpperInvariant(name[0]) + name.Substring(1);
				string text = child.getTextContent();
				Set(aObject, property, text == null ? null : text.Trim());
			}
		}

		private static void Set(object aObject, string aProperty, string aText)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (MethodInfo method in aObject.GetType().GetMethods(flags))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (method.Name == "set" + aProperty && parameters.Length == 1)
				{
					method.Invoke(aObject, new object[] { Convert(aText, parameters[0].ParameterType) });
					return;
				}
			}
			FieldInfo field = aObject.GetType().GetField("m" + aProperty, flags);
			if (field != null)
			{
				field.SetValue(aObject, Convert(aText, field.FieldType));
			}
		}

		private static object Convert(string aText, System.Type aType)
		{
			if (aText == null)
			{
				return null;
			}
			if (aType == typeof(byte[])) return System.Convert.FromBase64String(aText);
			if (aType == typeof(string)) return aText;
			if (aType == typeof(long)) return long.Parse(aText);
			if (aType == typeof(int)) return int.Parse(aText);
			if (aType == typeof(bool)) return bool.Parse(aText);
			if (aType == typeof(java.lang.Long)) return java.lang.Long.valueOf(long.Parse(aText));
			if (aType == typeof(java.lang.Integer)) return java.lang.Integer.valueOf(int.Parse(aText));
			if (aType == typeof(java.lang.Boolean)) return java.lang.Boolean.valueOf(bool.Parse(aText));
			throw new tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException("Cannot read a " + aType.Name + " from the depot");
		}
	}
}

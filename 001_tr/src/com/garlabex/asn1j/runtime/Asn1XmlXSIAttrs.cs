/*
 * Writes the XML Schema instance namespace declaration and up to three optional xsi attributes
 * into the current start tag. The setters only store strings that encode reads later.
 */
using IKVM.Attributes;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1XmlXSIAttrs: Object
	{
		public Asn1XmlXSIAttrs()
		{
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public virtual void encode(Asn1XmlEncoder axe)
		{
			((Asn1XmlXerEncoder)axe).copy(" xmlns:xsi=\"");
			((Asn1XmlXerEncoder)axe).copy(Asn1XmlXSIAttrs.XsiNamespace);
			((Asn1XmlXerEncoder)axe).copy("\"");
			// Null or empty values are skipped, so a new object writes only the namespace
			// declaration. The attributes always appear in this fixed order.
			if (this.schemaLocation != null && this.schemaLocation.Length > 0)
			{
				axe.encodeAttr("xsi:schemaLocation", this.schemaLocation);
			}
			if (this.noNamespaceSchemaLocation != null && this.noNamespaceSchemaLocation.Length > 0)
			{
				axe.encodeAttr("xsi:noNamespaceSchemaLocation", this.noNamespaceSchemaLocation);
			}
			if (this.xsiType != null && this.xsiType.Length > 0)
			{
				axe.encodeAttr("xsi:type", this.xsiType);
			}
		}

		public virtual string getSchemaLocation()
		{
			return this.schemaLocation;
		}

		public virtual void setSchemaLocation(string str)
		{
			this.schemaLocation = str;
		}

		public virtual string getNoNSSchemaLoc()
		{
			return this.noNamespaceSchemaLocation;
		}

		public virtual void setNoNSSchemaLoc(string str)
		{
			this.noNamespaceSchemaLocation = str;
		}

		public virtual string getXSIType()
		{
			return this.xsiType;
		}

		public virtual void setXSIType(string str)
		{
			this.xsiType = str;
		}

		/// <summary>
		/// These stay null until set, and encode treats null and empty the same way.
		/// </summary>
		internal string schemaLocation = null;

		internal string noNamespaceSchemaLocation = null;

		internal string xsiType = null;

		/// <summary>
		/// Written raw through copy, between the quotes of the xmlns:xsi declaration.
		/// </summary>
		internal const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
	}
}

using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>xades:Identifier: an object identifier written as a URN (urn:oid:...) with Qualifier="OIDAsURN".</summary>
	public class Identifier : XAdESBaseElement
	{
		private const string OID_URN_PREFIX = "urn:oid:";
		private readonly string mValue;
		private readonly string mQualifier;

		public Identifier(Context aContext, int[] aOID) : base(aContext)
		{
			this.mValue = OID_URN_PREFIX + string.Join(".", aOID);
			this.mQualifier = "OIDAsURN";
			this.mElement.setAttributeNS(null, "Qualifier", this.mQualifier);
			((org.w3c.dom.Node)this.mElement).setTextContent(this.mValue);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public Identifier(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mValue = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(aElement).Trim();
			this.mQualifier = this.getAttribute(aElement, "Qualifier");
		}

		public virtual string getValue() { return this.mValue; }
		public virtual string getQualifier() { return this.mQualifier; }

		/// <summary>The object identifier's arcs, for values of the form urn:oid:1.2.3 (or a bare 1.2.3); null otherwise.</summary>
		public virtual int[] getOID()
		{
			string text = this.mValue.StartsWith(OID_URN_PREFIX) ? this.mValue.Substring(OID_URN_PREFIX.Length) : this.mValue;
			string[] parts = text.Split('.');
			int[] oid = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				if (!int.TryParse(parts[i], out oid[i])) return null;
			}
			return oid;
		}

		public override string getLocalName() { return "Identifier"; }
	}
}

using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>
	/// xades:UnsignedSignatureProperties: the properties added after signing (counter signatures, timestamps, validation
	/// references and values), kept in document order; the typed accessors live in the other parts of this class.
	/// </summary>
	public partial class UnsignedSignatureProperties : XAdESBaseElement
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/UnsignedSignaturePropertyElement;>;")]
		protected internal readonly java.util.List mProperties = new java.util.ArrayList();
		protected internal XMLSignature mSignature;

		public UnsignedSignatureProperties(Context aContext, XMLSignature aSignature) : base(aContext)
		{
			this.mSignature = aSignature;
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public UnsignedSignatureProperties(org.w3c.dom.Element aElement, Context aContext, XMLSignature aSignature) : base(aElement, aContext)
		{
			this.mSignature = aSignature;
			java.util.List children = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectChildElements(aElement);
			for (int i = 0; i < children.size(); i++)
			{
				org.w3c.dom.Element child = (org.w3c.dom.Element)children.get(i);
				UnsignedSignaturePropertyElement property = null;
				this.parseProperty(child, aContext, ref property);
				this.parseReference(child, aContext, ref property);
				this.parseTimeStamp(child, aContext, ref property);
				if (property == null)
				{
					property = new UnknownUnsignedSignatureProperty(child, aContext);
				}
				this.mProperties.add(property);
			}
		}

		/// <summary>Each part of this class turns the elements it knows into their model classes.</summary>
		partial void parseProperty(org.w3c.dom.Element aElement, Context aContext, ref UnsignedSignaturePropertyElement aProperty);

		partial void parseReference(org.w3c.dom.Element aElement, Context aContext, ref UnsignedSignaturePropertyElement aProperty);

		partial void parseTimeStamp(org.w3c.dom.Element aElement, Context aContext, ref UnsignedSignaturePropertyElement aProperty);

		/// <summary>All properties in document order.</summary>
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/UnsignedSignaturePropertyElement;>;")]
		public virtual java.util.List getProperties() { return this.mProperties; }

		/// <summary>Appends a property (its element goes last in the DOM, as XAdES orders them by time).</summary>
		public virtual void addProperty(UnsignedSignaturePropertyElement aProperty)
		{
			this.mProperties.add(aProperty);
			((org.w3c.dom.Node)this.mElement).appendChild(aProperty.getElement());
			this.addLineBreak();
		}

		public override string getLocalName() { return "UnsignedSignatureProperties"; }
	}
}

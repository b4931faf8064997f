using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp
{
	/// <summary>
	/// XAdES GenericTimeStampType: an optional ds:CanonicalizationMethod (the one used on the time-stamped content)
	/// followed by one or more xades:EncapsulatedTimeStamp or xades:XMLTimeStamp elements.
	/// </summary>
	public abstract class GenericTimeStamp : XAdESBaseElement
	{
		protected internal C14nMethod mCanonicalizationMethod = C14nMethod.INCLUSIVE;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/EncapsulatedTimeStamp;>;")]
		protected internal java.util.List mEncapsulatedTimeStamps = new java.util.ArrayList();

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XMLTimeStamp;>;")]
		protected internal java.util.List mXMLTimeStamps = new java.util.ArrayList();

		private org.w3c.dom.Element mC14nElement;

		protected GenericTimeStamp(Context aContext) : base(aContext)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected GenericTimeStamp(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mC14nElement = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_C14NMETHOD);
			if (this.mC14nElement != null)
			{
				this.mCanonicalizationMethod = C14nMethod.resolve(this.getAttribute(this.mC14nElement, Constants.ATTR_ALGORITHM));
			}
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "EncapsulatedTimeStamp"))
			{
				this.mEncapsulatedTimeStamps.add(new EncapsulatedTimeStamp(e, this, aContext));
			}
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "XMLTimeStamp"))
			{
				this.mXMLTimeStamps.add(new XMLTimeStamp(e, aContext));
			}
		}

		/// <summary>The canonicalization applied to the time-stamped content (inclusive C14N when none is given).</summary>
		public virtual C14nMethod getCanonicalizationMethod()
		{
			return this.mCanonicalizationMethod;
		}

		/// <summary>Sets ds:CanonicalizationMethod; null leaves it out (the default then applies).</summary>
		public virtual void setCanonicalizationMethod(C14nMethod aC14nMethod)
		{
			if (aC14nMethod == null)
			{
				return;
			}
			this.mCanonicalizationMethod = aC14nMethod;
			if (this.mC14nElement == null)
			{
				this.mC14nElement = this.insertElement(Constants.NS_XMLDSIG, Constants.TAG_C14NMETHOD);
			}
			this.mC14nElement.setAttributeNS(null, Constants.ATTR_ALGORITHM, aC14nMethod.getURL());
		}

		public virtual void addEncapsulatedTimeStamp(EncapsulatedTimeStamp aTimeStamp)
		{
			this.mEncapsulatedTimeStamps.add(aTimeStamp);
			((org.w3c.dom.Node)this.mElement).appendChild(aTimeStamp.getElement());
			this.addLineBreak();
		}

		public virtual int getEncapsulatedTimeStampCount() { return this.mEncapsulatedTimeStamps.size(); }

		public virtual EncapsulatedTimeStamp getEncapsulatedTimeStamp(int aIndex) { return (EncapsulatedTimeStamp)this.mEncapsulatedTimeStamps.get(aIndex); }

		public virtual int getXMLTimeStampCount() { return this.mXMLTimeStamps.size(); }

		public virtual XMLTimeStamp getXMLTimeStamp(int aIndex) { return (XMLTimeStamp)this.mXMLTimeStamps.get(aIndex); }
	}
}

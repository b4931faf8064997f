using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>xades:SignedProperties: the signed signature properties and, when present, the signed data object properties.</summary>
	public class SignedProperties : XAdESBaseElement
	{
		private SignedSignatureProperties mSignedSignatureProperties;
		private SignedDataObjectProperties mSignedDataObjectProperties;

		/// <summary>Class initialisation hook callers run first; there is nothing to set up.</summary>
		public static void EnsureLoaded()
		{
		}

		public SignedProperties(Context aContext) : base(aContext)
		{
			this.setId(new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.UniqueIdGenerator().GenerateId("SignedProperties-"));
			this.mSignedSignatureProperties = new SignedSignatureProperties(aContext);
			this.addLineBreak();
			((org.w3c.dom.Node)this.mElement).appendChild(this.mSignedSignatureProperties.getElement());
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignedProperties(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element ssp = this.selectChildElement(this.getNamespace(), "SignedSignatureProperties");
			if (ssp != null)
			{
				this.mSignedSignatureProperties = new SignedSignatureProperties(ssp, aContext);
			}
			org.w3c.dom.Element sdop = this.selectChildElement(this.getNamespace(), "SignedDataObjectProperties");
			if (sdop != null)
			{
				this.mSignedDataObjectProperties = new SignedDataObjectProperties(sdop, aContext);
			}
		}

		public virtual SignedSignatureProperties getSignedSignatureProperties() { return this.mSignedSignatureProperties; }
		public virtual SignedDataObjectProperties getSignedDataObjectProperties() { return this.mSignedDataObjectProperties; }

		public virtual SignedDataObjectProperties createOrGetSignedDataObjectProperties()
		{
			if (this.mSignedDataObjectProperties == null)
			{
				this.mSignedDataObjectProperties = new SignedDataObjectProperties(this.mContext);
				((org.w3c.dom.Node)this.mElement).appendChild(this.mSignedDataObjectProperties.getElement());
				this.addLineBreak();
			}
			return this.mSignedDataObjectProperties;
		}

		public override string getLocalName() { return "SignedProperties"; }
	}
}

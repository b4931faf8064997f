using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>xades:SignedSignatureProperties: signing time and signing certificate (the policy and the signer role are in the other part of this class).</summary>
	public partial class SignedSignatureProperties : XAdESBaseElement
	{
		private org.w3c.dom.Element mSigningTimeElement;
		private javax.xml.datatype.XMLGregorianCalendar mSigningTime;
		private SigningCertificate mSigningCertificate;
		private SignerRole mSignerRole;

		/// <summary>New properties with the signing time set to now.</summary>
		public SignedSignatureProperties(Context aContext) : base(aContext)
		{
			this.addLineBreak();
			this.setSigningTime(new java.util.GregorianCalendar());
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignedSignatureProperties(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mSigningTimeElement = this.selectChildElement(this.getNamespace(), "SigningTime");
			if (this.mSigningTimeElement != null)
			{
				this.mSigningTime = XmlUtil.getDate(this.mSigningTimeElement);
			}
			org.w3c.dom.Element signingCertificate = this.selectChildElement(this.getNamespace(), "SigningCertificate");
			if (signingCertificate != null)
			{
				this.mSigningCertificate = new SigningCertificate(signingCertificate, aContext);
			}
			org.w3c.dom.Element signerRole = this.selectChildElement(this.getNamespace(), "SignerRole");
			if (signerRole != null)
			{
				this.mSignerRole = new SignerRole(signerRole, aContext);
			}
			this.parseOtherProperties(aElement, aContext);
		}

		partial void parseOtherProperties(org.w3c.dom.Element aElement, Context aContext);

		public virtual javax.xml.datatype.XMLGregorianCalendar getSigningTime() { return this.mSigningTime; }

		/// <summary>Sets (or replaces) xades:SigningTime.</summary>
		public virtual void setSigningTime(java.util.Calendar aTime)
		{
			this.mSigningTime = javax.xml.datatype.DatatypeFactory.newInstance().newXMLGregorianCalendar((java.util.GregorianCalendar)aTime);
			if (this.mSigningTimeElement == null)
			{
				this.mSigningTimeElement = this.insertElement(this.getNamespace(), "SigningTime");
			}
			((org.w3c.dom.Node)this.mSigningTimeElement).setTextContent(this.mSigningTime.toXMLFormat());
		}

		public virtual SigningCertificate getSigningCertificate() { return this.mSigningCertificate; }

		/// <summary>Sets (or replaces) xades:SigningCertificate.</summary>
		public virtual void setSigningCertificate(SigningCertificate aSigningCertificate)
		{
			if (this.mSigningCertificate != null)
			{
				this.mElement.removeChild(this.mSigningCertificate.getElement());
			}
			this.mSigningCertificate = aSigningCertificate;
			this.insertBeforeSignerRole(aSigningCertificate.getElement());
		}

		/// <summary>Appends a property, keeping xades:SignerRole (which comes after the other properties) last.</summary>
		private void insertBeforeSignerRole(org.w3c.dom.Element aProperty)
		{
			if (this.mSignerRole == null)
			{
				((org.w3c.dom.Node)this.mElement).appendChild(aProperty);
				this.addLineBreak();
				return;
			}
			((org.w3c.dom.Node)this.mElement).insertBefore(aProperty, this.mSignerRole.getElement());
			((org.w3c.dom.Node)this.mElement).insertBefore(this.mContext.getDocument().createTextNode("\n"), this.mSignerRole.getElement());
		}

		public virtual SignerRole getSignerRole() { return this.mSignerRole; }

		/// <summary>Sets (or replaces) xades:SignerRole.</summary>
		public virtual void setSignerRole(SignerRole aSignerRole)
		{
			if (this.mSignerRole != null)
			{
				this.mElement.removeChild(this.mSignerRole.getElement());
			}
			this.mSignerRole = aSignerRole;
			((org.w3c.dom.Node)this.mElement).appendChild(aSignerRole.getElement());
			this.addLineBreak();
		}

		public override string getLocalName() { return "SignedSignatureProperties"; }
	}
}

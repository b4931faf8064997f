using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>The validation references (XAdES-C) and values (XAdES-X-L) among the unsigned signature properties.</summary>
	public partial class UnsignedSignatureProperties
	{
		partial void parseReference(org.w3c.dom.Element aElement, Context aContext, ref UnsignedSignaturePropertyElement aProperty)
		{
			if (aProperty != null)
			{
				return;
			}
			switch (((org.w3c.dom.Node)aElement).getLocalName())
			{
				case "CompleteCertificateRefs":
					aProperty = new CompleteCertificateRefs(aElement, aContext);
					break;
				case "CompleteRevocationRefs":
					aProperty = new CompleteRevocationRefs(aElement, aContext);
					break;
				case "AttributeCertificateRefs":
					aProperty = new AttributeCertificateRefs(aElement, aContext);
					break;
				case "AttributeRevocationRefs":
					aProperty = new AttributeRevocationRefs(aElement, aContext);
					break;
				case "CertificateValues":
					aProperty = new CertificateValues(aElement, aContext);
					break;
				case "RevocationValues":
					aProperty = new RevocationValues(aElement, aContext);
					break;
				case "AttrAuthoritiesCertValues":
					aProperty = new AttrAuthoritiesCertValues(aElement, aContext);
					break;
				case "AttributeRevocationValues":
					aProperty = new AttributeRevocationValues(aElement, aContext);
					break;
			}
		}

		/// <summary>The first property of exactly the given class, or null.</summary>
		private UnsignedSignaturePropertyElement find(System.Type aType)
		{
			for (int i = 0; i < this.mProperties.size(); i++)
			{
				object property = this.mProperties.get(i);
				if (property.GetType() == aType)
				{
					return (UnsignedSignaturePropertyElement)property;
				}
			}
			return null;
		}

		/// <summary>Puts a property in place of the one of the same class, or appends it when there is none.</summary>
		private void replace(UnsignedSignaturePropertyElement aProperty)
		{
			UnsignedSignaturePropertyElement old = this.find(aProperty.GetType());
			if (old == null)
			{
				this.addProperty(aProperty);
				return;
			}
			((org.w3c.dom.Node)this.mElement).replaceChild(aProperty.getElement(), old.getElement());
			this.mProperties.set(this.mProperties.indexOf(old), aProperty);
		}

		public virtual CompleteCertificateRefs getCompleteCertificateRefs() { return (CompleteCertificateRefs)this.find(typeof(CompleteCertificateRefs)); }
		public virtual void setCompleteCertificateRefs(CompleteCertificateRefs aRefs) { this.replace(aRefs); }

		public virtual CompleteRevocationRefs getCompleteRevocationRefs() { return (CompleteRevocationRefs)this.find(typeof(CompleteRevocationRefs)); }
		public virtual void setCompleteRevocationRefs(CompleteRevocationRefs aRefs) { this.replace(aRefs); }

		public virtual AttributeCertificateRefs getAttributeCertificateRefs() { return (AttributeCertificateRefs)this.find(typeof(AttributeCertificateRefs)); }

		public virtual AttributeRevocationRefs getAttributeRevocationRefs() { return (AttributeRevocationRefs)this.find(typeof(AttributeRevocationRefs)); }

		public virtual CertificateValues getCertificateValues() { return (CertificateValues)this.find(typeof(CertificateValues)); }
		public virtual void setCertificateValues(CertificateValues aValues) { this.replace(aValues); }

		public virtual RevocationValues getRevocationValues() { return (RevocationValues)this.find(typeof(RevocationValues)); }
		public virtual void setRevocationValues(RevocationValues aValues) { this.replace(aValues); }

		public virtual AttrAuthoritiesCertValues getAttrAuthoritiesCertValues() { return (AttrAuthoritiesCertValues)this.find(typeof(AttrAuthoritiesCertValues)); }

		public virtual AttributeRevocationValues getAttributeRevocationValues() { return (AttributeRevocationValues)this.find(typeof(AttributeRevocationValues)); }
	}
}

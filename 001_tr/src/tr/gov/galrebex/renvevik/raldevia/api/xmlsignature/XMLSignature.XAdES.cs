using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	public partial class XMLSignature
	{
		private QualifyingProperties mQualifyingProperties;
		private XMLObject mQualifyingPropertiesObject;

		/// <summary>Reads xades:QualifyingProperties from the signature's ds:Object elements, if it has any.</summary>
		partial void parseQualifyingProperties()
		{
			for (int i = 0; i < this.getObjectCount(); i++)
			{
				XMLObject obj = this.getObject(i);
				org.w3c.dom.Element qp = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectFirstElement(((org.w3c.dom.Node)obj.getElement()).getFirstChild(), Constants.XADES_NS, "QualifyingProperties");
				if (qp != null)
				{
					this.mQualifyingPropertiesObject = obj;
					new QualifyingProperties(qp, this.mContext, this);
					return;
				}
			}
		}

		public virtual QualifyingProperties getQualifyingProperties() { return this.mQualifyingProperties; }

		public virtual void setQualifyingProperties(QualifyingProperties aQualifyingProperties) { this.mQualifyingProperties = aQualifyingProperties; }

		public virtual XMLObject getQualifyingPropertiesObject() { return this.mQualifyingPropertiesObject; }

		/// <summary>The XAdES properties, created in a new ds:Object (with a reference to the signed properties) when the signature has none; the signature then has the XAdES-BES format.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual QualifyingProperties createOrGetQualifyingProperties()
		{
			if (this.mQualifyingProperties == null)
			{
				this.mQualifyingPropertiesObject = new XMLObject(this.mContext);
				QualifyingProperties qp = new QualifyingProperties(this, this.mContext);
				this.mQualifyingPropertiesObject.addContent(qp.getElement());
				this.addObject(this.mQualifyingPropertiesObject);
				SignedProperties signedProperties = qp.getSignedProperties();
				Reference reference = new Reference(this.mContext, "#" + signedProperties.getId(), Constants.REFERENCE_TYPE_SIGNED_PROPS, null, DigestMethod.SHA_256, null);
				this.getSignedInfo().addReference(reference);
				if (!(this.mSignatureFormat is tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.BasicSignatureFormat))
				{
					// with qualifying properties the signature is XAdES-BES from here on (it can be upgraded to XAdES-T)
					this.mSignatureFormat = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.BasicSignatureFormat(this.mContext, this);
				}
			}
			return this.mQualifyingProperties;
		}

		/// <summary>The counter signatures in the unsigned signature properties.</summary>
		public virtual java.util.List getAllCounterSignatures()
		{
			if (this.mQualifyingProperties == null || this.mQualifyingProperties.getUnsignedSignatureProperties() == null)
			{
				return new java.util.ArrayList();
			}
			return this.mQualifyingProperties.getUnsignedSignatureProperties().getAllCounterSignatures();
		}
	}
}

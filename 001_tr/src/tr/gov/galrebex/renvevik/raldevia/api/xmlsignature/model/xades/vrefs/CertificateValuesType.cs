using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>XAdES CertificateValuesType: a list of xades:EncapsulatedX509Certificate (and xades:OtherCertificate) elements.</summary>
	public abstract class CertificateValuesType : XAdESBaseElement
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/vrefs/EncapsulatedX509Certificate;>;")]
		protected internal java.util.List mEncapsulatedCertificates = new java.util.ArrayList();

		protected CertificateValuesType(Context aContext) : base(aContext)
		{
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected CertificateValuesType(Context aContext, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate[] aCertificates) : this(aContext)
		{
			foreach (tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate certificate in aCertificates)
			{
				this.add(new EncapsulatedX509Certificate(aContext, certificate));
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected CertificateValuesType(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "EncapsulatedX509Certificate"))
			{
				this.mEncapsulatedCertificates.add(new EncapsulatedX509Certificate(e, aContext));
			}
		}

		private void add(EncapsulatedX509Certificate aCertificate)
		{
			this.mEncapsulatedCertificates.add(aCertificate);
			((org.w3c.dom.Node)this.mElement).appendChild(aCertificate.getElement());
			this.addLineBreak();
		}

		public virtual void addCertificate(ECertificate aCertificate)
		{
			this.add(new EncapsulatedX509Certificate(this.mContext, aCertificate));
		}

		public virtual int getCertificateCount() { return this.mEncapsulatedCertificates.size(); }

		public virtual EncapsulatedX509Certificate getEncapsulatedCertificate(int aIndex) { return (EncapsulatedX509Certificate)this.mEncapsulatedCertificates.get(aIndex); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ECertificate getCertificate(int aIndex)
		{
			try
			{
				return new ECertificate(this.getEncapsulatedCertificate(aIndex).getValue());
			}
			catch (System.Exception ex)
			{
				throw new XMLSignatureException(ex, "core.cannotDecodeCertificate");
			}
		}

		/// <summary>The certificates, decoded, in document order.</summary>
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual java.util.List getAllCertificates()
		{
			java.util.List certificates = new java.util.ArrayList();
			for (int i = 0; i < this.getCertificateCount(); i++)
			{
				certificates.add(this.getCertificate(i));
			}
			return certificates;
		}
	}
}

using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	/// <summary>XAdES-X: a XAdES-C signature with a timestamp over its references. It evolves to XAdES-X-L by adding the validation values.</summary>
	public class XadesXFormat : XadesCFormat
	{
		public XadesXFormat(Context aContext, XMLSignature aSignature) : base(aContext, aSignature)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToX1()
		{
			throw new XMLSignatureException("format.notSupported", "XAdES-X type 1");
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToX2()
		{
			throw new XMLSignatureException("format.notSupported", "XAdES-X type 2");
		}

		/// <summary>Adds xades:CertificateValues and xades:RevocationValues for the signer's certificate path.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToXL()
		{
			this.addValidationData();
			return new XadesXlFormat(this.mContext, this.mSignature);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToA()
		{
			return this.evolveToXL().evolveToA();
		}
	}
}

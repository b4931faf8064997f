using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>xades:CertificateValues: the certificates of the signer's path that the signature carries (XAdES-X-L).</summary>
	public class CertificateValues : CertificateValuesType, UnsignedSignaturePropertyElement
	{
		public CertificateValues(Context aContext) : base(aContext)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CertificateValues(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}

		public override string getLocalName() { return "CertificateValues"; }
	}
}

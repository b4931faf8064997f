using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	/// <summary>XAdES-A: a XAdES-X-L signature with archive timestamps; more archive timestamps can be added.</summary>
	public class XadesAFormat : XadesXlFormat
	{
		public XadesAFormat(Context aContext, XMLSignature aSignature) : base(aContext, aSignature)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToA()
		{
			throw new XMLSignatureException("format.notSupported", "XAdES-A");
		}

		/// <summary>Adds a further archive timestamp; the signature stays XAdES-A.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat addArchiveTimeStamp()
		{
			base.addArchiveTimeStamp();
			return this;
		}
	}
}

using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	/// <summary>XAdES-X-L: a XAdES-X signature carrying its validation values. It evolves to XAdES-A by adding an archive timestamp.</summary>
	public class XadesXlFormat : XadesXFormat
	{
		public XadesXlFormat(Context aContext, XMLSignature aSignature) : base(aContext, aSignature)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToXL()
		{
			throw new XMLSignatureException("format.notSupported", "XAdES-X-L");
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToA()
		{
			return this.addArchiveTimeStamp();
		}

		/// <summary>Adds xades141:ArchiveTimeStamp over the signature and all its properties.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat addArchiveTimeStamp()
		{
			TimestampConfig timestampConfig = this.mContext.getConfig().getTimestampConfig();
			ArchiveTimeStamp archiveTimeStamp = new ArchiveTimeStamp(this.mContext, this.mSignature, timestampConfig.getDigestMethod(), timestampConfig.getSettings());
			this.mSignature.getQualifyingProperties().getUnsignedSignatureProperties().addArchiveTimeStamp(archiveTimeStamp);
			return new XadesAFormat(this.mContext, this.mSignature);
		}
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	public partial class XMLSignature
	{
		/// <summary>New signatures are XAdES-BES; parsed ones are XAdES when they carry qualifying properties.</summary>
		partial void initFormat()
		{
			if (this.mSignatureValue == null || this.getQualifyingProperties() != null)
			{
				this.mSignatureFormat = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.BasicSignatureFormat(this.mContext, this);
			}
		}
	}
}

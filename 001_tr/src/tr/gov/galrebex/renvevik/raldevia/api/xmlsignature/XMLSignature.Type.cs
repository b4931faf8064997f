using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	public partial class XMLSignature
	{
		/// <summary>The signature's level, read from the properties it carries.</summary>
		public virtual SignatureType getSignatureType()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.SignatureFormatSupport.resolve(this);
		}
	}
}

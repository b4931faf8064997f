using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>The signed contentTimeStamp attribute: a timestamp token over the content, obtained before signing.</summary>
	public class ContentTimeStampAttr : AttributeValue
	{
		public static readonly Asn1ObjectIdentifier nrh = AttributeOIDs.npj;

		/// <summary>The token is handed in as the value of an attribute made elsewhere; this builder has nothing to compute.</summary>
		public override void setValue()
		{
			throw new NullParameterException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.CONTENT_NOT_FOUND, new string[0]));
		}

		public override bool isSigned()
		{
			return true;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return nrh;
		}
	}
}

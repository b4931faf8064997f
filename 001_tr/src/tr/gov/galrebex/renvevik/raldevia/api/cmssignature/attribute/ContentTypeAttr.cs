using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>The signed contentType attribute: the type of the signed content (id-data).</summary>
	public class ContentTypeAttr : AttributeValue
	{
		public static readonly Asn1ObjectIdentifier OID = new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 3 });

		public override void setValue()
		{
			_setValue(new Asn1ObjectIdentifier(tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.DataContentTypeOid));
		}

		public override bool isSigned()
		{
			return true;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return OID;
		}
	}
}

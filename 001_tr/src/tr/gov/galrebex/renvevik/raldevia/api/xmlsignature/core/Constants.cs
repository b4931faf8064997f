namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core
{
	/// <summary>Namespaces, element and attribute names of XML-DSig and XAdES that the core classes use.</summary>
	public class Constants : java.lang.Object
	{
		public const string NS_XMLDSIG = "http://www.w3.org/2000/09/xmldsig#";
		public const string NS_XMLDSIG_MORE = "http://www.w3.org/2001/04/xmldsig-more#";
		public const string NS_XMLNS = "http://www.w3.org/2000/xmlns/";
		public const string XADES_NS = "http://uri.etsi.org/01903/v1.3.2#";
		public const string XADES_141_NS = "http://uri.etsi.org/01903/v1.4.1#";
		public const string DEFAULT_DSIG_PREFIX = "ds";
		public const string DEFAULT_XADES_PREFIX = "xades";

		public const string TAG_SIGNATURE = "Signature";
		public const string TAG_SIGNEDINFO = "SignedInfo";
		public const string TAG_C14NMETHOD = "CanonicalizationMethod";
		public const string TAG_SIGNATUREMETHOD = "SignatureMethod";
		public const string TAG_REFERENCE = "Reference";
		public const string TAG_TRANSFORMS = "Transforms";
		public const string TAG_TRANSFORM = "Transform";
		public const string TAG_DIGESTMETHOD = "DigestMethod";
		public const string TAG_DIGESTVALUE = "DigestValue";
		public const string TAG_SIGNATUREVALUE = "SignatureValue";
		public const string TAG_KEYINFO = "KeyInfo";
		public const string TAG_OBJECT = "Object";
		public const string TAG_XPATH = "XPath";

		public const string ATTR_ID = "Id";
		public const string ATTR_URI = "URI";
		public const string ATTR_TYPE = "Type";
		public const string ATTR_ALGORITHM = "Algorithm";
		public const string ATTR_MIMETYPE = "MimeType";
		public const string ATTR_ENCODING = "Encoding";

		public const string NE_CLAIMED_ROLE = "ClaimedRole";
		public const string NE_CERTIFIED_ROLE = "CertifiedRole";
		public const string NE_COMMITMENT_TYPE_ID = "CommitmentTypeId";

		/// <summary>XAdES EncapsulatedPKIData encoding used when none is given: DER.</summary>
		public static readonly tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.PKIEncodingType DEFAULT_PKI_ENCODING = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.PKIEncodingType.DER;

		public const string REFERENCE_TYPE_SIGNED_PROPS = "http://uri.etsi.org/01903#SignedProperties";
		public const string REFERENCE_TYPE_COUNTERSIGNED = "http://uri.etsi.org/01903/#CountersignedSignature";
	}
}

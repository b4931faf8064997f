using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// The signed messageDigest attribute: the digest of the content (the parameter the
	/// messageDigest checker reads the external content from) with the signer's digest algorithm.
	/// </summary>
	public class MessageDigestAttr : AttributeValue
	{
		public override void setValue()
		{
			ISignable content = mAttParams.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.MessageDigestAttrChecker.strings[1]) as ISignable;
			DigestAlg digestAlg = mAttParams.get(GENERIC_DIGEST_ALG) as DigestAlg;
			if (content == null || digestAlg == null)
				throw new NullParameterException("content and digest algorithm parameters can not be empty!");
			byte[] digest;
			try
			{
				digest = content.getMessageDigest(digestAlg);
			}
			catch (System.Exception ex)
			{
				throw new CMSSignatureException("message digest", ex);
			}
			_setValue(new Asn1OctetString(digest));
		}

		public override bool isSigned()
		{
			return true;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return AttributeOIDs.npl;
		}
	}
}

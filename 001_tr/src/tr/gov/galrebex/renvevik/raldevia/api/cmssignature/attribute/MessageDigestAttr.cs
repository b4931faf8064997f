using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// The signed messageDigest attribute: the digest of the content (the ISignable among the
	/// parameters) with the digest algorithm (the DigestAlg among the parameters).
	/// </summary>
	public class MessageDigestAttr : AttributeValue
	{
		public override void setValue()
		{
			ISignable content = null;
			DigestAlg digestAlg = null;
			java.util.Iterator it = mAttParams.values().iterator();
			while (it.hasNext())
			{
				object v = it.next();
				if (content == null && v is ISignable)
					content = (ISignable)v;
				else if (digestAlg == null && v is DigestAlg)
					digestAlg = (DigestAlg)v;
			}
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

using sun.security.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	/// <summary>
	/// A PKCS#9 attribute of a signer: SEQUENCE { type OBJECT IDENTIFIER, values SET OF value },
	/// kept as its encoding.
	/// </summary>
	public class PKCS9Attribute : java.lang.Object
	{
		private readonly DerValue encoding;

		/// <summary>An attribute read from its DER encoding.</summary>
		public PKCS9Attribute(DerValue aEncoding)
		{
			if (aEncoding.tag != DerValue.tag_Sequence)
				throw new java.io.IOException("PKCS#9 attribute is not a SEQUENCE");
			encoding = aEncoding;
		}
	}
}

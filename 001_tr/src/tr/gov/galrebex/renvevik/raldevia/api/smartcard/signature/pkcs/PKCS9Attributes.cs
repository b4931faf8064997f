using sun.security.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	/// <summary>A set of PKCS#9 attributes, kept as its DER encoding (SET OF, in DER order).</summary>
	public class PKCS9Attributes : java.lang.Object
	{
		private readonly byte[] derEncoding;

		public PKCS9Attributes(PKCS9Attribute[] aAttributes)
		{
			DerOutputStream[] encoded = new DerOutputStream[aAttributes.Length];
			for (int i = 0; i < aAttributes.Length; i++)
			{
				encoded[i] = new DerOutputStream();
				aAttributes[i].derEncode(encoded[i]);
			}
			DerOutputStream set = new DerOutputStream();
			set.write(DerValue.tag_Set, PKCS7.orderedSetBody(encoded));
			derEncoding = set.toByteArray();
		}

		/// <summary>The SET OF encoding; this is what the signer signs.</summary>
		public virtual byte[] getDerEncoding()
		{
			return (byte[])derEncoding.Clone();
		}

		/// <summary>Writes the set with the given tag in place of SET (the implicit tag of a signer's attributes).</summary>
		internal virtual void encode(byte aTag, DerOutputStream aOut)
		{
			byte[] encoding = (byte[])derEncoding.Clone();
			encoding[0] = aTag;
			aOut.write(encoding);
		}
	}
}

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

		/// <summary>
		/// An attribute of the given type with one value: an object identifier (content type) or
		/// bytes (message digest, an OCTET STRING).
		/// </summary>
		public PKCS9Attribute(ObjectIdentifier aOid, object aValue)
		{
			DerOutputStream value = new DerOutputStream();
			if (aValue is ObjectIdentifier oid)
				value.putOID(oid);
			else if (aValue is byte[] bytes)
				value.putOctetString(bytes);
			else
				throw new java.lang.IllegalArgumentException("unsupported PKCS#9 attribute value");
			DerOutputStream body = new DerOutputStream();
			body.putOID(aOid);
			body.write(DerValue.tag_Set, value);
			DerOutputStream seq = new DerOutputStream();
			seq.write(DerValue.tag_Sequence, body);
			encoding = new DerValue(seq.toByteArray());
		}

		/// <summary>Writes the attribute's DER encoding.</summary>
		public virtual void derEncode(DerOutputStream aOut)
		{
			encoding.encode(aOut);
		}
	}
}

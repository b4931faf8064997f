using sun.security.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	/// <summary>A PKCS#7 ContentInfo: SEQUENCE { contentType, [0] EXPLICIT content OPTIONAL }.</summary>
	public class ContentInfo : java.lang.Object
	{
		private static readonly ObjectIdentifier DataOid = ObjectIdentifier.newInternal(new int[] { 1, 2, 840, 113549, 1, 7, 1 });

		private readonly ObjectIdentifier contentType;
		private readonly DerValue content;

		/// <summary>Data content carrying the given bytes as an OCTET STRING.</summary>
		public ContentInfo(byte[] aBytes)
		{
			contentType = DataOid;
			content = new DerValue(DerValue.tag_OctetString, aBytes);
		}

		/// <summary>Content of the given type; a null content leaves it out (detached).</summary>
		public ContentInfo(ObjectIdentifier aContentType, DerValue aContent)
		{
			contentType = aContentType;
			content = aContent;
		}

		public virtual void encode(DerOutputStream aOut)
		{
			DerOutputStream body = new DerOutputStream();
			body.putOID(contentType);
			if (content != null)
			{
				DerOutputStream explicitContent = new DerOutputStream();
				content.encode(explicitContent);
				body.write(unchecked((byte)0xA0), explicitContent);
			}
			aOut.write(DerValue.tag_Sequence, body);
		}
	}
}

/*
 * Wraps an octet string that must hold exactly one byte and reads and writes it under its own
 * fixed tag rather than the base type's tag. Decoding matches the tag, lets the base class read
 * that many content bytes, then rejects any size but one. Encoding applies the same size rule
 * before writing anything, then writes the byte followed by the tag and length. TAG returns the
 * tag object built when the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]public class ProfileIdentifier : com.garlabex.asn1j.runtime.Asn1OctetString
	{
		
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Built once in the static constructor; decode and encode repeat its class, form and
		/// number as literals, so a change must be made in all three places.
		/// </summary>
		internal static com.garlabex.asn1j.runtime.Asn1Tag ProfileTag;
		
		static ProfileIdentifier()
		{
			Placeholder();
			ProfileTag = new com.garlabex.asn1j.runtime.Asn1Tag((short) 64,(short) 0,41);
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cvc.EncodedKeyData.KeyBlob);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitProfileTag()
		{
		}
		
		public ProfileIdentifier() : base()
		{
		}
		
		public ProfileIdentifier(byte[] data) : base(data)
		{
		}
		
		public ProfileIdentifier(byte[] data, int offset, int nbytes) : base(data, offset, nbytes)
		{
		}
		
		[IKVM.Attributes.Throws(typeof(com.garlabex.asn1j.runtime.Asn1ValueParseException))]
		public ProfileIdentifier(string value_) : base(value_)
		{
		}
		
		/// <summary>
		/// The explicit flag and implicitLength are unused. The tag is read from the buffer every
		/// time, and the length it returns is passed to the base decode with explicit false.
		/// </summary>
		[IKVM.Attributes.Throws(typeof(com.garlabex.asn1j.runtime.Asn1Exception), typeof(java.io.IOException))]
		public override void  decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, (short) 64, (short) 0, 41);
			base.decode(buffer, false, length);
			// An empty value (length 0) or one of two or more bytes throws Asn1ConsVioException
			// with the length found.
			if (this.getLength() != 1)
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(tr.gov.galrebex.renvevik.raldevia.asn.cvc.ProfileIdentifier.ElementName, this.getLength());
		}
		
		[IKVM.Attributes.Throws(typeof(com.garlabex.asn1j.runtime.Asn1Exception))]
		public override int  encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Same one-byte rule as decode, checked before encoding so an invalid value writes
			// nothing through this call.
			if (this.getLength() != 1)
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(tr.gov.galrebex.renvevik.raldevia.asn.cvc.ProfileIdentifier.ElementName, this.getLength());
			// Encode the content first; the tag and length written after it depend on its size,
			// which here is always 1.
			int encodedLength = base.encode(buffer, false);
			encodedLength += buffer.encodeTagAndLength((short) 64, (short) 0, 41, encodedLength);
			// The total is 1 content byte plus the tag and length bytes.
			return (int) encodedLength;
		}
		
		/// <summary>
		/// Serialization constructor that passes the stored data to the base class.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected ProfileIdentifier(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		/// Hides the base TAG so code using this type sees the tag set in the static constructor.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static new com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return ProfileTag;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string ElementName;
	}
}

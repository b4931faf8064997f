/*
 * Wraps an octet string under tag (64, 0, 56). The tag is matched on decode and written after the
 * content on encode, while the base Asn1OctetString handles the bytes themselves.
 */
using System;
using System.IO;
using java.io;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using Asn1PerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer;
using Asn1PerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer;
using Asn1XerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1XerDecodeBuffer;
using Asn1XerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1XerEncodeBuffer;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]
	public class PuKRemainder : Asn1OctetString
	{
		private const long serialVersionUID = 55L;
		internal static Asn1Tag RemainderTag;

		public static void InitStatics()
		{
		}

		public PuKRemainder()
		{
		}

		public PuKRemainder(byte[] data) : base(data)
		{
		}

		public PuKRemainder(byte[] data, int offset, int nbytes) : base(data, offset, nbytes)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		public PuKRemainder(string value_) : base(value_)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The explicit flag and implicitLength are ignored here: the tag is always matched,
			// and the length it reports is passed to the base decode as an implicit length.
			int num = Asn1Type.matchTag(buffer, 64, 0, 56);
			base.decode(buffer, false, num);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The tag and length are always added, whatever explicit says. For example, 3 content
			// bytes plus a two-byte tag for number 56 and a one-byte length return 6.
			int num = base.encode(buffer, false);
			num += buffer.encodeTagAndLength(64, 0, 56, num);
			return num;
		}

		static PuKRemainder()
		{
			Asn1OctetString.Placeholder();
			PuKRemainder.RemainderTag = new Asn1Tag(64, 0, 56);
			// Sets RemainderTag for TAG and passes EncodedKeyData.KeyBlob to Asn1Type.setKey when
			// the class is first used.
			Asn1Type.setKey(EncodedKeyData.KeyBlob);
		}

		[HideFromJava]
		protected PuKRemainder(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return PuKRemainder.RemainderTag;
			}
		}
	}
}

using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	/// <summary>
	/// The CA control reply message carried in a CMP InfoTypeAndValue. Its component layout is not
	/// in the tree (no reader names a field), so the value is kept as its complete encoding: decode
	/// takes the whole element, encode writes it back unchanged.
	/// </summary>
	[Serializable]
	public class ESYACAControlRepMsg : Asn1Type
	{
		private const long serialVersionUID = 55L;

		// The element's encoding, tag and length included.
		public byte[] encoded;

		public ESYACAControlRepMsg()
		{
		}

		public ESYACAControlRepMsg(byte[] encoded_)
		{
			encoded = encoded_;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			if (!@explicit)
			{
				throw new Asn1Exception("ESYACAControlRepMsg is decoded with its own tag only");
			}
			Asn1Tag tag = buffer.peekTag();
			if (!tag.equals(Asn1Tag.UNIV, Asn1Tag.CONS, 16))
			{
				throw new Asn1TagMatchFailedException(buffer, Asn1Tag.SEQUENCE, tag);
			}
			encoded = buffer.decodeOpenType();
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (encoded == null)
			{
				throw new Asn1MissingRequiredException("encoded");
			}
			buffer.copy(encoded);
			return encoded.Length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " = " + (encoded == null ? "null" : Asn1Util.toHexString(encoded)));
		}

		public override bool equals(object obj)
		{
			ESYACAControlRepMsg other = obj as ESYACAControlRepMsg;
			return other != null && java.util.Arrays.equals(encoded, other.encoded);
		}

		public override int hashCode()
		{
			return java.util.Arrays.hashCode(encoded);
		}

		static ESYACAControlRepMsg()
		{
			Asn1Type.setKey(ByteTable.Data);
		}

		[HideFromJava]
		protected ESYACAControlRepMsg(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}

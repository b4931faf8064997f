/*
 * Holds an octet string that is encoded and decoded under a fixed tag of class 128, form 0, number
 * 1. Decode reads and checks that tag and then passes the length on to the base class. Encode
 * writes the contents without a tag and then adds the tag and length, returning the combined byte
 * count. The static constructor sets up the shared tag and calls Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc {
	[Serializable]
	public class Modulus : Asn1OctetString {
		private const long serialVersionUID = 55L;
		internal static Asn1Tag ModulusTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitModulusStatics() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Modulus() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Modulus(byte[] data) : base(data) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Modulus(byte[] data, int offset, int nbytes) : base(data, offset, nbytes) {
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Modulus(string value_) : base(value_) {
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			// The tag is always required here, whatever explicit is, and the incoming
			// implicitLength is discarded in favour of the matched length.
			int num = Asn1Type.matchTag(buffer, (short)128, (short)0, 1);
			base.decode(buffer, false, num);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
			// For 128 content bytes, num is 128, and the return adds whatever header size
			// encodeTagAndLength gives for that length.
			int num = base.encode(buffer, false);
			return num + buffer.encodeTagAndLength((short)128, (short)0, 1, num);
		}

		static Modulus() {
			Asn1OctetString.Placeholder();
			ModulusTag = new Asn1Tag((short)128, (short)0, 1);
			Asn1Type.setKey(EncodedKeyData.KeyBlob);
		}

		[HideFromJava]
		protected Modulus(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG {
			[HideFromJava]
			get {
				return ModulusTag;
			}
		}
	}
}

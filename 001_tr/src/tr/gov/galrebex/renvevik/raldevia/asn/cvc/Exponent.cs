/*
 * Holds an octet string that is always written and read under a fixed tag of class 128, form 0,
 * number 2. Encoding has the base class write the bare contents and then adds this tag and the
 * length. Decoding checks this tag first and gives the length it found to the base. The static
 * constructor builds the shared tag and calls Asn1Type.setKey before any instance exists.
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
	public class Exponent : Asn1OctetString {
		private const long serialVersionUID = 55L;
		internal static Asn1Tag ExponentTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitExponentStatics() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Exponent() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Exponent(byte[] data) : base(data) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Exponent(byte[] data, int offset, int nbytes) : base(data, offset, nbytes) {
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Exponent(string value_) : base(value_) {
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			// The tag is checked whatever the explicit flag says, and implicitLength is ignored;
			// the length that matchTag returns is what the base decodes.
			int num = Asn1Type.matchTag(buffer, (short)128, (short)0, 2);
			base.decode(buffer, false, num);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
			// The contents are encoded before their tag and length, so for 3 content bytes num is
			// 3, and the result is 3 plus the header bytes that encodeTagAndLength reports.
			int num = base.encode(buffer, false);
			return num + buffer.encodeTagAndLength((short)128, (short)0, 2, num);
		}

		static Exponent() {
			Asn1OctetString.Placeholder();
			ExponentTag = new Asn1Tag((short)128, (short)0, 2);
			Asn1Type.setKey(EncodedKeyData.KeyBlob);
		}

		[HideFromJava]
		protected Exponent(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG {
			[HideFromJava]
			get {
				return ExponentTag;
			}
		}
	}
}

/*
 * Holds an octet string that is tied to one tag, class 64, form 0, number 13, in both directions.
 * On decode it matches that tag and lets the base class read the contents using the length found
 * there. On encode the base writes the untagged contents first, and then the tag and length are
 * added and counted in the total. The static constructor creates the shared tag and calls
 * Asn1Type.setKey.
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
	public class HeaderList : Asn1OctetString {
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Built once in the static constructor and exposed through TAG, so every instance shares
		/// the same object.
		/// </summary>
		internal static Asn1Tag HeaderListTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitHeaderListStatics() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HeaderList() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HeaderList(byte[] data) : base(data) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HeaderList(byte[] data, int offset, int nbytes) : base(data, offset, nbytes) {
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HeaderList(string value_) : base(value_) {
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			// The explicit flag is not consulted, so this tag must always be present; the caller's
			// implicitLength is replaced by the length that is read here.
			int num = Asn1Type.matchTag(buffer, (short)64, (short)0, 13);
			base.decode(buffer, false, num);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
			int num = base.encode(buffer, false);
			return num + buffer.encodeTagAndLength((short)64, (short)0, 13, num);
		}

		static HeaderList() {
			Asn1OctetString.Placeholder();
			HeaderListTag = new Asn1Tag((short)64, (short)0, 13);
			Asn1Type.setKey(EncodedKeyData.KeyBlob);
		}

		[HideFromJava]
		protected HeaderList(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG {
			[HideFromJava]
			get {
				return HeaderListTag;
			}
		}
	}
}

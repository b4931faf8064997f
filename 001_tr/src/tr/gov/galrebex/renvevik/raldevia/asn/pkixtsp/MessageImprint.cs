/*
 * Holds a hash algorithm identifier and the hashed bytes, and converts them to and from a BER
 * SEQUENCE of those two components in that order. decode reads the header, clears the fields
 * through init, then requires the algorithm element followed by the octet string. encode writes
 * the same components in reverse and adds the SEQUENCE header last, once the content length is
 * known. The static constructor builds the label table that print and the exceptions share, then
 * passes the shared byte table to Asn1Type.setKey.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	[Serializable]
	public class MessageImprint : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;
		public Asn1OctetString hashedMessage;
		/// <summary>
		/// Static, so one setting applies to every instance in the process; decode and encode each
		/// read it once on entry.
		/// </summary>
		public static bool RelaxedParsing;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] Literals;
		#pragma warning disable 626
		/// <summary>
		/// Empty body; a call only makes sure the static constructor has run before the caller
		/// continues.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics() { }
		#pragma warning restore 626
		
		public MessageImprint() {
			init();
		}
		
		/// <summary>
		/// Clears both components so a reused object keeps nothing from an earlier decode; the
		/// default constructor and decode both rely on it.
		/// </summary>
		public virtual void init() {
			hashAlgorithm = null;
			hashedMessage = null;
		}
		
		public MessageImprint(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, Asn1OctetString hashedMessage_) {
			hashAlgorithm = hashAlgorithm_;
			hashedMessage = hashedMessage_;
		}
		
		/// <summary>
		/// Wraps the raw hash bytes in a new Asn1OctetString instead of taking one from the caller.
		/// </summary>
		public MessageImprint(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] hashedMessage_) {
			hashAlgorithm = hashAlgorithm_;
			hashedMessage = new Asn1OctetString(hashedMessage_);
		}
		
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			int relaxed = RelaxedParsing ? 1 : 0;
			// With explicit tagging, the SEQUENCE tag is consumed here and its length returned;
			// otherwise the caller has already read the tag and supplies the content length.
			int explicitLength = (!@explicit) ? implicitLength : matchTag(buffer, Asn1Tag.SEQUENCE);
			int elemLen = explicitLength;
			init();
			// The context is bounded by the sequence's content length, so later tag matching and
			// expired() stop at its end.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, elemLen);
			IntHolder grpLen = new IntHolder();
			// Universal class, constructed form, tag 16 is the SEQUENCE encoding of the
			// AlgorithmIdentifier; the matched length comes back in grpLen.
			if (context.matchElemTag((short) 0, (short) 32, 16, grpLen, false)) {
				hashAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				hashAlgorithm.decode(buffer, true, grpLen.value);
				if (relaxed != 0) {
					throw new Asn1MissingRequiredException(buffer, Literals[1]);
				}
			} else {
				throw new Asn1MissingRequiredException(buffer, Literals[1]);
			}
			// Universal class, primitive form, tag 4 is OCTET STRING; it must come right after the
			// algorithm, otherwise decoding fails as a missing component.
			if (context.matchElemTag((short) 0, (short) 0, 4, grpLen, false)) {
				hashedMessage = new Asn1OctetString();
				hashedMessage.decode(buffer, true, grpLen.value);
				if (relaxed != 0) {
					throw new Asn1MissingRequiredException(buffer, Literals[0]);
				}
			} else {
				throw new Asn1MissingRequiredException(buffer, Literals[0]);
			}
			// Leftover content whose tag repeats one of the two components means an element was
			// duplicated or out of order; any other trailing tag is not rejected here.
			if (!context.expired()) {
				Asn1Tag next = buffer.peekTag();
				if (next.equals((short) 0, (short) 32, 16) || next.equals((short) 0, (short) 0, 4)) {
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
			int relaxed = RelaxedParsing ? 1 : 0;
			int explicitLength = 0;
			int elemLen;
			// The octet string goes first because components are written in reverse order, and the
			// running total must be complete before the SEQUENCE header is written.
			if (hashedMessage != null) {
				elemLen = hashedMessage.encode(buffer, true);
				explicitLength += elemLen;
			}
			if (hashedMessage == null || relaxed != 0) {
				throw new Asn1MissingRequiredException(Literals[0]);
			}
			if (hashAlgorithm != null) {
				elemLen = hashAlgorithm.encode(buffer, true);
				explicitLength += elemLen;
			}
			if (hashAlgorithm == null || relaxed != 0) {
				throw new Asn1MissingRequiredException(Literals[1]);
			}
			if (@explicit) {
				// The header's length field is the content total, and the header's own size is
				// then added. Example: 34 content bytes give a header with length 34, and the
				// return value is 34 plus that header size.
				explicitLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, explicitLength);
			}
			return explicitLength;
		}
		
		/// <summary>
		/// Writes the name line, then each non-null component one level deeper, then a closing
		/// brace at the original level.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level) {
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Literals[2]).toString());
			if (hashAlgorithm != null) {
				hashAlgorithm.print(_out, Literals[1], _level + 1);
			}
			if (hashedMessage != null) {
				hashedMessage.print(_out, Literals[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected MessageImprint(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, so index 7 uses 'y'.
		/// Running the routine twice gives back the input. The result is interned.
		/// </summary>
		private static string Reveal(string text) {
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++) {
				char key;
				switch (i % 5)
				{
					case 0:
						key = 'x';
						break;
					case 1:
						key = 'b';
						break;
					case 2:
						key = 'y';
						break;
					case 3:
						key = '|';
						break;
					default:
						key = ':';
						break;
				}
				chars[i] = (char)((int)chars[i] ^ (int)key);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}
		
		/// <summary>
		/// Runs once, before first use. The index order matters: index 0 labels the hashed message,
		/// 1 the algorithm, and 2 the print header, in decode, encode and print alike.
		/// </summary>
		static MessageImprint() {
			string[] literals = new string[3];
			literals[0] = Reveal("");
			literals[1] = Reveal("");
			literals[2] = Reveal("X\u0019");
			Literals = literals;
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.ByteTable.Bytes);
		}
	}
}

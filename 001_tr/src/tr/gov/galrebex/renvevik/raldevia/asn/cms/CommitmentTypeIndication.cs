/*
 * Holds an ASN.1 SEQUENCE with a required object identifier, commitmentTypeId, and an optional
 * commitmentTypeQualifier, and converts it to and from BER through the runtime's decode and encode
 * buffers. decode fills the fields in schema order, encode writes them in reverse, and print dumps
 * them as an indented tree. A static constructor builds the element names used in error messages
 * and printing before any instance is used.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {
	[Serializable]
	public class CommitmentTypeIndication : global::com.garlabex.asn1j.runtime.Asn1Type {
		
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Index 0 names commitmentTypeId and index 1 names commitmentTypeQualifier in
		/// missing-field errors and in print; index 2 is the suffix print adds to the variable
		/// name.
		/// </summary>
		private static readonly string[] elementNames;

		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier commitmentTypeId;
		
		public CommitmentTypeIndication_commitmentTypeQualifier commitmentTypeQualifier;

		public CommitmentTypeIndication() {
			init();
		}

		/// <summary>
		/// decode calls this before reading, so a field absent from the input stays null instead of
		/// keeping a value from an earlier decode.
		/// </summary>
		public virtual void init() {
			this.commitmentTypeId = null;
			this.commitmentTypeQualifier = null;
		}

		public CommitmentTypeIndication(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier commitmentTypeId_, CommitmentTypeIndication_commitmentTypeQualifier commitmentTypeQualifier_) {
			this.commitmentTypeId = commitmentTypeId_;
			this.commitmentTypeQualifier = commitmentTypeQualifier_;
		}

		/// <summary>
		/// The qualifier is left at its default null, so encode omits it.
		/// </summary>
		public CommitmentTypeIndication(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier commitmentTypeId_) {
			this.commitmentTypeId = commitmentTypeId_;
		}

		/// <summary>
		/// The int array holds the object identifier's arcs and is wrapped in a new
		/// Asn1ObjectIdentifier.
		/// </summary>
		public CommitmentTypeIndication(int[] commitmentTypeId_, CommitmentTypeIndication_commitmentTypeQualifier commitmentTypeQualifier_) {
			this.commitmentTypeId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(commitmentTypeId_);
			this.commitmentTypeQualifier = commitmentTypeQualifier_;
		}

		public CommitmentTypeIndication(int[] commitmentTypeId_) {
			this.commitmentTypeId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(commitmentTypeId_);
		}
		
		[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			// With explicit tagging the outer SEQUENCE tag is read from the buffer and gives the
			// content length; otherwise the caller passes a length it has already read.
			int length = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Tag class 0, form 0, number 6 is a universal primitive OBJECT IDENTIFIER; it is
			// required, so any other tag stops decoding.
			if(context.matchElemTag((short)0, (short)0, 6, elemLength, false)) {
				commitmentTypeId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
				commitmentTypeId.decode(buffer, true, elemLength.value);
			} else {
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[0]);
			}

			// Tag class 0, form 32, number 16 is a universal constructed SEQUENCE; when it does
			// not match, the qualifier stays null.
			if(context.matchElemTag((short)0, (short)32, 16, elemLength, false)) {
				commitmentTypeQualifier = new CommitmentTypeIndication_commitmentTypeQualifier();
				commitmentTypeQualifier.decode(buffer, true, elemLength.value);
			}

			// If content remains and the next tag is one of the two field tags, a field is
			// repeated or out of order, and decoding fails.
			if(!context.expired()) {
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if(nextTag.equals((short)0, (short)0, 6) || nextTag.equals((short)0, (short)32, 16)) {
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
			// Fields are written last first, and the tag and length come after the contents, so
			// the buffer is filled from its end; the running total is the byte count returned.
			int length = 0;
			if(this.commitmentTypeQualifier != null) {
				length += commitmentTypeQualifier.encode(buffer, true);
			}
			if(this.commitmentTypeId != null) {
				length += commitmentTypeId.encode(buffer, true);
			} else {
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[0]);
			}
			if(@explicit) {
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, length);
			}
			return length;
		}
		
		public override void print(global::java.io.PrintStream _out, string _varName, int _level) {
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(elementNames[2]).toString());
			if(commitmentTypeId != null) {
				commitmentTypeId.print(_out, elementNames[0], _level + 1);
			}
			if(commitmentTypeQualifier != null) {
				commitmentTypeQualifier.print(_out, elementNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with one of five masks picked by its position mod 5, then interns
		/// the result.
		/// </summary>
		private static string Unscramble(string text) {
			char[] chars = text.ToCharArray();
			for(int i = 0; i < chars.Length; i++) {
				int mask;
				switch(i % 5) {
					case 0:
						mask = 67;
						break;
					case 1:
						mask = 120;
						break;
					case 2:
						mask = 62;
						break;
					case 3:
						mask = 70;
						break;
					default:
						mask = 112;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static CommitmentTypeIndication() {
			string[] names = new string[3];
			names[0] = Unscramble("");
			names[1] = Unscramble("");
			names[2] = Unscramble("c\u0003");
			elementNames = names;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected CommitmentTypeIndication(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
	}
}

/*
 * Holds an issuer Name and an AuthorityInfoAccessSyntax value and converts the pair to and from
 * BER. decode reads an outer constructed tag when explicit, then requires the two SEQUENCE-tagged
 * components in order. encode writes them back with the outer tag added last, and print dumps them
 * as an indented block. Component labels come from the static array A, which the static
 * constructor fills through DecodeString.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.lang;
using java.io;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp {
	[Serializable]
	public class ServiceLocator : Asn1Type {
		private const long serialVersionUID = (long)55;
		public Name issuer;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityInfoAccessSyntax locator;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string[] A;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TriggerStaticInit() {
		}

		/// <summary>
		/// Both fields start null; decode calls this first so a reused instance keeps nothing from
		/// earlier input.
		/// </summary>
		public virtual void init() {
			issuer = (Name)null;
			locator = (tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityInfoAccessSyntax)null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceLocator() {
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceLocator(
		                      Name issuer_,
		                      tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityInfoAccessSyntax locator_) {
			issuer = issuer_;
			locator = locator_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(
			 new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"
			}
		 )]
		public override void decode(
						Asn1BerDecodeBuffer buffer,
						bool @explicit,
						int implicitLength) {
			int complexType_ = (@explicit ? (int)1 : (int)0);
			int implicitTLV_ = (_ocspValues.Initialized ? (int)1 : (int)0);
			// When explicit, the outer constructed tag is read here and its length is used;
			// otherwise the caller has already consumed the tag and passes implicitLength.
			int length_ = (complexType_ != 0 ? matchTag(buffer, Asn1Tag.CONSTRUCTED)
				: implicitLength);
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length_);
			IntHolder llen = new IntHolder();
			// Tag class 0, form 32 and number 16 form the universal constructed SEQUENCE tag; if
			// the issuer is missing, decoding stops with a missing-required exception naming A[0].
			if (context.matchElemTag((short)0, (short)32, 16, llen, false)) {
				issuer = new Name();
				issuer.decode(buffer, true, llen.value);
				if (implicitTLV_ != 0)
					throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			else {
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}

			// The locator uses the same SEQUENCE tag and must follow the issuer; A[1] names it in
			// the exception.
			if (context.matchElemTag((short)0, (short)32, 16, llen, false)) {
				locator = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityInfoAccessSyntax();
				locator.decode(buffer, true, llen.value);
				if (implicitTLV_ != 0)
					throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			else {
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}

			// If content is left inside the wrapper and it starts with another SEQUENCE tag, this
			// is reported as an order error rather than skipped.
			if (!context.expired()) {
				Asn1Tag nextTag_ = buffer.peekTag();
				if (nextTag_.equals((short)0, (short)32, 16)) {
					throw new Asn1SeqOrderException();
				}
			}
			// An indefinite-length wrapper ends with end-of-contents octets, which must be
			// consumed to leave the buffer just past this value.
			if (complexType_ != 0 && length_ == Asn1Type.INDEFINITE_LENGTH)
				matchTag(buffer, Asn1Tag.EOC);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(
			 new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"
			}
		 )]
		public override int encode(
						Asn1BerEncodeBuffer buffer,
						bool @explicit) {
			int complexType_ = (@explicit ? (int)1 : (int)0);
			int implicitTLV_ = (_ocspValues.Initialized ? (int)1 : (int)0);
			int len = (int)0;
			int llen;
			// Components are encoded last to first, locator before issuer; the wrapper tag and
			// length come afterward because they need the combined length len.
			if (locator != null) {

				llen = locator.encode(buffer, true);
				len += llen;
				if (implicitTLV_ != 0)
					throw new Asn1MissingRequiredException(A[1]);
			}
			else {
				throw new Asn1MissingRequiredException(A[1]);
			}
			if (issuer != null) {

				llen = issuer.encode(buffer, true);
				len += llen;
				if (implicitTLV_ != 0)
					throw new Asn1MissingRequiredException(A[0]);
			}
			else {
				throw new Asn1MissingRequiredException(A[0]);
			}
			if (complexType_ != 0) {
				// len then includes the wrapper header, so the return value counts every byte
				// written for this value.
				len += buffer.encodeTagAndLength(Asn1Tag.CONSTRUCTED, len);
			}
			return len;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(
				 PrintStream _out,
				 string _varName,
				 int _level) {
			// Prints the label line, then each non-null component one level deeper, then a closing
			// brace at the original level.
			indent(_out, _level);
			_out.println(
				 new StringBuilder()
				 .append(_varName)
				 .append(A[2])
				 .toString());
			if (issuer != null) {

				issuer.print(_out, A[0], _level + 1);
			}
			if (locator != null) {

				locator.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println(
				 "}");
		}

		/// <summary>
		/// Fills A before any method can use it; A[0] and A[1] label issuer and locator, and print
		/// puts A[2] after the variable name.
		/// </summary>
		static ServiceLocator() {
			string[] strings = new string[3];
			strings[0] = DecodeString("");
			strings[1] = DecodeString("^");
			strings[2] = DecodeString("T\u001C");
			A = strings;
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// XORs each character with a mask that cycles through five values by position, so index 5
		/// uses the same mask as index 0; the result is interned.
		/// </summary>
		private static string DecodeString(string encoded) {
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++) {
				int mask;
				switch (index % 5) {
				case 0: mask = 116; break;
				case 1: mask = 103; break;
				case 2: mask = 40; break;
				case 3: mask = 88; break;
				default: mask = 41; break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Lets .NET serialization construct instances; it adds nothing beyond the base
		/// constructor.
		/// </summary>
		[HideFromJava]
		protected ServiceLocator(SerializationInfo info, StreamingContext context) : base(info, context) {
		}
	}
}

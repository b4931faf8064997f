/*
 * Models an ASN.1 CHOICE between a NumericString (choice 1) and a PrintableString (choice 2), each
 * limited to 1 to 16 characters. decode reads the incoming tag to pick the alternative, lets that
 * string type decode itself, checks the size and stores it through setElement. encode does the
 * reverse from the stored choiceID. Element names and error messages come from the table A, which
 * the static constructor fills before any instance method runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
	[Serializable]
	public class PrivateDomainName : Asn1Choice {
		private const long serialVersionUID = 55L;
		public const byte _NUMERIC = 1;
		public const byte _PRINTABLE = 2;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ClassInitMarker() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PrivateDomainName(byte choiceId_, Asn1Type element_) : this() {
			// The byte choice number is cast to sbyte for setElement; encode and getElemName
			// recognise only 1 and 2.
			setElement((sbyte)choiceId_, element_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PrivateDomainName() {
		}

		[HideFromJava]
		protected PrivateDomainName(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			Asn1Tag tag = new Asn1Tag();
			// Marking the position lets reset rewind past the tag and length just read, so the
			// chosen string type decodes its own tag with explicit set to true.
			buffer.mark(8);
			int len = buffer.decodeTagAndLength(tag);
			int savedLen = len;
			int startCount = buffer.getByteCount();
			// Universal tag 18 is NumericString and 19 is PrintableString; any other tag is
			// rejected.
			if (tag.equals(0, 0, 18)) {
				buffer.reset();
				Asn1NumericString numeric = new Asn1NumericString();
				numeric.decode(buffer, true, len);
				// Both alternatives require 1 to 16 characters, so a 17-character value fails
				// here.
				if (numeric.getLength() < 1 || numeric.getLength() > 16) {
					throw new Asn1ConsVioException(A[4], numeric.getLength());
				}
				setElement(1, numeric);
			} else if (tag.equals(0, 0, 19)) {
				buffer.reset();
				Asn1PrintableString printable = new Asn1PrintableString();
				printable.decode(buffer, true, len);
				if (printable.getLength() < 1 || printable.getLength() > 16) {
					throw new Asn1ConsVioException(A[5], printable.getLength());
				}
				setElement(2, printable);
			} else {
				throw new Asn1InvalidChoiceOptionException(buffer, tag);
			}
			int consumed = buffer.getByteCount() - startCount;
			// A recorded length of -9999 skips this check. Otherwise the bytes read since
			// startCount must match it exactly.
			if (savedLen != -9999 && savedLen != consumed) {
				throw new Asn1InvalidLengthException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
			int valueLen = 0;
			// Encoding re-checks the 1 to 16 limit, so an out-of-range value set through
			// set_numeric or set_printable is rejected here.
			switch (choiceID) {
			case 1: {
				Asn1NumericString numeric = (Asn1NumericString)getElement();
				if (numeric.getLength() < 1 || numeric.getLength() > 16) {
					throw new Asn1ConsVioException(A[4], numeric.getLength());
				}
				int partLen = numeric.encode(buffer, true);
				valueLen += partLen;
				break;
			}
			case 2: {
				Asn1PrintableString printable = (Asn1PrintableString)getElement();
				if (printable.getLength() < 1 || printable.getLength() > 16) {
					throw new Asn1ConsVioException(A[5], printable.getLength());
				}
				int partLen = printable.encode(buffer, true);
				valueLen += partLen;
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			// The result is the element's own encoded length; nothing is added for the choice
			// wrapper.
			return valueLen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level) {
			indent(_out, _level);
			_out.println(_varName + A[0]);
			if (element != null) {
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override string getElemName() {
			switch (choiceID) {
			case 1:
				return A[2];
			case 2:
				return A[3];
			}
			// Any choiceID other than 1 or 2, including an unset one, gets the fallback name in
			// A[1].
			return A[1];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_numeric(Asn1NumericString value) {
			setElement(1, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_printable(Asn1PrintableString value) {
			setElement(2, value);
		}

		static PrivateDomainName() {
			string[] strings = new string[6];
			strings[0] = DecodeString("Y?");
			strings[1] = DecodeString(",\nr+~0\ns*");
			strings[2] = DecodeString("\u00171[\u000BJ\u0010'");
			strings[3] = DecodeString("\t6_\0L\u0018&Z\u000B");
			strings[4] = DecodeString("");
			strings[5] = DecodeString("");
			A = strings;
			Asn1Type.setKey(EncodingKeys.meq);
		}

		private static string DecodeString(string text) {
			char[] chars = text.ToCharArray();
			// Each character is XORed with a key that cycles every five positions, and the result
			// is interned.
			for (int index = 0; index < chars.Length; index++) {
				int key;
				switch (index % 5) {
				case 0:
					key = 121;
					break;
				case 1:
					key = 68;
					break;
				case 2:
					key = 54;
					break;
				case 3:
					key = 110;
					break;
				default:
					key = 56;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}

/*
 * Holds one of three alternatives, an open type, an octet string or a bit string, as an ASN.1
 * CHOICE, and moves it to and from BER and PER form. Every coder keys on the inherited choiceID,
 * set through setElement or directly during PER decoding, and reads the value back through
 * getElement or element. Each BER and PER coder except the BER stream encoder also names the
 * chosen alternative to the context's event dispatcher, with startElement before and endElement
 * after the alternative's data. The setter methods and the two-argument constructor only choose an
 * alternative, and encoding reads whatever was chosen last.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using IKVM.Attributes;
using IKVM.Runtime;
using global::java.io;

namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// A CHOICE whose chosen value lives in inherited state, so one instance holds exactly one
	/// alternative at a time and a new setElement call replaces the previous one.
	/// </summary>
	[Implements(new string[] { "java.io.Serializable" })]
	[SourceFile("Asn1External_encoding.java")]
	[Serializable]
	public class Asn1External_encoding : Asn1Choice
	{
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private const long serialVersionUID = 55L;

		// The choice IDs 1 to 3 are stored in choiceID, while the PER index is always one less, so
		// _ARBITRARY (3) travels as index 2.
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public const byte _SINGLE_ASN1_TYPE = 1;

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public const byte _OCTET_ALIGNED = 2;

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public const byte _ARBITRARY = 3;

		[LineNumberTable(new byte[] { 42, 232, 27 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1External_encoding()
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[]
		{
			159, 112, 166, 226, 159, 166, 230, 160, 102, 231, 
			159, 125, 232, 124, 226, 27, 232, 160, 107, 243, 
			159, 143, 246, 160, 88, 231, 159, 184, 234, 49, 
			237, 160, 106, 246, 159, 168, 233, 69, 232, 30, 
			236, 160, 132, 230, 15, 239, 106, 246, 159, 162, 
			231, 94, 234, 17, 237, 106, 246, 53, 233, 121, 
			230, 32, 239, 52, 246, 105, 231, 159, 182, 234, 
			59, 237, 111, 214, 233, 159, 181, 227, 86, 237, 
			109, 235, 80, 237, 31, 235, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// The tag read here selects the alternative, because in BER the context tag number 0,
			// 1 or 2 is what tells the options apart.
			Asn1Tag asn1Tag = new Asn1Tag();
			abdb.mark(8);
			int num = abdb.decodeTagAndLength(asn1Tag);
			int num2 = num;
			// The byte count is taken after the tag and length are read, so the check at the end
			// compares only the content bytes with the declared length.
			int byteCount = abdb.getByteCount();
			if (asn1Tag.equals(128, 32, 0))
			{
				abdb.getContext().eventDispatcher.startElement("single_ASN1_type", -1);
				Asn1OpenType asn1OpenType = new Asn1OpenType();
				asn1OpenType.decode(abdb, true, num);
				abdb.invokeCharacters(asn1OpenType.toString());
				abdb.getContext().eventDispatcher.endElement("single_ASN1_type", -1);
				setElement(1, asn1OpenType);
				// For the open type, a length of -9999 makes the decoder match a closing tag
				// through Asn1Tag.azk here and also skips the length check below.
				if (num == -9999)
				{
					Asn1Type.matchTag(abdb, Asn1Tag.azk);
				}
			}
			else if (asn1Tag.equals(128, 0, 1))
			{
				abdb.getContext().eventDispatcher.startElement("octet_aligned", -1);
				Asn1OctetString asn1OctetString = new Asn1OctetString();
				// The string types decode with false because the context tag already read above
				// replaces their own tag.
				asn1OctetString.decode(abdb, false, num);
				abdb.invokeCharacters(asn1OctetString.toString());
				abdb.getContext().eventDispatcher.endElement("octet_aligned", -1);
				setElement(2, asn1OctetString);
			}
			else if (asn1Tag.equals(128, 0, 2))
			{
				abdb.getContext().eventDispatcher.startElement("arbitrary", -1);
				Asn1BitString asn1BitString = new Asn1BitString();
				asn1BitString.decode(abdb, false, num);
				abdb.invokeCharacters(asn1BitString.toString());
				abdb.getContext().eventDispatcher.endElement("arbitrary", -1);
				setElement(3, asn1BitString);
			}
			else
			{
				// Any tag other than the three expected ones fails here before any element is
				// stored.
				throw new Asn1InvalidChoiceOptionException(abdb, asn1Tag);
			}
			// The declared length must equal the bytes consumed, for example a declared length of
			// 5 with 4 bytes read throws, unless the length was -9999.
			int num3 = abdb.getByteCount() - byteCount;
			if (num2 != -9999 && num2 != num3)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[LineNumberTable(new byte[]
		{
			159, 132, 166, 226, 45, 254, 160, 94, 236, 159, 
			152, 246, 160, 107, 233, 159, 176, 242, 160, 105, 
			228, 159, 113, 246, 160, 73, 102, 237, 73, 246, 
			89, 234, 57, 241, 4, 228, 91, 246, 119, 230, 
			50, 237, 159, 162, 246, 96, 234, 23, 241, 57, 
			228, 81, 246, 160, 119, 227, 5, 235, 46
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			// The return value is the total number of bytes written, that is, the content plus its
			// tag and length.
			int num = 0;
			int num2 = choiceID;
			int num3;
			switch (num2)
			{
			case 1:
			{
				Asn1OpenType asn1OpenType = (Asn1OpenType)getElement();
				abeb.getContext().eventDispatcher.startElement("single_ASN1_type", -1);
				// The content is encoded before its header because the length passed to
				// encodeTagAndLength is the byte count just returned, so these two steps cannot be
				// swapped.
				num3 = asn1OpenType.encode(abeb, true);
				num3 += abeb.encodeTagAndLength(128, 32, 0, num3);
				num += num3;
				abeb.getContext().eventDispatcher.endElement("single_ASN1_type", -1);
				break;
			}
			case 2:
			{
				Asn1OctetString asn1OctetString = (Asn1OctetString)getElement();
				abeb.getContext().eventDispatcher.startElement("octet_aligned", -1);
				num3 = asn1OctetString.encode(abeb, false);
				num3 += abeb.encodeTagAndLength(128, 0, 1, num3);
				num += num3;
				abeb.getContext().eventDispatcher.endElement("octet_aligned", -1);
				break;
			}
			case 3:
			{
				Asn1BitString asn1BitString = (Asn1BitString)getElement();
				abeb.getContext().eventDispatcher.startElement("arbitrary", -1);
				num3 = asn1BitString.encode(abeb, false);
				num3 += abeb.encodeTagAndLength(128, 0, 2, num3);
				num += num3;
				abeb.getContext().eventDispatcher.endElement("arbitrary", -1);
				break;
			}
			default:
				// A choiceID of 0 or above 3, such as on a new instance with no element set,
				// cannot be encoded.
				throw new Asn1InvalidChoiceOptionException();
			}
			return num;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[]
		{
			159, 120, 102, 254, 55, 236, 49, 246, 11, 238, 
			115, 232, 48, 230, 43, 246, 97, 230, 88, 236, 
			78, 246, 89, 237, 86, 232, 159, 118, 214, 227, 
			84, 204, 246, 69, 237, 79, 232, 45, 246, 160, 
			68, 227, 91, 235, 34
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int num = choiceID;
			switch (num)
			{
			case 1:
			{
				Asn1OpenType asn1OpenType = (Asn1OpenType)getElement();
				abos.getContext().eventDispatcher.startElement("single_ASN1_type", -1);
				// Only the open type gets a constructed tag with indefinite length, which must be
				// closed by encodeEOC after its content.
				abos.encodeTagAndIndefLen(128, 32, 0);
				asn1OpenType.encode(abos, true);
				abos.encodeEOC();
				abos.getContext().eventDispatcher.endElement("single_ASN1_type", -1);
				break;
			}
			case 2:
			{
				Asn1OctetString asn1OctetString = (Asn1OctetString)getElement();
				abos.getContext().eventDispatcher.startElement("octet_aligned", -1);
				// Each string alternative writes just its context tag here and then relies on its
				// own encode, called with false, for the rest.
				abos.encodeTag(128, 0, 1);
				asn1OctetString.encode(abos, false);
				abos.getContext().eventDispatcher.endElement("octet_aligned", -1);
				break;
			}
			case 3:
			{
				Asn1BitString asn1BitString = (Asn1BitString)getElement();
				abos.getContext().eventDispatcher.startElement("arbitrary", -1);
				abos.encodeTag(128, 0, 2);
				asn1BitString.encode(abos, false);
				abos.getContext().eventDispatcher.endElement("arbitrary", -1);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[]
		{
			159, 108, 166, 239, 12, 233, 23, 247, 70, 247, 
			126, 230, 58, 231, 73, 236, 42, 7, 227, 108, 
			230, 159, 170, 231, 160, 96, 236, 159, 147, 231, 
			41, 227, 117, 231, 44, 232, 160, 72, 237, 159, 
			152, 232, 114, 227, 47, 237, 120, 249, 159, 174
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			// The index is read as a constrained whole number bounded by 3, and choiceID is set to
			// the index plus one, so index 0 selects single_ASN1_type.
			int num = (int)apdb.decodeConsWholeNumber(3L, "index");
			choiceID = num + 1;
			// getElemName runs only after choiceID has been set, so the event names the
			// alternative that was just decoded.
			apdb.getContext().eventDispatcher.startElement(getElemName(), -1);
			int num2 = num;
			switch (num2)
			{
			case 0:
			{
				Asn1OpenType asn1OpenType = new Asn1OpenType();
				asn1OpenType.decode(apdb);
				apdb.invokeCharacters(asn1OpenType.toString());
				element = asn1OpenType;
				break;
			}
			case 1:
			{
				Asn1OctetString asn1OctetString = new Asn1OctetString();
				asn1OctetString.decode(apdb);
				apdb.invokeCharacters(asn1OctetString.toString());
				element = asn1OctetString;
				break;
			}
			case 2:
			{
				Asn1BitString asn1BitString = new Asn1BitString();
				asn1BitString.decode(apdb);
				apdb.invokeCharacters(asn1BitString.toString());
				element = asn1BitString;
				break;
			}
			default:
				// This branch fails on any index outside 0 to 2 that the buffer might return, and
				// it fires after startElement, so no matching endElement is sent.
				throw new Asn1InvalidChoiceOptionException(apdb, num);
			}
			apdb.getContext().eventDispatcher.endElement(getElemName(), -1);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[]
		{
			159, 117, 134, 246, 32, 246, 78, 254, 107, 236, 
			159, 149, 241, 160, 105, 231, 58, 232, 43, 227, 
			95, 236, 159, 128, 231, 160, 140, 35, 237, 56, 
			232, 159, 152, 227, 89, 235, 99, 248, 92
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			// The index is written first, with choiceID 2 giving 1, and an invalid choiceID is
			// rejected only after this value has been written.
			apeb.encodeConsWholeNumber((long)(choiceID - 1), 3L, "index");
			apeb.getContext().eventDispatcher.startElement(getElemName(), -1);
			int num = choiceID;
			switch (num)
			{
			case 1:
			{
				Asn1OpenType asn1OpenType = (Asn1OpenType)element;
				// The open type is encoded into a separate buffer with the same alignment, so that
				// encodeOpenType can wrap the finished bytes as an open type field.
				Asn1PerEncodeBuffer asn1PerEncodeBuffer = new Asn1PerEncodeBuffer(apeb.isAligned());
				asn1OpenType.encode(asn1PerEncodeBuffer);
				apeb.encodeOpenType(asn1PerEncodeBuffer, null);
				break;
			}
			case 2:
			{
				Asn1OctetString asn1OctetString = (Asn1OctetString)element;
				asn1OctetString.encode(apeb);
				break;
			}
			case 3:
			{
				Asn1BitString asn1BitString = (Asn1BitString)element;
				asn1BitString.encode(apeb);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			apeb.getContext().eventDispatcher.endElement(getElemName(), -1);
		}

		[LineNumberTable(new byte[]
		{
			35, 232, 159, 179, 255, 1, 160, 65, 232, 98, 
			245, 81, 232, 159, 164, 237, 160, 64
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream ps, string str, int i)
		{
			indent(ps, i);
			// The output is the given label and an opening brace, then the chosen element one
			// level deeper under its alternative name, then the closing brace at the original
			// indent. With no element set, only the two brace lines are printed.
			ps.println(new global::java.lang.StringBuffer().append(str).append(" {").toString());
			if (element != null)
			{
				element.print(ps, getElemName(), i + 1);
			}
			indent(ps, i);
			ps.println("}");
		}

		public override string getElemName()
		{
			int num = choiceID;
			string result;
			switch (num)
			{
			case 1:
				result = "single_ASN1_type";
				break;
			case 2:
				result = "octet_aligned";
				break;
			case 3:
				result = "arbitrary";
				break;
			default:
				// Any choiceID other than 1 to 3, including 0 before any choice is made, gives
				// UNDEFINED.
				result = "UNDEFINED";
				break;
			}
			return result;
		}

		[LineNumberTable(new byte[] { 159, 109, 99, 232, 76, 234, 159, 169 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1External_encoding(byte b, Asn1Type at)
		{
			// The byte is read as signed through sbyte, so values above 127 become negative, for
			// example 200 becomes -56, while the constants 1 to 3 are unchanged.
			int num = (int)(sbyte)b;
			setElement(num, at);
		}

		[LineNumberTable(new byte[] { 12, 234, 19 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_single_ASN1_type(Asn1OpenType aot)
		{
			setElement(1, aot);
		}

		[LineNumberTable(new byte[] { 56, 234, 100 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_octet_aligned(Asn1OctetString aos)
		{
			setElement(2, aos);
		}

		[LineNumberTable(new byte[] { 159, 155, 234, 56 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_arbitrary(Asn1BitString abs)
		{
			setElement(3, abs);
		}

		// The serialization constructor passes its arguments to the base class, which restores the
		// state held there.
		[HideFromJava]
		protected Asn1External_encoding(SerializationInfo aa, StreamingContext ac) : base(aa, ac)
		{
		}
	}
}

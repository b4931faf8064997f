/*
 * Encodes and decodes a three-way ASN.1 CHOICE in BER, PER and XML form, and prints it. The
 * alternatives are an open type, an octet string and a bit string, and they use choice IDs 1, 2
 * and 3. Every codec method switches on the choice ID, or on the decoded tag or index, and works
 * on the element held by the Asn1Choice base. Most paths also send matching start and end element
 * events to the context's event dispatcher. XML decoding goes through a lazily created SAX handler
 * that is reset on each request.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.lang;
using org.xml.sax;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[Serializable()]
	public class Asn1XmlExternal_encoding : Asn1Choice
	{

		/// <summary>
		/// Excluded from serialization, so after deserialization it is null until getSaxHandler
		/// builds it again.
		/// </summary>
		[NonSerialized()]
		private Asn1XerSaxHandler saxHandler;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XmlExternal_encoding()
		{
			this.saxHandler = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(
			Asn1BerDecodeBuffer asn1BerDecodeBuffer,
			bool b, int i)
		{
			// The alternative is chosen only from the context-specific tag: [0] constructed (class
			// 128, form 32) is the open type, [1] is the octet string and [2] is the bit string.
			// Any other tag throws.
			var asn1Tag = new Asn1Tag();
			asn1BerDecodeBuffer.mark(8);
			var num = asn1BerDecodeBuffer.decodeTagAndLength(asn1Tag);
			int num2 = num;
			// The byte count is taken after the tag and length are read, so the later difference
			// counts only content bytes.
			int byteCount = asn1BerDecodeBuffer.getByteCount();
			if (asn1Tag.equals(128, 32, 0))
			{
				IAsn1XmlEventHandler eventHandler = asn1BerDecodeBuffer.getContext().eventDispatcher;
				eventHandler.startElement("single_ASN1_type", -1);
				var asn1OpenType=new Asn1OpenType();
				asn1OpenType.decode(asn1BerDecodeBuffer, true, num);
				eventHandler.endElement("single_ASN1_type", -1);
				setElement(1, asn1OpenType);
				// A length of -9999 is treated as indefinite, so the closing end-of-contents tag
				// is matched here and the length check below is skipped.
				if (num == -9999)
				{
					Asn1Type.matchTag(asn1BerDecodeBuffer, Asn1Tag.EOC);
				}
			}
			else if (asn1Tag.equals(128, 0, 1))
			{
				IAsn1XmlEventHandler eventHandler2 = asn1BerDecodeBuffer.getContext().eventDispatcher;
				eventHandler2.startElement("octet_aligned", -1);
				var asn1OctetString=new Asn1OctetString();
				asn1OctetString.decode(asn1BerDecodeBuffer, false, num);
				eventHandler2.endElement("octet_aligned", -1);
				setElement(2, asn1OctetString);
			}
			else if (asn1Tag.equals(128, 0, 2))
			{
				IAsn1XmlEventHandler eventHandler3 = asn1BerDecodeBuffer.getContext().eventDispatcher;
				eventHandler3.startElement("arbitrary", -1);
				var asn1BitString=new Asn1BitString();
				asn1BitString.decode(asn1BerDecodeBuffer, false, num);
				eventHandler3.endElement("arbitrary", -1);
				setElement(3, asn1BitString);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(asn1BerDecodeBuffer, asn1Tag);
			}

			// Checks that a definite length matches the bytes the element consumed. For example, a
			// declared length of 5 with only 4 bytes consumed throws Asn1InvalidLengthException.
			int num3 = asn1BerDecodeBuffer.getByteCount() - byteCount;
			if (num2 != -9999 && num2 != num3)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		/// <summary>
		/// Each alternative's content is encoded first, so its byte count is known when the tag and
		/// length are encoded. The returned total is the sum of both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer asn1BerEncodeBuffer, bool b)
		{
			int result = 0;
			switch (getChoiceID())
			{
				case 1:
					{
						var asn1OpenType = (Asn1OpenType)getElement();
						IAsn1XmlEventHandler eventDispatcher = asn1BerEncodeBuffer.getContext().eventDispatcher;
						eventDispatcher.startElement("single_ASN1_type", -1);
						var num = asn1OpenType.encode(asn1BerEncodeBuffer, true);
						// Wraps the open type's bytes in a constructed [0] tag whose length is the
						// content size just returned.
						num += asn1BerEncodeBuffer.encodeTagAndLength(128, 32, 0, num);
						result += num;
						eventDispatcher.endElement("single_ASN1_type", -1);
					}
					break;
				case 2:
					{
						var asn1OctetString = (Asn1OctetString)getElement();
						IAsn1XmlEventHandler eventDispatcher2 = asn1BerEncodeBuffer.getContext().eventDispatcher;
						eventDispatcher2.startElement("octet_aligned", -1);
						var num2 = asn1OctetString.encode(asn1BerEncodeBuffer, false);
						num2 += asn1BerEncodeBuffer.encodeTagAndLength(128, 0, 1, num2);
						result += num2;
						eventDispatcher2.endElement("octet_aligned", -1);
					}
					break;
				case 3:
					{
						var asn1BitString = (Asn1BitString)getElement();
						IAsn1XmlEventHandler eventDispatcher3 = asn1BerEncodeBuffer.getContext().eventDispatcher;
						eventDispatcher3.startElement("arbitrary", -1);
						var num3 = asn1BitString.encode(asn1BerEncodeBuffer, false);
						num3 += asn1BerEncodeBuffer.encodeTagAndLength(128, 0, 2, num3);
						result += num3;
						eventDispatcher3.endElement("arbitrary", -1);
					}
					break;
				// A choice ID outside 1..3, including an unset choice, cannot be encoded.
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			return result;
		}

		/// <summary>
		/// Stream form: the open type gets a constructed [0] tag with indefinite length, closed by
		/// an end-of-contents marker. The other two alternatives write only their tag here and
		/// leave the rest to the element's own encode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(
			Asn1BerOutputStream asn1BerOutputStream, bool b)
		{
			switch (getChoiceID())
			{
				case 1:
					{
						var asn1OpenType = (Asn1OpenType)getElement();
						IAsn1XmlEventHandler eventDispatcher = asn1BerOutputStream.getContext().eventDispatcher;
						eventDispatcher.startElement("single_ASN1_type", -1);
						asn1BerOutputStream.encodeTagAndIndefLen(128, 32, 0);
						asn1OpenType.encode(asn1BerOutputStream, true);
						asn1BerOutputStream.encodeEOC();
						eventDispatcher.endElement("single_ASN1_type", -1);
					}
					break;
				case 2:
					{
						var asn1OctetString = (Asn1OctetString)getElement();
						IAsn1XmlEventHandler eventDispatcher2 = asn1BerOutputStream.getContext().eventDispatcher;
						eventDispatcher2.startElement("octet_aligned", -1);
						asn1BerOutputStream.encodeTag(128, 0, 1);
						asn1OctetString.encode(asn1BerOutputStream, false);
						eventDispatcher2.endElement("octet_aligned", -1);
					}
					break;
				case 3:
					{
						var asn1BitString = (Asn1BitString)getElement();
						IAsn1XmlEventHandler eventDispatcher3 = asn1BerOutputStream.getContext().eventDispatcher;
						eventDispatcher3.startElement("arbitrary", -1);
						asn1BerOutputStream.encodeTag(128, 0, 2);
						asn1BitString.encode(asn1BerOutputStream, false);
						eventDispatcher3.endElement("arbitrary", -1);
					}
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1PerDecodeBuffer asn1PerDecodeBuffer)
		{
			// The index is a constrained whole number with three possible values (0..2). The
			// choice ID is one higher, so index 1 selects choice ID 2, the octet string.
			var num = (int)asn1PerDecodeBuffer.decodeConsWholeNumber(3, "index");
			// The choice ID is stored before the index is validated, so an out-of-range index
			// leaves it set when the exception is thrown.
			choiceID = num + 1;
			switch (num)
			{
				case 0:
					{
						var asn1OpenType = new Asn1OpenType();
						asn1OpenType.decode(asn1PerDecodeBuffer);
						element = asn1OpenType;
					}
					break;
				case 1:
					{
						var asn1OctetString = new Asn1OctetString();
						asn1OctetString.decode(asn1PerDecodeBuffer);
						element = asn1OctetString;
					}
					break;
				case 2:
					{
						var asn1BitString = new Asn1BitString();
						asn1BitString.decode(asn1PerDecodeBuffer);
						element = asn1BitString;
					}
					break;
				default:
					throw new Asn1InvalidChoiceOptionException(asn1PerDecodeBuffer, num);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerEncodeBuffer asn1PerEncodeBuffer)
		{
			// The index is written before the element-name event, and it reverses the decode
			// mapping: choice ID 3 becomes index 2.
			asn1PerEncodeBuffer.encodeConsWholeNumber(getChoiceID() - 1, 3, "index");
			// Unlike the other encoders, PER uses getElemName for the event name, so it follows
			// whatever the current choice ID maps to.
			asn1PerEncodeBuffer.getContext().eventDispatcher.startElement(this.getElemName(), -1);
			switch (getChoiceID())
			{
				case 1:
					{
						var asn1OpenType = (Asn1OpenType)getElement();
						asn1OpenType.encode(asn1PerEncodeBuffer);
					}
					break;
				case 2:
					{
						var asn1OctetString = (Asn1OctetString)getElement();
						asn1OctetString.encode(asn1PerEncodeBuffer);
					}
					break;
				case 3:
					{
						var asn1BitString = (Asn1BitString)getElement();
						asn1BitString.encode(asn1PerEncodeBuffer);
					}
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			asn1PerEncodeBuffer.getContext().eventDispatcher.endElement(this.getElemName(), -1);
		}

		/// <summary>
		/// A null name falls back to the default element name, and an empty name suppresses the
		/// wrapper element and its level change. The str argument is passed unchanged to every
		/// start and end element call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void encode(Asn1XmlEncoder asn1XmlEncoder, string name, string str)
		{
			if (name == null)
				name = "external_encoding";

			if (name.Length > 0)
			{
				asn1XmlEncoder.encodeStartElement(name, str, true);
				asn1XmlEncoder.incrLevel();
			}

			switch (getChoiceID())
			{
				case 1:
					{
						var asn1OpenType = (Asn1OpenType)getElement();
						IAsn1XmlEventHandler eventDispatcher = asn1XmlEncoder.getContext().eventDispatcher;
						eventDispatcher.startElement("single_ASN1_type", -1);
						// The XML element names use hyphens, while the event names keep
						// underscores.
						asn1OpenType.encode(asn1XmlEncoder, "single-ASN1-type", str);
						eventDispatcher.endElement("single_ASN1_type", -1);
					}
					break;
				case 2:
					{
						var asn1OctetString = (Asn1OctetString)getElement();
						IAsn1XmlEventHandler eventDispatcher2 = asn1XmlEncoder.getContext().eventDispatcher;
						eventDispatcher2.startElement("octet_aligned", -1);
						asn1OctetString.encode(asn1XmlEncoder, "octet-aligned", str);
						eventDispatcher2.endElement("octet_aligned", -1);
					}
					break;
				case 3:
					{
						var asn1BitString = (Asn1BitString)getElement();
						IAsn1XmlEventHandler eventDispatcher3 = asn1XmlEncoder.getContext().eventDispatcher;
						eventDispatcher3.startElement("arbitrary", -1);
						asn1BitString.encode(asn1XmlEncoder, "arbitrary", str);
						eventDispatcher3.endElement("arbitrary", -1);
					}
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}

			// Closing mirrors the opening condition, so levels stay balanced whenever no exception
			// is thrown between them.
			if (name.Length > 0)
			{
				asn1XmlEncoder.decrLevel();
				asn1XmlEncoder.encodeEndElement(name, str);
			}
		}

		/// <summary>
		/// Prints the given label and braces at level i, and the held element one level deeper
		/// under its alternative name. An empty choice prints just the braces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream printStream, string str, int i)
		{
			indent(printStream, i);
			printStream.println(new StringBuffer().append(str).append(" {").toString());
			if ((element) != null)
			{
				element.print(printStream, getElemName(), i + 1);
			}
			indent(printStream, i);
			printStream.println("}");
		}

		/// <summary>
		/// The handler is created once per instance, but Init(0) runs on every call, so each parse
		/// starts from a reset handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (this.saxHandler == null)
			{
				this.saxHandler = new Asn1XerDispatchHandler(this);
			}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}

		/// <summary>
		/// obj must be a SAX XMLReader, or the cast throws. The same handler receives both content
		/// and error callbacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParseXml(object obj, InputSource inputSource)
		{
			var xMLReader = (XMLReader)obj;
			Asn1XerSaxHandler asn1XerSaxHandler = null;
			try
			{
				asn1XerSaxHandler = getSaxHandler();
				// Clearing the expected element name before parsing keeps the handler from
				// checking the root against a name left over from an earlier parse.
				asn1XerSaxHandler.setXMLElemName(null);
				xMLReader.setContentHandler(asn1XerSaxHandler);
				xMLReader.setErrorHandler(asn1XerSaxHandler);
				xMLReader.parse(inputSource);
			}
			catch (SAXException ex)
			{
				SAXException ex2 = ex;
				throw new Asn1Exception(ex2.toString());
			}
		}

		/// <summary>
		/// Maps choice IDs 1..3 to the underscore names used in events and printing. Zero, meaning
		/// unset, and any other value give "UNDEFINED".
		/// </summary>
		public override string getElemName()
		{
			switch (getChoiceID())
			{
				case 1:
					return "single_ASN1_type";
				case 2:
					return "octet_aligned";
				case 3:
					return "arbitrary";
				case 0:
				default:
					return "UNDEFINED";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XmlExternal_encoding(byte b, Asn1Type asn1Type)
		{
			// The byte is read as signed before widening, so values above 127 become negative. For
			// example, 200 becomes -56. The constants below supply the valid IDs 1..3.
			int i = (int)(sbyte)b;
			this.saxHandler = null;

			setElement(i, asn1Type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_single_ASN1_type(
			Asn1OpenType asn1OpenType)
		{
			setElement(1, asn1OpenType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_octet_aligned(
			Asn1OctetString asn1OctetString)
		{
			setElement(2, asn1OctetString);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_arbitrary(
			Asn1BitString asn1BitString)
		{
			setElement(3, asn1BitString);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(object obj, string str)
		{
			this.ParseXml(obj, new InputSource(str));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(object obj, java.io.InputStream inputStream)
		{
			this.ParseXml(obj, new InputSource(inputStream));
		}

		/// <summary>
		/// Deserialization constructor. All state is restored by the base class, and the SAX
		/// handler field stays null.
		/// </summary>
		protected Asn1XmlExternal_encoding(SerializationInfo arg_1, StreamingContext arg_2)
					: base(arg_1, arg_2)
		{
		}

		/// <summary>
		/// Choice ID of the open type alternative, which uses BER tag [0] and PER index 0.
		/// </summary>
		public const byte _SINGLE_ASN1_TYPE = 1;

		/// <summary>
		/// Choice ID of the octet string alternative, which uses BER tag [1] and PER index 1.
		/// </summary>
		public const byte _OCTET_ALIGNED = 2;

		/// <summary>
		/// Choice ID of the bit string alternative, which uses BER tag [2] and PER index 2.
		/// </summary>
		public const byte _ARBITRARY = 3;

		private const long serialVersionUID = 55L;
	}
}

/*
 * Holds a value with three parts: a required identification, an optional descriptor and a required
 * octet-string payload. It converts that value to and from BER, a BER output stream, PER and XML,
 * and can print it as indented text. Every codec visits the parts in the same order,
 * identification, descriptor, payload, and reports each part to the context's event dispatcher as
 * it goes. The BER buffer encoder is the exception, as it writes the parts last to first. XML
 * input goes through a SAX handler that is cached per instance and bound to it.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1XerCHARACTER_STRING : Asn1Type
	{
		/// <summary>
		/// Version value used by Java-style serialization.
		/// </summary>
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Outer tag shared by all instances and used when explicit tagging is on. It is built
		/// once, in the static constructor.
		/// </summary>
		internal static Asn1Tag BerTag;

		public Asn1XerCHARACTER_STRING_identification identification;

		public Asn1ObjectDescriptor data_value_descriptor;

		public Asn1OctetString string_value;

		[System.NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		/// <summary>
		/// Binds the given handler to the owner without calling Init on it. The handler is then
		/// used by the next XML decode.
		/// </summary>
		internal static void a(Asn1XerCHARACTER_STRING owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }

		static Asn1XerCHARACTER_STRING()
		{
			Asn1XerCHARACTER_STRING.BerTag = new Asn1Tag(0, 32, 29);
		}

		public Asn1XerCHARACTER_STRING()
		{
			// A new instance starts with all three parts null.
			this.ResetFields();
		}

		public Asn1XerCHARACTER_STRING(Asn1XerCHARACTER_STRING_identification identification, Asn1ObjectDescriptor dataValueDescriptor, Asn1OctetString stringValue)
		{
			this.identification = identification;
			this.data_value_descriptor = dataValueDescriptor;
			this.string_value = stringValue;
		}

		public Asn1XerCHARACTER_STRING(Asn1XerCHARACTER_STRING_identification identification, Asn1OctetString stringValue)
		{
			this.identification = identification;
			this.string_value = stringValue;
		}

		public Asn1XerCHARACTER_STRING(Asn1XerCHARACTER_STRING_identification identification, string dataValueDescriptor, byte[] stringValue)
		{
			this.identification = identification;
			this.data_value_descriptor = new Asn1ObjectDescriptor(dataValueDescriptor);
			this.string_value = new Asn1OctetString(stringValue);
		}

		public Asn1XerCHARACTER_STRING(Asn1XerCHARACTER_STRING_identification identification, byte[] stringValue)
		{
			this.identification = identification;
			this.string_value = new Asn1OctetString(stringValue);
		}

		/// <summary>
		/// Only the base class reads the serialized state.
		/// </summary>
		protected Asn1XerCHARACTER_STRING(SerializationInfo info, StreamingContext pStreamingContext)
			: base(info, pStreamingContext)
		{
		}

		public static Asn1Tag TAG
		{
			get
			{
				return Asn1XerCHARACTER_STRING.BerTag;
			}
		}

		/// <summary>
		/// Has no body, so calling it only ensures the static constructor has run and BerTag is
		/// set.
		/// </summary>
		public static void EnsureTypeInitialized()
		{
		}

		public virtual void ResetFields()
		{
			this.identification = null;
			this.data_value_descriptor = null;
			this.string_value = null;
		}

		/// <summary>
		/// The parser must be an XMLReader or the cast throws. The handler receives both content
		/// and error events. A SAXException is rethrown as an Asn1Exception that carries only the
		/// exception's text.
		/// </summary>
		private void ParseXml(object parser, InputSource source)
		{
			XMLReader reader = (XMLReader)parser;
			try
			{
				Asn1XerSaxHandler handler = this.getSaxHandler();
				// Clears the handler's element name before the parse starts.
				handler.setXMLElemName(null);
				reader.setContentHandler(handler);
				reader.setErrorHandler(handler);
				reader.parse(source);
			}
			catch (SAXException ex)
			{
				throw new Asn1Exception(ex.toString());
			}
		}

		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			// The handler is created once and then reused. Init(0) runs on every call, not only
			// when the handler is created.
			if (this.saxHandler == null)
			{
				this.saxHandler = new CharacterStringXerHandler2(this);
			}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}

		/// <summary>
		/// Two values are equal when each part is null in both, or when the parts match by their
		/// own equals. An object of any other type is never equal.
		/// </summary>
		public override bool equals(object o)
		{
			if (this == o)
			{
				return true;
			}
			if (!(o is Asn1XerCHARACTER_STRING))
			{
				return false;
			}
			Asn1XerCHARACTER_STRING asn1XerCHARACTER_STRING = (Asn1XerCHARACTER_STRING)o;
			if (this.identification == null)
			{
				if (asn1XerCHARACTER_STRING.identification != null)
				{
					return false;
				}
			}
			else if (!this.identification.equals(asn1XerCHARACTER_STRING.identification))
			{
				return false;
			}
			if (this.data_value_descriptor == null)
			{
				if (asn1XerCHARACTER_STRING.data_value_descriptor != null)
				{
					return false;
				}
			}
			else if (!this.data_value_descriptor.equals(asn1XerCHARACTER_STRING.data_value_descriptor))
			{
				return false;
			}
			if (this.string_value == null)
			{
				if (asn1XerCHARACTER_STRING.string_value != null)
				{
					return false;
				}
			}
			else if (!this.string_value.equals(asn1XerCHARACTER_STRING.string_value))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null parts are skipped, so an empty value hashes to 1. If only string_value is set, with
		/// hash h, the result is 31 * 1 + h = 31 + h.
		/// </summary>
		public override int hashCode()
		{
			int hash = 1;
			if (this.identification != null)
			{
				hash = 31 * hash + this.identification.hashCode();
			}
			if (this.data_value_descriptor != null)
			{
				hash = 31 * hash + this.data_value_descriptor.hashCode();
			}
			if (this.string_value != null)
			{
				hash = 31 * hash + this.string_value.hashCode();
			}
			return hash;
		}

		public override void decode(Asn1BerDecodeBuffer decodeBuffer, bool explicitTagging, int tlen)
		{
			// With explicit tagging, the outer BerTag is matched here and its length is used.
			// Otherwise the caller supplies the length in tlen.
			int length = explicitTagging ? Asn1Type.matchTag(decodeBuffer, Asn1XerCHARACTER_STRING.BerTag) : tlen;
			// Clears the parts first so a value from an earlier decode cannot survive when the
			// optional descriptor is missing.
			this.ResetFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(decodeBuffer, length);
			IntHolder elementLength = new IntHolder();
			// Identification must come first. Its inner decode is called with explicit tagging on.
			if (!context.matchElemTag(128, 32, 0, elementLength, false))
			{
				throw new Asn1MissingRequiredException(decodeBuffer, "identification");
			}
			decodeBuffer.getContext().eventDispatcher.startElement("identification", -1);
			this.identification = new Asn1XerCHARACTER_STRING_identification();
			this.identification.decode(decodeBuffer, true, elementLength.value);
			decodeBuffer.getContext().eventDispatcher.endElement("identification", -1);
			// The descriptor is optional. If its tag does not match, the decoder moves on to
			// string_value.
			if (context.matchElemTag(128, 0, 1, elementLength, true))
			{
				int byteCount = decodeBuffer.getByteCount();
				decodeBuffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				this.data_value_descriptor = new Asn1ObjectDescriptor();
				this.data_value_descriptor.decode(decodeBuffer, false, elementLength.value);
				decodeBuffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				int consumed = decodeBuffer.getByteCount() - byteCount;
				// The bytes actually read must equal the declared element length. The check is
				// skipped when the length is the sentinel -9999.
				if (consumed != elementLength.value && elementLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (!context.matchElemTag(128, 0, 2, elementLength, true))
			{
				throw new Asn1MissingRequiredException(decodeBuffer, "string_value");
			}
			int byteCount2 = decodeBuffer.getByteCount();
			decodeBuffer.getContext().eventDispatcher.startElement("string_value", -1);
			this.string_value = new Asn1OctetString();
			this.string_value.decode(decodeBuffer, false, elementLength.value);
			decodeBuffer.getContext().eventDispatcher.endElement("string_value", -1);
			int consumed2 = decodeBuffer.getByteCount() - byteCount2;
			if (consumed2 != elementLength.value && elementLength.value != -9999)
			{
				throw new Asn1InvalidLengthException();
			}
			// If content remains and the next tag belongs to one of the three parts, the parts are
			// out of order or repeated, so decoding fails.
			if (!context.expired())
			{
				Asn1Tag tag = decodeBuffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// When the outer length was the -9999 sentinel, the closing Asn1Tag.azk tag must also
			// be matched.
			if (explicitTagging && length == -9999)
			{
				Asn1Type.matchTag(decodeBuffer, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Parts are written last to first, the reverse of the order decode reads them. Each
		/// element length includes its own tag and length bytes. The outer tag is added only at the
		/// end, once totalLength is known.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int totalLength = 0;
			int elementLength;
			if (this.string_value == null)
			{
				throw new Asn1MissingRequiredException("string_value");
			}
			buffer.getContext().eventDispatcher.startElement("string_value", -1);
			elementLength = this.string_value.encode(buffer, false);
			elementLength += buffer.encodeTagAndLength(128, 0, 2, elementLength);
			totalLength += elementLength;
			buffer.getContext().eventDispatcher.endElement("string_value", -1);
			if (this.data_value_descriptor != null)
			{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				elementLength = this.data_value_descriptor.encode(buffer, false);
				elementLength += buffer.encodeTagAndLength(128, 0, 1, elementLength);
				totalLength += elementLength;
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			if (this.identification == null)
			{
				throw new Asn1MissingRequiredException("identification");
			}
			buffer.getContext().eventDispatcher.startElement("identification", -1);
			// Identification is encoded with its own tagging, so no outer tag is added for it
			// here, unlike the other two parts.
			elementLength = this.identification.encode(buffer, true);
			totalLength += elementLength;
			buffer.getContext().eventDispatcher.endElement("identification", -1);
			if (explicitTagging)
			{
				totalLength += buffer.encodeTagAndLength(Asn1XerCHARACTER_STRING.BerTag, totalLength);
			}
			return totalLength;
		}

		/// <summary>
		/// Writes an indefinite-length form. When b is true, the outer tag opens the value and an
		/// end-of-contents marker closes it. The parts are written in forward order, each tagged
		/// before its content.
		/// </summary>
		public override void encode(Asn1BerOutputStream outputStream, bool b)
		{
			if (b)
			{
				outputStream.encodeTagAndIndefLen(Asn1XerCHARACTER_STRING.BerTag);
			}
			outputStream.getContext().eventDispatcher.startElement("identification", -1);
			this.identification.encode(outputStream, true);
			outputStream.getContext().eventDispatcher.endElement("identification", -1);
			if (this.data_value_descriptor != null)
			{
				outputStream.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				outputStream.encodeTag(128, 0, 1);
				this.data_value_descriptor.encode(outputStream, false);
				outputStream.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			outputStream.getContext().eventDispatcher.startElement("string_value", -1);
			outputStream.encodeTag(128, 0, 2);
			this.string_value.encode(outputStream, false);
			outputStream.getContext().eventDispatcher.endElement("string_value", -1);
			if (b)
			{
				outputStream.encodeEOC();
			}
		}

		/// <summary>
		/// The presence bit is read before identification, matching the order in which
		/// encode(Asn1PerEncodeBuffer) writes it.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer perBuffer)
		{
			this.ResetFields();
			bool flag = perBuffer.decodeBit("data_value_descriptorPresent");
			this.identification = new Asn1XerCHARACTER_STRING_identification();
			this.identification.decode(perBuffer);
			if (flag)
			{
				this.data_value_descriptor = new Asn1ObjectDescriptor();
				this.data_value_descriptor.decode(perBuffer);
			}
			else
			{
				this.data_value_descriptor = null;
			}
			this.string_value = new Asn1OctetString();
			this.string_value.decode(perBuffer);
		}

		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			// Writes the presence bit for the optional descriptor before any part is encoded.
			buffer.encodeBit(this.data_value_descriptor != null, null);
			if (this.identification == null)
			{
				throw new Asn1MissingRequiredException("identification");
			}
			buffer.getContext().eventDispatcher.startElement("identification", -1);
			this.identification.encode(buffer);
			buffer.getContext().eventDispatcher.endElement("identification", -1);
			if (this.data_value_descriptor != null)
			{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				this.data_value_descriptor.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			if (this.string_value == null)
			{
				throw new Asn1MissingRequiredException("string_value");
			}
			buffer.getContext().eventDispatcher.startElement("string_value", -1);
			this.string_value.encode(buffer);
			buffer.getContext().eventDispatcher.endElement("string_value", -1);
		}

		public override void decode(object obj, string str)
		{
			this.ParseXml(obj, new InputSource(str));
		}

		/// <summary>
		/// Wraps the stream in an InputSource and parses it with the same path as the string
		/// overload.
		/// </summary>
		public override void decode(object pSaxParser, InputStream ıs)
		{
			this.ParseXml(pSaxParser, new InputSource(ıs));
		}

		/// <summary>
		/// A null element name defaults to "CHARACTER-STRING". The child elements use hyphenated
		/// names, while the dispatcher events keep the underscore field names.
		/// </summary>
		public override void encode(Asn1XerEncoder encoder, string str)
		{
			if (str == null)
			{
				str = "CHARACTER-STRING";
			}
			encoder.encodeStartElement(str);
			encoder.incrLevel();
			encoder.getContext().eventDispatcher.startElement("identification", -1);
			this.identification.encode(encoder, "identification");
			encoder.getContext().eventDispatcher.endElement("identification", -1);
			if (this.data_value_descriptor != null)
			{
				encoder.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				this.data_value_descriptor.encode(encoder, "data-value-descriptor");
				encoder.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			encoder.getContext().eventDispatcher.startElement("string_value", -1);
			this.string_value.encode(encoder, "string-value");
			encoder.getContext().eventDispatcher.endElement("string_value", -1);
			encoder.decrLevel();
			encoder.encodeEndElement(str);
		}

		/// <summary>
		/// Prints name followed by an opening brace, then each non-null part one level deeper, then
		/// a closing brace at the original level.
		/// </summary>
		public override void print(PrintStream ps, string name, int level)
		{
			this.indent(ps, level);
			ps.println(name + " {");
			if (this.identification != null)
			{
				this.identification.print(ps, "identification", level + 1);
			}
			if (this.data_value_descriptor != null)
			{
				this.data_value_descriptor.print(ps, "data_value_descriptor", level + 1);
			}
			if (this.string_value != null)
			{
				this.string_value.print(ps, "string_value", level + 1);
			}
			this.indent(ps, level);
			ps.println("}");
		}

		/// <summary>
		/// Works like a(), but also returns the handler so the call can be chained.
		/// </summary>
		internal static Asn1XerSaxHandler AttachSaxHandler(Asn1XerCHARACTER_STRING target, Asn1XerSaxHandler asn1XerSaxHandler)
		{
			target.saxHandler = asn1XerSaxHandler;
			return asn1XerSaxHandler;
		}
	}
}

/*
 * Holds an ASN.1 value with three members (identification, an optional data value descriptor and
 * an octet-string value) and converts it to and from BER, PER and XML. BER decoding looks for
 * context tags [0], [1] and [2] in that order inside a bounded decode context. BER buffer encoding
 * writes the members last to first and adds up their lengths. PER coding puts a presence bit for
 * the descriptor ahead of all members. XML decoding gives a SAX reader a cached handler created
 * with this object as its owner, and most coders report each member by name to the context's event
 * dispatcher.
 */
namespace com.garlabex.asn1j.runtime {
	using java.io;
	using java.util;
	using org.xml.sax;
	using System;
	[Serializable]
	public class Asn1XmlCHARACTER_STRING : Asn1Type
{
		/// <summary>
		/// Clears all three members; the decode paths call it first so that no value from an
		/// earlier decode survives.
		/// </summary>
		public virtual void  init()
		{
			identification = null;
			data_value_descriptor = null;
			string_value = null;
		}
		/// <summary>
		/// Casts the parser argument to a SAX XMLReader, installs one handler for both content and
		/// errors, then parses; a SAXException is rethrown as Asn1Exception carrying its text, so
		/// callers see a single exception type.
		/// </summary>
		private void  parseData(System.Object parser, InputSource source)
		{
			Asn1XerSaxHandler handler;
			org.xml.sax.XMLReader reader = (org.xml.sax.XMLReader) parser;
			try
			{
				handler = getSaxHandler();
				handler.setXMLElemName(null);
				reader.setContentHandler(handler);
				reader.setErrorHandler(handler);

				reader.parse(source);
			}
			catch (org.xml.sax.SAXException saxexception)
			{
				throw new Asn1Exception(saxexception.toString());
			}
		}
		/// <summary>
		/// Creates the handler once per instance and reuses it, but calls Init(0) on every request
		/// so that each parse starts from a reset handler.
		/// </summary>
		virtual public Asn1XerSaxHandler getSaxHandler()
		{
			if (saxHandler == null)
				saxHandler = new CharacterStringXerHandler(this);
			saxHandler.Init(0);
			return saxHandler;
		}
		/// <summary>
		/// Raises the encoder's nesting level after the start element and lowers it before the end
		/// element, so the level ends where it began; the descriptor is written only when it is
		/// set.
		/// </summary>
		virtual public void  encode(Asn1XmlEncoder encoder, System.String elemName, System.String nsPrefix)
		{
			if (elemName == null)
			{
				elemName = "cHARACTER-STRING";
			}
			encoder.encodeStartElement(elemName, nsPrefix, true);
			encoder.incrLevel();
			encoder.getContext().eventDispatcher.startElement("identification", - 1);
			identification.encode(encoder, "identification", nsPrefix);
			encoder.getContext().eventDispatcher.endElement("identification", - 1);
			if (data_value_descriptor != null)
			{
				encoder.getContext().eventDispatcher.startElement("data_value_descriptor", - 1);
				data_value_descriptor.encode(encoder, "data-value-descriptor", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("data_value_descriptor", - 1);
			}	
			encoder.getContext().eventDispatcher.startElement("string_value", - 1);
			string_value.encode(encoder, "string-value", nsPrefix);
			encoder.getContext().eventDispatcher.endElement("string_value", - 1);
			encoder.decrLevel();
			encoder.encodeEndElement(elemName, nsPrefix);
		}

		/*
		* Asn1XmlCHARACTER_STRING
		*/	
		public Asn1XmlCHARACTER_STRING()
		{
			init();
		}

		/*
		* Asn1XmlCHARACTER_STRING
		*/	
		public Asn1XmlCHARACTER_STRING(Asn1XmlCHARACTER_STRING_identification identification, Asn1ObjectDescriptor data_value_descriptor, Asn1OctetString string_value)
		{
			this.identification = identification;
			this.data_value_descriptor = data_value_descriptor;
			this.string_value = string_value;
		}

		/*
		* Asn1XmlCHARACTER_STRING
		*/	
		public Asn1XmlCHARACTER_STRING(Asn1XmlCHARACTER_STRING_identification identification, Asn1OctetString string_value)
		{
			this.identification = identification;
			this.string_value = string_value;
		}

		/*
		* Asn1XmlCHARACTER_STRING
		*/	
		public Asn1XmlCHARACTER_STRING(Asn1XmlCHARACTER_STRING_identification identification, System.String data_value_descriptor, byte[] string_value)
		{
			this.identification = identification;
			this.data_value_descriptor = new Asn1ObjectDescriptor(data_value_descriptor);
			this.string_value = new Asn1OctetString(string_value);
		}

		/*
		* Asn1XmlCHARACTER_STRING
		*/	
		public Asn1XmlCHARACTER_STRING(Asn1XmlCHARACTER_STRING_identification identification, byte[] string_value)
		{
			this.identification = identification;
			this.string_value = new Asn1OctetString(string_value);
		}

		/*
		* equals
		*/	
		public  override bool equals(System.Object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is Asn1XmlCHARACTER_STRING))
				return false;
	
			Asn1XmlCHARACTER_STRING other = (Asn1XmlCHARACTER_STRING)obj;
			if (identification == null)
			{
				if (other.identification != null)
					return false;
			}
			else if (!identification.equals(other.identification))
				return false;
			if (data_value_descriptor == null)
			{
				if (other.data_value_descriptor != null)
					return false;
			}
			else if (!data_value_descriptor.equals(other.data_value_descriptor))
				return false;
			if (string_value == null)
			{
				if (other.string_value != null)
					return false;
			}
			else if (!string_value.equals(other.string_value))
				return false;
			return true;
		}

		/*
		* hashCode
		*/	
		public  override int hashCode()
		{
			int hash = 1;
			if (identification != null)
			{
				hash = 31 * hash + identification.hashCode();
			}	
			if (data_value_descriptor != null)
			{
				hash = 31 * hash + data_value_descriptor.hashCode();
			}	
			if (string_value != null)
			{
				hash = 31 * hash + string_value.hashCode();
			}
			return hash;	
		}

		/*
		* decode
		*/	
		internal static Asn1Tag CharacterStringTag;
		public  override void decode(Asn1BerDecodeBuffer buffer, bool explicitTag, int expectedLen)
		{
			int decodeLen;
			int totalLen;
			bool explTagFlag = explicitTag;
			// With explicit tagging, matchTag consumes the outer tag and returns its content
			// length; otherwise the caller's expected length bounds the content.
			int implicitLen = explTagFlag ? matchTag(buffer, CharacterStringTag) : expectedLen;
			init();
			IntHolder elemLength = new IntHolder();
			// The context is bounded by implicitLen, so the matchElemTag calls stop at the end of
			// this value.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implicitLen);
			// Identification is required under constructed tag [0]; its absence raises a
			// missing-required error.
			if (context.matchElemTag(128, 32, 0, elemLength, false))
			{
				buffer.getContext().eventDispatcher.startElement("identification", - 1);
				identification = new Asn1XmlCHARACTER_STRING_identification();
				identification.decode(buffer, true, elemLength.value);
				buffer.getContext().eventDispatcher.endElement("identification", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "identification");
			}
			// The descriptor under tag [1] is optional; when absent, decoding moves on to
			// string_value.
			if (context.matchElemTag(128, 0, 1, elemLength, true))
			{
				decodeLen = buffer.getByteCount();
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", - 1);
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(buffer, false, elemLength.value);
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", - 1);
				// The byte count before and after gives the bytes consumed: if elemLength is 12
				// but 10 bytes were read, the length exception is thrown. The check is skipped
				// when elemLength is -9999.
				totalLen = buffer.getByteCount() - decodeLen;
				if (totalLen != elemLength.value && elemLength.value != - 9999)
				{
					throw new Asn1InvalidLengthException();
				}	
			}	
			if (context.matchElemTag(128, 0, 2, elemLength, true))
			{
				decodeLen = buffer.getByteCount();
				buffer.getContext().eventDispatcher.startElement("string_value", - 1);
				string_value = new Asn1OctetString();
				string_value.decode(buffer, false, elemLength.value);
				buffer.getContext().eventDispatcher.endElement("string_value", - 1);
				totalLen = buffer.getByteCount() - decodeLen;
				if (totalLen != elemLength.value && elemLength.value != - 9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "string_value");
			}
			// Leftover content that starts with one of the three member tags means a member is
			// repeated or out of order.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}	
			}
			// After an explicit outer tag whose length was reported as -9999, one more tag is
			// matched to close it.
			if (explTagFlag && implicitLen == - 9999)
				matchTag(buffer, Asn1Tag.azk);
		}

		/*
		* encode
		*/	
		public  override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag)
		{
			bool explicitTagFlag = explicitTag;
			int totalLen = 0;
			if (string_value != null)
			{
				buffer.getContext().eventDispatcher.startElement("string_value", - 1);
				int len = string_value.encode(buffer, false);
				len += buffer.encodeTagAndLength(128, (short) 0, 2, len);
				totalLen += len;
				buffer.getContext().eventDispatcher.endElement("string_value", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException("string_value");
			}
			if (data_value_descriptor != null)
			{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", - 1);
				int len = data_value_descriptor.encode(buffer, false);
				len += buffer.encodeTagAndLength(128, (short) 0, 1, len);
				totalLen += len;
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", - 1);
			}	
			if (identification != null)
			{
				buffer.getContext().eventDispatcher.startElement("identification", - 1);
				// Identification is encoded with explicit tagging, so no extra tag is added here,
				// unlike the other two members.
				int len = identification.encode(buffer, true);
				totalLen += len;
				buffer.getContext().eventDispatcher.endElement("identification", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException("identification");
			}
			if (explicitTagFlag)
			{
				// The outer tag and length wrap the sum of all members and are counted in the
				// returned total.
				totalLen += buffer.encodeTagAndLength(CharacterStringTag, totalLen);
			}	
			return totalLen;
		}

		/*
		* encode
		*/	
		public  override void encode(Asn1BerOutputStream output, bool explicitTag)
		{
			bool explTagFlag = explicitTag;
			if (explTagFlag)
			{
				output.encodeTagAndIndefLen(CharacterStringTag);
			}	
			output.getContext().eventDispatcher.startElement("identification", - 1);
			identification.encode(output, true);
			output.getContext().eventDispatcher.endElement("identification", - 1);
			if (data_value_descriptor != null)
			{
				output.getContext().eventDispatcher.startElement("data_value_descriptor", - 1);
				// Writes context tag [1], then encodes the content with explicitTag false so the
				// member's own tag is left out.
				output.encodeTag(128, (short) 0, 1);
				data_value_descriptor.encode(output, false);
				output.getContext().eventDispatcher.endElement("data_value_descriptor", - 1);
			}	
			output.getContext().eventDispatcher.startElement("string_value", - 1);
			output.encodeTag(128, (short) 0, 2);
			string_value.encode(output, false);
			output.getContext().eventDispatcher.endElement("string_value", - 1);
			if (explTagFlag)
			{
				output.encodeEOC();
			}	
		}

		/*
		* decode
		*/	
		public  override void decode(Asn1PerDecodeBuffer buffer)
		{
			init();
			bool data_value_descriptorPresent = buffer.decodeBit("data_value_descriptorPresent");
			identification = new Asn1XmlCHARACTER_STRING_identification();
			identification.decode(buffer);
			if (data_value_descriptorPresent)
			{
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(buffer);
			}
			else
			{
				data_value_descriptor = null;
			}
			string_value = new Asn1OctetString();
			string_value.decode(buffer);
		}

		/*
		* encode
		*/	
		public  override void encode(Asn1PerEncodeBuffer buffer)
		{
			// The presence bit is always written first, whether or not the descriptor is set, so
			// the decoder can read it before identification.
			buffer.encodeBit(data_value_descriptor != null, (System.String) null);
			if (identification != null)
			{
				buffer.getContext().eventDispatcher.startElement("identification", - 1);
				identification.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("identification", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException("identification");
			}
			if (data_value_descriptor != null)
			{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", - 1);
				data_value_descriptor.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", - 1);
			}	
			if (string_value != null)
			{
				buffer.getContext().eventDispatcher.startElement("string_value", - 1);
				string_value.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("string_value", - 1);
			}
			else
			{
				throw new Asn1MissingRequiredException("string_value");
			}
		}

		/*
		* decode
		*/	
		public  override void decode(System.Object document, System.String uri)
		{
			// The document argument is the SAX reader; both decode overloads only build an
			// InputSource and delegate to parseData.
			parseData(document, new InputSource(uri));
		}

		/*
		* decode
		*/	
		public  override void decode(System.Object document, InputStream in_Renamed)
		{
			parseData(document, new InputSource(in_Renamed));
		}

		/*
		* encode
		*/	
		public virtual void  encode(Asn1XmlEncodeBuffer buffer)
		{
			if (isOpenType())
			{
				encode(buffer, "cHARACTER-STRING", null);
				return ;
			}
			Asn1XmlNamespace ns;
			ns = new Asn1XmlNamespace("asn1", "http://www.obj-sys.com/v1.0/XMLSchema/asn1.xsd");
			buffer.getHelper().encodeNamespace(ns);
			ns = new Asn1XmlNamespace("Asn1CharacterString", "http://www.obj-sys.com/Asn1CharacterString");
			buffer.getHelper().encodeNamespace(ns);
			System.String prefix = "Asn1CharacterString";
			buffer.encodeStartDocument();
			encode(buffer, "cHARACTER-STRING", prefix);
			buffer.encodeEndDocument();
		}

		/*
		* print
		*/	
		public  override void  print(PrintStream output, System.String name, int indentLevel)
		{
			indent(output, indentLevel);
			output.println(name + " {");
			if (identification != null)
				identification.print(output, "identification", indentLevel + 1);
			if (data_value_descriptor != null)
				data_value_descriptor.print(output, "data_value_descriptor", indentLevel + 1);
			if (string_value != null)
				string_value.print(output, "string_value", indentLevel + 1);
			indent(output, indentLevel);
			output.println("}");
		}

		/// <summary>
		/// Not serialized, so after deserialization it is null and getSaxHandler creates a fresh
		/// one.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		/// <summary>
		/// Both static helpers replace the owner's cached handler; SetSaxHandler also returns it.
		/// </summary>
		internal static void a(Asn1XmlCHARACTER_STRING owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }
		public Asn1XmlCHARACTER_STRING_identification identification;
		public Asn1ObjectDescriptor data_value_descriptor;
		public Asn1OctetString string_value;
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XmlCHARACTER_STRING owner, Asn1XerSaxHandler handler)
		{
			return owner.saxHandler = handler;
		}

		/// <summary>
		/// Runs before any use of the class, so CharacterStringTag is set before decode, encode or
		/// TAG read it.
		/// </summary>
		static Asn1XmlCHARACTER_STRING() {
			CharacterStringTag = new Asn1Tag(0, 32, 29);
		}

		private const long serialVersionUID = 55L;

		/*
		* getter for TAG
		*/
		public static Asn1Tag TAG {
			// Returns the same shared tag instance that the BER coders use.
			get {
				return CharacterStringTag;
			}
		}
}}

/*
 * Holds a value made of three optional parts (direct_reference, indirect_reference,
 * data_value_descriptor) and one required encoding choice, and converts it to and from BER, PER
 * and XER. Each codec visits the same four fields, wraps each one in startElement/endElement
 * events on the context's eventDispatcher, and delegates the bytes to the field's own type.
 * Decoders first call init so that parts absent from the input end up null. XML input goes through
 * a SAX handler that is created lazily, reset on each parse, and bound back to this instance.
 */
namespace com.garlabex.asn1j.runtime
{
	using System;
	using System.Runtime.CompilerServices;
	using com.garlabex.asn1j.runtime;
	using System.Runtime.Serialization;
	using org.xml.sax;
	using java.io;
	
	[Serializable]
	public class Asn1XerExternal : Asn1Type
	{
		
		/// <summary>
		/// Calls init, which only nulls the four fields.
		/// </summary>
		public Asn1XerExternal()
		{
			  this.init();
		}
		
		public Asn1XerExternal(Asn1ObjectIdentifier directReference, Asn1Integer indirectReference, Asn1ObjectDescriptor dataValueDescriptor, Asn1XerExternal_encoding encodingValue)
		{
			  this.direct_reference = directReference;
			  this.indirect_reference = indirectReference;
			  this.data_value_descriptor = dataValueDescriptor;
			  this.encoding = encodingValue;
		}
		
		public Asn1XerExternal(Asn1XerExternal_encoding encodingValue)
		{
			  this.encoding = encodingValue;
		}
		
		/// <summary>
		/// Wraps plain values in their ASN.1 types. All three optional parts are set, so none of
		/// them is null after this constructor.
		/// </summary>
		public Asn1XerExternal(int[] directReference, long indirectReference, String dataValueDescriptor, Asn1XerExternal_encoding encodingValue)
		{
			  
			  this.direct_reference = new Asn1ObjectIdentifier(directReference);
			  this.indirect_reference = new Asn1Integer(indirectReference);
			  this.data_value_descriptor = new Asn1ObjectDescriptor(dataValueDescriptor);
			  this.encoding = encodingValue;
		}
		
		/// <summary>
		/// Two instances are equal when each field pair is either both null or equal by the field's
		/// own equals.
		/// </summary>
		public override bool equals(Object obj)
		{
			
			if (this == obj)
				{
				return true;
				}
			if (!(obj is Asn1XerExternal))
				{
				return false;
				}
			Asn1XerExternal other = (Asn1XerExternal) obj;
			if (this.direct_reference == null)
				{
				if (other.direct_reference != null)
					{
					return false;
					}
				}
			else if (!this.direct_reference.equals(other.direct_reference))
				{
				return false;
				}
			if (this.indirect_reference == null)
				{
				if (other.indirect_reference != null)
					{
					return false;
					}
				}
			else if (!this.indirect_reference.equals(other.indirect_reference))
				{
				return false;
				}
			if (this.data_value_descriptor == null)
				{
				if (other.data_value_descriptor != null)
					{
					return false;
					}
				}
			else if (!this.data_value_descriptor.equals(other.data_value_descriptor))
				{
				return false;
				}
			if (this.encoding == null)
				{
				if (other.encoding != null)
					{
					return false;
					}
				}
			else if (!this.encoding.equals(other.encoding))
				{
				return false;
				}
			return true;
		}
		
		/// <summary>
		/// Uses the 31-multiplier scheme, and null fields are skipped rather than hashed as zero.
		/// With every field null the result is 1. With only encoding set, hashing to h, the result
		/// is 31 * 1 + h.
		/// </summary>
		public override int hashCode()
		{
			
			int hash = 1;
			if (this.direct_reference != null)
				{
				hash = 31 * hash + this.direct_reference.hashCode();
				}
			if (this.indirect_reference != null)
				{
				hash = 31 * hash + this.indirect_reference.hashCode();
				}
			if (this.data_value_descriptor != null)
				{
				hash = 31 * hash + this.data_value_descriptor.hashCode();
				}
			if (this.encoding != null)
				{
				hash = 31 * hash + this.encoding.hashCode();
				}
			return hash;
		}
		
		/// <summary>
		/// With explicit tagging, the outer tag TAG is matched and its length is read from the
		/// input. Otherwise the caller supplies the length. The context limits matching to that
		/// many bytes.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			
			int explicitFlag = explicitTagging ? 1 : 0;
			int length = explicitFlag != 0 ? Asn1Type.matchTag(buffer, TAG) : implicitLength;
			this.init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Optional parts are tried in a fixed order by their universal primitive tags: 6 for
			// the object identifier, 2 for the integer, and 7 for the descriptor. A part whose tag
			// does not match is left null by init.
			if (context.matchElemTag((short) 0, (short) 0, 6, elemLength, false))
				{
				buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
				this.direct_reference = new Asn1ObjectIdentifier();
				this.direct_reference.decode(buffer, true, elemLength.value);
				buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
				}
			if (context.matchElemTag((short) 0, (short) 0, 2, elemLength, false))
				{
				buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
				this.indirect_reference = new Asn1Integer();
				this.indirect_reference.decode(buffer, true, elemLength.value);
				buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
				}
			if (context.matchElemTag((short) 0, (short) 0, 7, elemLength, false))
				{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				this.data_value_descriptor = new Asn1ObjectDescriptor();
				this.data_value_descriptor.decode(buffer, true, elemLength.value);
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				}
			Asn1Tag tag;
			if (!context.expired())
				{
				tag = buffer.peekTag();
				// The encoding choice must come next and carry one of three context-class tags:
				// constructed 0, primitive 1 or primitive 2. Anything else, or running out of
				// content, raises the missing-required error.
				if (tag.equals(128, 32, 0) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2))
					{
					buffer.getContext().eventDispatcher.startElement("encoding", -1);
					this.encoding = new Asn1XerExternal_encoding();
					this.encoding.decode(buffer, true, elemLength.value);
					buffer.getContext().eventDispatcher.endElement("encoding", -1);
					}
				else
					{
					throw new Asn1MissingRequiredException(buffer, "encoding");
					}
				}
			else
				{
				throw new Asn1MissingRequiredException(buffer, "encoding");
				}
			// After encoding, any optional-part tag that is still present means the parts arrived
			// out of order, so the decoder rejects it.
			if (!context.expired())
				{
				tag = buffer.peekTag();
				if (tag.equals(0, 0, 6) || tag.equals(0, 0, 2) || tag.equals(0, 0, 7)) throw new Asn1SeqOrderException();
				}
			// When the explicit length came back as -9999, one more tag, Asn1Tag.azk, is matched
			// to close the element.
			if (explicitFlag != 0 && length == -9999)
				{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
				}
			}
		
		/// <summary>
		/// Parts are written in the reverse of their decode order, encoding first and
		/// direct_reference last. Their lengths are summed, so that the outer tag and length can be
		/// added at the end from a known content length. The return value covers everything
		/// written, including that header when explicit tagging is on.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			
			int explicitFlag = explicitTagging ? 1 : 0;
			int totalLength = 0;
			if (this.encoding != null)
				{
				buffer.getContext().eventDispatcher.startElement("encoding", -1);
				int encodingLength = this.encoding.encode(buffer, true);
				totalLength += encodingLength;
				buffer.getContext().eventDispatcher.endElement("encoding", -1);
				}
			else
			throw new Asn1MissingRequiredException("encoding");
			if (this.data_value_descriptor != null)
				{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				int descriptorLength = this.data_value_descriptor.encode(buffer, true);
				totalLength += descriptorLength;
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				}
			if (this.indirect_reference != null)
				{
				buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
				int indirectLength = this.indirect_reference.encode(buffer, true);
				totalLength += indirectLength;
				buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
				}
			if (this.direct_reference != null)
				{
				buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
				int directLength = this.direct_reference.encode(buffer, true);
				totalLength += directLength;
				buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
				}
			if (explicitFlag != 0)
				{
				totalLength += buffer.encodeTagAndLength(TAG, totalLength);
				}
			return totalLength;
		}
		
		/// <summary>
		/// Unlike the buffer encoder, this writes forward in decode order. The outer tag goes out
		/// with an indefinite length before the content, and encodeEOC closes it at the end, so no
		/// length has to be known in advance.
		/// </summary>
		public override void encode(Asn1BerOutputStream stream, bool explicitTagging)
		{
			
			int explicitFlag = explicitTagging ? 1 : 0;
			if (explicitFlag != 0)
				{
				stream.encodeTagAndIndefLen(TAG);
				}
			if (this.direct_reference != null)
				{
				stream.getContext().eventDispatcher.startElement("direct_reference", -1);
				this.direct_reference.encode(stream, true);
				stream.getContext().eventDispatcher.endElement("direct_reference", -1);
				}
			if (this.indirect_reference != null)
				{
				stream.getContext().eventDispatcher.startElement("indirect_reference", -1);
				this.indirect_reference.encode(stream, true);
				stream.getContext().eventDispatcher.endElement("indirect_reference", -1);
				}
			if (this.data_value_descriptor != null)
				{
				stream.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				this.data_value_descriptor.encode(stream, true);
				stream.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				}
			stream.getContext().eventDispatcher.startElement("encoding", -1);
			this.encoding.encode(stream, true);
			stream.getContext().eventDispatcher.endElement("encoding", -1);
			if (explicitFlag != 0)
				{
				stream.encodeEOC();
				}
		}
		
		/// <summary>
		/// The three presence bits come first, in field order, and then only the parts whose bit
		/// was set. The encoding part has no bit and is always decoded.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			
			this.init();
			int directPresent = buffer.decodeBit("direct_referencePresent") ? 1 : 0;
			int indirectPresent = buffer.decodeBit("indirect_referencePresent") ? 1 : 0;
			int descriptorPresent = buffer.decodeBit("data_value_descriptorPresent") ? 1 : 0;
			if (directPresent != 0)
				{
				this.direct_reference = new Asn1ObjectIdentifier();
				this.direct_reference.decode(buffer);
				}
			else
				{
				this.direct_reference = (Asn1ObjectIdentifier) null;
				}
			if (indirectPresent != 0)
				{
				this.indirect_reference = new Asn1Integer();
				this.indirect_reference.decode(buffer);
				}
			else
				{
				this.indirect_reference = (Asn1Integer) null;
				}
			if (descriptorPresent != 0)
				{
				this.data_value_descriptor = new Asn1ObjectDescriptor();
				((Asn1VarWidthCharString) this.data_value_descriptor).decode(buffer);
				}
			else
				{
				this.data_value_descriptor = (Asn1ObjectDescriptor) null;
				}
			this.encoding = new Asn1XerExternal_encoding();
			this.encoding.decode(buffer);
		}
		
		/// <summary>
		/// Must mirror the PER decode: the three presence bits first, in the same order, and then
		/// the present parts. Changing the order would make the output unreadable by decode.
		/// </summary>
		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			
			buffer.encodeBit(this.direct_reference != null ? true : false, (String) null);
			buffer.encodeBit(this.indirect_reference != null ? true : false, (String) null);
			buffer.encodeBit(this.data_value_descriptor != null ? true : false, (String) null);
			if (this.direct_reference != null)
				{
				buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
				this.direct_reference.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
				}
			if (this.indirect_reference != null)
				{
				buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
				this.indirect_reference.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
				}
			if (this.data_value_descriptor != null)
				{
				buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				((Asn1VarWidthCharString) this.data_value_descriptor).encode(buffer);
				buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				}
			if (this.encoding != null)
				{
				buffer.getContext().eventDispatcher.startElement("encoding", -1);
				this.encoding.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("encoding", -1);
				}
			else
				{
				throw new Asn1MissingRequiredException("encoding");
				}
		}
		
		/// <summary>
		/// Both XML decode overloads build an InputSource, one from a system id and one from a
		/// stream, and share ParseXml.
		/// </summary>
		public override void decode(Object reader, String systemId)
		{
			
			InputSource localInputSource = new InputSource(systemId);
			this.ParseXml(reader, localInputSource);
		}
		
		public override void decode(Object reader, InputStream stream)
		{
			
			InputSource localInputSource = new InputSource(stream);
			this.ParseXml(reader, localInputSource);
		}
		
		/// <summary>
		/// When no element name is given, "External" is used. Child XML elements use hyphenated
		/// names such as "direct-reference", while dispatcher events keep the underscored field
		/// names. incrLevel and decrLevel bracket the children, so their nesting depth is one
		/// deeper than the wrapper element.
		/// </summary>
		public override void encode(Asn1XerEncoder encoder, String elemName)
		{
			
			if (elemName == null)
				{
				elemName = "External";
				}
			encoder.encodeStartElement(elemName);
			encoder.incrLevel();
			if (this.direct_reference != null)
				{
				encoder.getContext().eventDispatcher.startElement("direct_reference", -1);
				this.direct_reference.encode(encoder, "direct-reference");
				encoder.getContext().eventDispatcher.endElement("direct_reference", -1);
				}
			if (this.indirect_reference != null)
				{
				encoder.getContext().eventDispatcher.startElement("indirect_reference", -1);
				this.indirect_reference.encode(encoder, "indirect-reference");
				encoder.getContext().eventDispatcher.endElement("indirect_reference", -1);
				}
			if (this.data_value_descriptor != null)
				{
				encoder.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				this.data_value_descriptor.encode(encoder, "data-value-descriptor");
				encoder.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				}
			encoder.getContext().eventDispatcher.startElement("encoding", -1);
			this.encoding.encode(encoder, "encoding");
			encoder.getContext().eventDispatcher.endElement("encoding", -1);
			encoder.decrLevel();
			encoder.encodeEndElement(elemName);
		}
		
		/// <summary>
		/// Prints a brace block at the given indent, with each non-null part one level deeper. Null
		/// parts are omitted entirely.
		/// </summary>
		public override void print(PrintStream stream, String elemName, int level)
		{
			
			indent(stream, level);
			stream.println(new java.lang.StringBuffer().append(elemName).append(" {").toString());
			if (this.direct_reference != null)
				{
				this.direct_reference.print(stream, "direct_reference", level + 1);
				}
			if (this.indirect_reference != null)
				{
				this.indirect_reference.print(stream, "indirect_reference", level + 1);
				}
			if (this.data_value_descriptor != null)
				{
				this.data_value_descriptor.print(stream, "data_value_descriptor", level + 1);
				}
			if (this.encoding != null)
				{
				this.encoding.print(stream, "encoding", level + 1);
				}
			indent(stream, level);
			stream.println("}");
		}
		
		
		
		/// <summary>
		/// Resets every field to null. The decoders call this first so that values from an earlier
		/// decode do not survive into a new one.
		/// </summary>
		public virtual void init()
		{
			
			this.direct_reference = (Asn1ObjectIdentifier) null;
			this.indirect_reference = (Asn1Integer) null;
			this.data_value_descriptor = (Asn1ObjectDescriptor) null;
			this.encoding = (Asn1XerExternal_encoding) null;
		}
		public Asn1ObjectIdentifier direct_reference;
		public Asn1Integer indirect_reference;
		public Asn1ObjectDescriptor data_value_descriptor;
		public Asn1XerExternal_encoding encoding;
		/// <summary>
		/// Not serialized, so after deserialization it starts null, and getSaxHandler rebuilds it
		/// on first use.
		/// </summary>
		[NonSerialized] private Asn1XerSaxHandler saxHandler;
		
		/// <summary>
		/// The reader argument must be an XMLReader, or the cast fails. One handler serves as both
		/// the content handler and the error handler. Any SAXException is rethrown as an
		/// Asn1Exception that carries only the exception's text.
		/// </summary>
		private void ParseXml(Object reader, InputSource source)
		{
			
			XMLReader xmlReader = (XMLReader) reader;
			try
				{
				Asn1XerSaxHandler localAsn1XerSaxHandler = this.getSaxHandler();
				// Clears the handler's expected element name before parsing starts.
				localAsn1XerSaxHandler.setXMLElemName(null);
				xmlReader.setContentHandler((ContentHandler) localAsn1XerSaxHandler);
				xmlReader.setErrorHandler((ErrorHandler) localAsn1XerSaxHandler);
				xmlReader.parse(source);
				}
			catch (SAXException localSAXException)
				{
				throw new Asn1Exception(localSAXException.toString());
				}
		}
		
		
		/// <summary>
		/// Creates the handler once per instance, bound to this object, and reuses it afterwards.
		/// Init(0) runs on every call, so each parse starts from a fresh handler state.
		/// </summary>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			
			if (this.saxHandler == null)
				{
				this.saxHandler = new ExternalXerSaxHandler(this);
				}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}
		
		/// <summary>
		/// Replaces this instance's handler with the given one and returns it, so that later
		/// getSaxHandler calls reuse that handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Asn1XerSaxHandler AssignSaxHandler(Asn1XerExternal external, Asn1XerSaxHandler handler)
		{
			
			external.saxHandler = handler;
			return handler;
		}
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Assigned once in the static constructor and exposed through TAG.
		/// </summary>
		internal static Asn1Tag ExternalTag;
		
		/// <summary>
		/// The serialization constructor passes its data to the base class. saxHandler is not
		/// restored and stays null until it is needed.
		/// </summary>
		protected Asn1XerExternal(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		/// Hides the base TAG, so code referring to Asn1XerExternal.TAG gets this class's tag.
		/// </summary>
		public new static Asn1Tag TAG
		{
			get
				{
				return ExternalTag;
				}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// The outer tag is universal class, constructed form, number 8. Both the BER decode and
		/// the two BER encoders use it when explicit tagging is on.
		/// </summary>
		static Asn1XerExternal()
		{
			
			ExternalTag = new Asn1Tag(0, 32, 8);
		}
	}
}

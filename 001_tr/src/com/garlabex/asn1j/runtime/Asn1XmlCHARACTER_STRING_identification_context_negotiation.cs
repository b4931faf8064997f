using System;
using com.garlabex.asn1j.runtime;
using org.xml.sax;
using org.xml.sax.helpers;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XmlCHARACTER_STRING_identification_context_negotiation:Asn1Type
	{
		private const long serialVersionUID = 55L;
		internal static Asn1Tag ContextTag;
		
		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		internal static void a(Asn1XmlCHARACTER_STRING_identification_context_negotiation owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }
		
		/// <summary>
		/// Set to null by init and by decoding when absent; encoders treat null as missing.
		/// </summary>
		public Asn1Integer presentation_context_id;
		
		public Asn1ObjectIdentifier transfer_syntax;
		
		public static void ResetStatics()
		{
		}
		
		/// <summary> Asn1Type constructor </summary>
		public Asn1XmlCHARACTER_STRING_identification_context_negotiation()
		{
			
			// The handler is created on demand by getSaxHandler and is not serialized.
			this.saxHandler = null;
			init();
		}
		
		/// <summary> Constructs the value from its two components.</summary>
		/// <param name="presentationContextId">The presentation context identifier</param>
		/// <param name="transferSyntax">The transfer syntax object identifier</param>
		public Asn1XmlCHARACTER_STRING_identification_context_negotiation(Asn1Integer presentationContextId, Asn1ObjectIdentifier transferSyntax)
		{
			this.saxHandler = null;
			presentation_context_id = presentationContextId;
			transfer_syntax = transferSyntax;
		}
		
		/// <summary> Constructs the value from primitive component values.</summary>
		/// <param name="presentationContextId">The presentation context identifier</param>
		/// <param name="transferSyntax">The arcs of the transfer syntax object identifier</param>
		public Asn1XmlCHARACTER_STRING_identification_context_negotiation(long presentationContextId, int[] transferSyntax)
		{
			this.saxHandler = null;
			presentation_context_id = new Asn1Integer(presentationContextId);
			transfer_syntax = new Asn1ObjectIdentifier(transferSyntax);
		}
		
		/// <summary> Decodes from the given BER decode buffer.
		/// </summary>
		/// <param name="buffer">The decode buffer to decode from</param>
		/// <param name="explicitRenamed">
		/// True if the type definition has an explicit tag,
		/// false if it has an implicit tag.
		/// </param>
		/// <param name="expLen">The expected length when the tag is implicit</param>
		/// <exception cref="Asn1Exception">
		/// If a ASN.1 error occurred while decoding (e.g.
		/// a value is out of range, or the encoding is
		/// not correct, etc.).
		/// </exception>
		public override void  decode(Asn1BerDecodeBuffer buffer, bool explicitRenamed, int expLen)
		{
			int _explicit = explicitRenamed?1:0;
			int __Z_exceptions_Z = global::com.garlabex.asn1j.runtime.Asn1Exception.ShowDecodeOffset?1:0;
			int startLen = 0;
			
			// With an explicit tag the outer [3] tag is matched here and its length used; with an
			// implicit tag the caller has read it and passes the length in.
			startLen = (_explicit == 0)?expLen:matchTag(buffer, ContextTag);
			
			// Clears both fields so that a component absent from this input is null, not left over
			// from an earlier decode.
			init();
			{
				
				IntHolder dd = new IntHolder();
				Asn1BerDecodeContext s1_context = new Asn1BerDecodeContext(buffer, startLen);
				{
					if (s1_context.matchElemTag((short) 128, (short) 0, 0, dd, true))
					{
						
						int byteCnt1 = 0;
						
						byteCnt1 = buffer.getByteCount();
						buffer.getContext().eventDispatcher.startElement(@"presentation_context_id", -1);
						presentation_context_id = new Asn1Integer();
						presentation_context_id.decode(buffer, false, dd.value);
						buffer.getContext().eventDispatcher.endElement(@"presentation_context_id", -1);
						
						int size1 = buffer.getByteCount() - byteCnt1;
						// A component must use exactly the length in its tag; the check is skipped
						// when that length is indefinite (-9999).
						if (size1 != dd.value && dd.value != - 9999)
						{
							throw new Asn1InvalidLengthException();
						}
					}
					else if (__Z_exceptions_Z != 0)
					{
						throw new Asn1MissingRequiredException(buffer, @"presentation_context_id");
					}
				}
				{
					if (s1_context.matchElemTag((short) 128, (short) 0, 1, dd, true))
					{
						
						int byteCnt1 = 0;
						
						byteCnt1 = buffer.getByteCount();
						buffer.getContext().eventDispatcher.startElement(@"transfer_syntax", -1);
						transfer_syntax = new Asn1ObjectIdentifier();
						transfer_syntax.decode(buffer, false, dd.value);
						buffer.getContext().eventDispatcher.endElement(@"transfer_syntax", -1);
						
						int size1 = buffer.getByteCount() - byteCnt1;
						if (size1 != dd.value && dd.value != - 9999)
						{
							throw new Asn1InvalidLengthException();
						}
					}
					else if (__Z_exceptions_Z != 0)
					{
						throw new Asn1MissingRequiredException(buffer, @"transfer_syntax");
					}
				}
				
				// If content is left and its next tag is one of the two components, a component is
				// repeated or out of order. Any other leftover tag is not rejected here.
				if (!s1_context.expired())
				{
					Asn1Tag decodeTag = buffer.peekTag();
					if (decodeTag.equals((short) 128, (short) 0, 0) || decodeTag.equals((short) 128, (short) 0, 1))
					{
						throw new Asn1SeqOrderException();
					}
				}
			}
			
			// If indefinite length, match end-of-content as well
			if (_explicit != 0 && startLen == - 9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
			return ;
		}
		
		/// <summary> Encodes to the given BER encode buffer.</summary>
		/// <param name="buffer">The encode buffer to encode to.
		/// </param>
		/// <exception cref="Asn1Exception">
		/// If a ASN.1 error occurs while encoding
		/// (e.g. a value is out of range, or the encoding is
		/// not correct, etc.).
		/// </exception>
		/// <param name="explicitRenamed">
		/// True if the type definition has an explicit tag,
		/// false if it has an implicit tag.
		/// </param>
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitRenamed)
		{
			int _explicit = explicitRenamed?1:0;
			int __Z_exceptions_Z = global::com.garlabex.asn1j.runtime.Asn1Exception.ShowDecodeOffset?1:0;
			int bytesEncoded = 0;
			
			{
				int numBytes1 = 0;
				if (transfer_syntax != null)
				{
					buffer.getContext().eventDispatcher.startElement(@"transfer_syntax", -1);
					numBytes1 = transfer_syntax.encode(buffer, false);
					// Components are written last-to-first and each tag and length goes after its
					// contents, so this buffer fills from the end; presentation_context_id
					// therefore comes first in the output, as decode expects.
					numBytes1 += buffer.encodeTagAndLength((short) 128, (short) 0, 1, numBytes1);
					bytesEncoded += numBytes1;
					buffer.getContext().eventDispatcher.endElement(@"transfer_syntax", -1);
				}
				else if (__Z_exceptions_Z != 0)
				{
					throw new Asn1MissingRequiredException(@"transfer_syntax");
				}
			}
			{
				int numBytes1 = 0;
				if (presentation_context_id != null)
				{
					buffer.getContext().eventDispatcher.startElement(@"presentation_context_id", -1);
					numBytes1 = presentation_context_id.encode(buffer, false);
					numBytes1 += buffer.encodeTagAndLength((short) 128, (short) 0, 0, numBytes1);
					bytesEncoded += numBytes1;
					buffer.getContext().eventDispatcher.endElement(@"presentation_context_id", -1);
				}
				else if (__Z_exceptions_Z != 0)
				{
					throw new Asn1MissingRequiredException(@"presentation_context_id");
				}
			}
			if (_explicit != 0)
			{
				bytesEncoded += buffer.encodeTagAndLength(ContextTag, bytesEncoded);
			}
			return bytesEncoded;
		}
		
		/// <summary> Encodes to the given BER output stream.</summary>
		/// <param name="out_Renamed">The output stream to encode to
		/// </param>
		/// <exception cref="Asn1Exception">
		/// If a ASN.1 error occurs while encoding
		/// (e.g. a value is out of range, or the encoding is
		/// not correct, etc.).
		/// </exception>
		/// <param name="explicitRenamed">
		/// True if the type definition has an explicit tag,
		/// false if it has an implicit tag.
		/// </param>
		public override void  encode(Asn1BerOutputStream out_Renamed, bool explicitRenamed)
		{
			int _explicit = explicitRenamed?1:0;
			
			// The stream encoder cannot know the total length in advance, so an explicit tag uses
			// indefinite length and is closed by an end-of-contents marker.
			if (_explicit != 0)
			{
				out_Renamed.encodeTagAndIndefLen(ContextTag);
			}
			out_Renamed.getContext().eventDispatcher.startElement(@"presentation_context_id", -1);
			out_Renamed.encodeTag((short) 128, (short) 0, 0);
			presentation_context_id.encode(out_Renamed, false);
			out_Renamed.getContext().eventDispatcher.endElement(@"presentation_context_id", -1);
			out_Renamed.getContext().eventDispatcher.startElement(@"transfer_syntax", -1);
			out_Renamed.encodeTag((short) 128, (short) 0, 1);
			transfer_syntax.encode(out_Renamed, false);
			out_Renamed.getContext().eventDispatcher.endElement(@"transfer_syntax", -1);
			if (_explicit != 0)
			{
				out_Renamed.encodeEOC();
			}
		}
		
		/// <summary> Decodes a PER encoded message.
		/// </summary>
		/// <param name="buffer">PER decode buffer to decode data from
		/// </param>
		/// <exception cref="Asn1Exception">
		/// If a ASN.1 error occurred while decoding (e.g.
		/// a value is out of range, or the encoding is
		/// not correct, etc.).
		/// </exception>
		public override void  decode(Asn1PerDecodeBuffer buffer)
		{
			// PER has no tags, so the components are read in fixed order, matching the PER
			// encoder: presentation_context_id, then transfer_syntax.
			init();
			presentation_context_id = new Asn1Integer();
			presentation_context_id.decode(buffer);
			transfer_syntax = new Asn1ObjectIdentifier();
			transfer_syntax.decode(buffer);
		}
		
		/// <summary> Encodes a PER message.
		/// </summary>
		/// <param name="buffer">PER encode buffer to encode to
		/// </param>
		/// <exception cref="Asn1Exception">
		/// If a ASN.1 error occurs while encoding (e.g.
		/// a value is out of range, or the encoding is
		/// not correct, etc.).
		/// </exception>
		public override void  encode(Asn1PerEncodeBuffer buffer)
		{
			int __Z_exceptions_Z = global::com.garlabex.asn1j.runtime.Asn1Exception.ShowDecodeOffset?1:0;
			
			if (presentation_context_id != null)
			{
				buffer.getContext().eventDispatcher.startElement(@"presentation_context_id", -1);
				presentation_context_id.encode(buffer);
				buffer.getContext().eventDispatcher.endElement(@"presentation_context_id", -1);
			}
			else if (__Z_exceptions_Z != 0)
			{
				throw new Asn1MissingRequiredException(@"presentation_context_id");
			}
			if (transfer_syntax != null)
			{
				buffer.getContext().eventDispatcher.startElement(@"transfer_syntax", -1);
				transfer_syntax.encode(buffer);
				buffer.getContext().eventDispatcher.endElement(@"transfer_syntax", -1);
			}
			else if (__Z_exceptions_Z != 0)
			{
				throw new Asn1MissingRequiredException(@"transfer_syntax");
			}
		}
		
		/// <summary> Encodes to the given XML encoder.
		/// 
		/// </summary>
		/// <exception cref="Asn1Exception">
		/// If a ASN.1 error occurs while encoding
		/// (e.g. a value is out of range, or the encoding is
		/// not correct, etc.).
		/// </exception>
		/// <param name="axe">The XML encoder to encode to</param>
		/// <param name="elemName">The element name, or null for the default</param>
		/// <param name="nsURI">The namespace URI</param>
		public virtual void  encode(Asn1XmlEncoder axe, System.String elemName, System.String nsURI)
		{
			// The XML element names use hyphens, while the event dispatcher names use underscores
			// as in the other encoders.
			if (elemName == null)
				elemName = @"cHARACTER_STRING_identification_context_negotiation";
			axe.encodeStartElement(elemName, nsURI, true);
			axe.incrLevel();
			axe.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			presentation_context_id.encode(axe, "presentation-context-id", nsURI);
			axe.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			axe.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			transfer_syntax.encode(axe, "transfer-syntax", nsURI);
			axe.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			axe.decrLevel();
			axe.encodeEndElement(elemName, nsURI);
		}
		
		/// <summary> Method used by the SAX decoders to get enclosed SAX handler
		/// 
		/// </summary>
		/// <returns> Asn1XerSaxHandler
		/// </returns>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			// One handler is kept per instance, and Init(0) resets it on each call so a reused
			// handler starts from a clean state.
			if (this.saxHandler == null)
				this.saxHandler = new PresentationContextSaxHandler(this);
			
			this.saxHandler.Init(0);
			return this.saxHandler;
		}
		
		/// <summary> Initialize all elements of the class</summary>
		public  virtual void  init()
		{
			presentation_context_id = null;
			transfer_syntax = null;
		}
		
		/// <summary> Decoding method that uses SAX decoders.</summary>
		/// <exception cref="Asn1Exception">
		/// </exception>
		/// <param name="reader"></param>
		/// <param name="inSource"></param>
		private  void  decode(object reader, InputSource inSource)
		{
			try
			{
				XMLReader r1 = (XMLReader) reader;
				
				Asn1XerSaxHandler h1 = getSaxHandler();
				
				h1.setXMLElemName(null);
				r1.setContentHandler(h1);
				r1.setErrorHandler(h1);
				r1.parse(inSource);
			}
			catch (SAXException s1)
			{
				System.String message = s1.toString();
				throw new Asn1Exception(message);
			}
		}
		
		/// <summary> Decodes from an XML document identified by a system id.</summary>
		/// <param name="reader">The XML reader to use</param>
		/// <param name="str">Input string</param>
		/// <exception cref="Asn1Exception">
		/// </exception>
		public override void decode(System.Object reader, System.String str)
		{
			decode(reader, new InputSource(str));
		}
		
		/// <summary> Decodes from an XML input stream.</summary>
		/// <param name="reader">The XML reader to use</param>
		/// <param name="istream">InputStream of XER encoded object.
		/// </param>
		/// <exception cref="Asn1Exception">
		/// </exception>
		public override void decode(object reader, java.io.InputStream istream)
		{
			decode(reader, new InputSource(istream));
		}
		
		public override bool equals(object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is Asn1XmlCHARACTER_STRING_identification_context_negotiation))
				return false;
			Asn1XmlCHARACTER_STRING_identification_context_negotiation other = (Asn1XmlCHARACTER_STRING_identification_context_negotiation) obj;
			// Two null components count as equal; a null on one side only makes the values differ.
			if (presentation_context_id == null)
			{
				if (other.presentation_context_id != null)
					return false;
			}
			else if (!presentation_context_id.equals(other.presentation_context_id))
			{
				return false;
			}
			if (transfer_syntax == null)
			{
				if (other.transfer_syntax != null)
					return false;
			}
			else if (!transfer_syntax.equals(other.transfer_syntax))
			{
				return false;
			}
			return true;
		}
		
		public override int hashCode()
		{
			// Null components add nothing, so a value with both fields null hashes to 1. With only
			// presentation_context_id set to hash h, the result is 31 * 1 + h = 31 + h.
			int hash = 1;
			if (presentation_context_id != null)
				hash = 31 * hash + presentation_context_id.hashCode();
			if (transfer_syntax != null)
				hash = 31 * hash + transfer_syntax.hashCode();
			return hash;
		}
		
		/// <summary> Print output</summary>
		/// <param name="str">String that will be appended
		/// onto output before indentation
		/// </param>
		/// <param name="ps"></param>
		/// <param name="level"></param>
		public override void  print(java.io.PrintStream ps, System.String str, int level)
		{
			indent(ps, level);
			ps.println(str + @" {");
			// Null components are left out of the printed output instead of failing.
			if (presentation_context_id != null)
				presentation_context_id.print(ps, @"presentation_context_id", level + 1);
			if (transfer_syntax != null)
				transfer_syntax.print(ps, @"transfer_syntax", level + 1);
			indent(ps, level);
			ps.println(@"}");
		}
		
		/// <summary>
		/// Lets a handler be installed on an owner from outside; getSaxHandler then reuses it
		/// instead of creating one.
		/// </summary>
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XmlCHARACTER_STRING_identification_context_negotiation owner, Asn1XerSaxHandler handler)
		{
			owner.saxHandler = handler;
			return handler;
		}
		
		static Asn1XmlCHARACTER_STRING_identification_context_negotiation()
		{
			// Context-specific class (128), constructed form (32), tag number 3.
			ContextTag = new Asn1Tag((short) 128, (short) 32, 3);
		}
		
		protected Asn1XmlCHARACTER_STRING_identification_context_negotiation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		/// Hides the base TAG so callers get this type's [3] context tag.
		/// </summary>
		public new static Asn1Tag TAG
		{
			get
			{
				return ContextTag;
			}
			
		}
	}
}

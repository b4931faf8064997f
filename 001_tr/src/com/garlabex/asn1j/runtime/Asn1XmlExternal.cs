/*
 * Holds an ASN.1 EXTERNAL value with three optional fields (direct_reference, indirect_reference,
 * data_value_descriptor) and one required encoding choice, and converts it to and from BER, PER
 * and XML. Each codec walks the fields in declared order, except the BER buffer encoder, which
 * writes them in reverse and puts the tag in front last. Every field is wrapped in
 * startElement/endElement calls on the context's event dispatcher. Decoders call init first, so no
 * field from an earlier decode survives. XML decoding runs a SAX reader whose handler comes from
 * getSaxHandler and is cached in a non-serialized field.
 */
using System;

namespace com.garlabex.asn1j.runtime
{
 
	[Serializable()]
	public class Asn1XmlExternal : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Hides the base TAG with the EXTERNAL tag, so code that goes through this type reads the
		/// same tag that the codecs below match and write.
		/// </summary>
		public static new Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return ExternalTag;
			}
			
		}

		public Asn1ObjectIdentifier direct_reference;
		public Asn1Integer indirect_reference;
		public Asn1ObjectDescriptor data_value_descriptor;
		public Asn1XmlExternal_encoding encoding;

		/// <summary>
		/// Universal class, constructed form, tag number 8, which is the ASN.1 EXTERNAL tag. It is
		/// shared by BER decode and both BER encoders.
		/// </summary>
		internal static Asn1Tag ExternalTag = new Asn1Tag(0x00, 0x20, 8);

		/// <summary>
		/// Not serialized, so a deserialized instance starts with null here and getSaxHandler
		/// builds a new handler when it is first needed.
		/// </summary>
		[NonSerialized()]
		private Asn1XerSaxHandler saxHandler = null;
		public Asn1XmlExternal()
		{
			init();
		}

		public Asn1XmlExternal(Asn1ObjectIdentifier direct_reference, Asn1Integer indirect_reference, Asn1ObjectDescriptor data_value_descriptor, Asn1XmlExternal_encoding encoding)
		{
			this.direct_reference = direct_reference;
			this.indirect_reference = indirect_reference;
			this.data_value_descriptor = data_value_descriptor;
			this.encoding = encoding;
		}

		/// <summary>
		/// Wraps raw values in their ASN.1 types, so all three optional fields end up non-null and
		/// every encoder writes them.
		/// </summary>
		public Asn1XmlExternal(int[] direct_referenceiarr, long  indirect_referencel, System.String data_value_descriptorstr, Asn1XmlExternal_encoding encoding)
		{
			this.direct_reference = new Asn1ObjectIdentifier(direct_referenceiarr);
			this.indirect_reference = new Asn1Integer(indirect_referencel);
			this.data_value_descriptor = new Asn1ObjectDescriptor(data_value_descriptorstr);
			this.encoding = encoding;
		}

		/// <summary>
		/// Sets only the required field. The optional fields stay null, and every encoder leaves
		/// them out.
		/// </summary>
		public Asn1XmlExternal(Asn1XmlExternal_encoding encoding)
		{
			this.encoding = encoding;
		}

		/// <summary>
		/// Compares field by field. Two null fields count as equal, and a null field never equals a
		/// non-null one.
		/// </summary>
		public override bool equals(System.Object obj)
		{
			if (this == obj)
				return true;

			if (!(obj is Asn1XmlExternal))
				return false;

			Asn1XmlExternal asnObj = (Asn1XmlExternal) obj;

			if (direct_reference == null)
			{
				if (asnObj.direct_reference != null)
					return false;
			}
			else if (!direct_reference.equals(asnObj.direct_reference))
				return false;

			if (indirect_reference == null)
			{
				if (asnObj.indirect_reference != null)
					return false;
			}
			else if (!indirect_reference.equals(asnObj.indirect_reference))
				return false;

			if (data_value_descriptor == null)
			{
				if (asnObj.data_value_descriptor != null)
					return false;
			}
			else if (!data_value_descriptor.equals(asnObj.data_value_descriptor))
				return false;

			if (encoding == null)
			{
				if (asnObj.encoding != null)
					return false;
			}
			else if (!encoding.equals(asnObj.encoding))
				return false;

			return true;
		}

		public  override  int hashCode()
		{
			// Null fields are skipped, not hashed. Example: if only encoding is set and its hash
			// is 5, the result is 31*1+5 = 36.
			int result = 1;

			if (direct_reference != null)
				result = 31 * result + direct_reference.hashCode();

			if (indirect_reference != null)
				result = 31 * result + indirect_reference.hashCode();

			if (data_value_descriptor != null)
				result = 31 * result + data_value_descriptor.hashCode();

			if (encoding != null)
				result = 31 * result + encoding.hashCode();

			return result;
		}

		public override  void decode(Asn1BerDecodeBuffer _bb, bool explicit_Renamed, int implicitLen)
		{
			// When the value is explicit, matchTag consumes the EXTERNAL tag and returns the
			// content length. Otherwise the caller supplies that length.
			int explicitTagLen = (explicit_Renamed) ? Asn1Type.matchTag(_bb, ExternalTag) : implicitLen;
			init();
			// The context bounds reading to the content length, so expired() reports when the
			// contents are used up.
			Asn1BerDecodeContext _bc = new Asn1BerDecodeContext(_bb, explicitTagLen);
			IntHolder lenHolder = new IntHolder();
			// The optional fields are tried in declared order. If the next tag does not match,
			// that field keeps the null that init gave it.
			if (_bc.matchElemTag((short) Asn1Tag.UNIV, (short) Asn1Tag.PRIM, Asn1Tag.OID, lenHolder, false))
			{
				_bb.getContext().eventDispatcher.startElement("direct_reference", -1);
				direct_reference = new Asn1ObjectIdentifier();
				direct_reference.decode(_bb, true, lenHolder.value);
				_bb.getContext().eventDispatcher.endElement("direct_reference", -1);
			}

			if (_bc.matchElemTag((short) Asn1Tag.UNIV, (short) Asn1Tag.PRIM, Asn1Tag.INTEGER, lenHolder, false))
			{
				_bb.getContext().eventDispatcher.startElement("indirect_reference", -1);
				indirect_reference = new Asn1Integer();
				indirect_reference.decode(_bb, true, lenHolder.value);
				_bb.getContext().eventDispatcher.endElement("indirect_reference", -1);
			}

			// Universal tag 7 is the ObjectDescriptor tag, which matches the type this field
			// decodes into.
			if (_bc.matchElemTag((short) Asn1Tag.UNIV, (short) Asn1Tag.PRIM, 7, lenHolder, false))
			{
				_bb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(_bb, true, lenHolder.value);
				_bb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}

			if (!_bc.expired())
			{
				Asn1Tag tag = _bb.peekTag();
				// The encoding is accepted only if the next tag is context [0] constructed, or [1]
				// or [2] primitive. Any other tag, or no contents left, raises a missing-required
				// error.
				if (tag.equals((short) Asn1Tag.CTXT, (short) Asn1Tag.CONS, 0) || tag.equals((short) Asn1Tag.CTXT, (short) Asn1Tag.PRIM, 1) || tag.equals((short) Asn1Tag.CTXT, (short) Asn1Tag.PRIM, 2))
				{
					_bb.getContext().eventDispatcher.startElement("encoding", -1);
					encoding = new Asn1XmlExternal_encoding();
					encoding.decode(_bb, true, lenHolder.value);
					_bb.getContext().eventDispatcher.endElement("encoding", -1);
				}
				else
					throw new Asn1MissingRequiredException(_bb, "encoding");
			}
			else
			{
				throw new Asn1MissingRequiredException(_bb, "encoding");
			}

			// An element left over after the encoding that carries the tag of an optional field
			// means the fields arrived out of order.
			if (!_bc.expired())
			{
				Asn1Tag tag = _bb.peekTag();
				if (tag.equals((short) Asn1Tag.UNIV, (short) Asn1Tag.PRIM, Asn1Tag.OID) || tag.equals((short) Asn1Tag.UNIV, (short) Asn1Tag.PRIM, Asn1Tag.INTEGER) || tag.equals((short) Asn1Tag.UNIV, (short) Asn1Tag.PRIM, 7))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// A length of -9999 means a closing end-of-contents must follow. This matches the
			// indefinite length and EOC written by the stream encoder.
			if (explicit_Renamed && explicitTagLen == -9999)
				Asn1Type.matchTag(_bb, Asn1Tag.EOC);

		}

		public override  int encode(Asn1BerEncodeBuffer _bb, bool explicit_Renamed)
		{
			// The buffer fills back to front, so encoding is written first and direct_reference
			// last, and the result reads in declared order. Example: fields totalling 20 bytes get
			// their tag and length bytes put in front, and the count of those bytes is added to
			// 20.
			int totalLen = 0;

			if (encoding != null)
			{
				_bb.getContext().eventDispatcher.startElement("encoding", -1);
				totalLen += encoding.encode(_bb, true);
				_bb.getContext().eventDispatcher.endElement("encoding", -1);
			}
			else
				throw new Asn1MissingRequiredException("encoding");

			if (data_value_descriptor != null)
			{
				_bb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				totalLen += data_value_descriptor.encode(_bb, true);
				_bb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}

			if (indirect_reference != null)
			{
				_bb.getContext().eventDispatcher.startElement("indirect_reference", -1);
				totalLen += indirect_reference.encode(_bb, true);
				_bb.getContext().eventDispatcher.endElement("indirect_reference", -1);
			}

			if (direct_reference != null)
			{
				_bb.getContext().eventDispatcher.startElement("direct_reference", -1);
				totalLen += direct_reference.encode(_bb, true);
				_bb.getContext().eventDispatcher.endElement("direct_reference", -1);
			}

			if (explicit_Renamed)
			{
				totalLen += _bb.encodeTagAndLength(ExternalTag, totalLen);
			}

			return totalLen;
		}

		/// <summary>
		/// The stream encoder writes forward with an indefinite length closed by an EOC, so it
		/// needs no total length in advance.
		/// </summary>
		public override  void encode(Asn1BerOutputStream _b, bool explicit_Renamed)
		{

			if (explicit_Renamed)
				_b.encodeTagAndIndefLen(ExternalTag);

			if (direct_reference != null)
			{
				_b.getContext().eventDispatcher.startElement("direct_reference", -1);
				direct_reference.encode(_b, true);
				_b.getContext().eventDispatcher.endElement("direct_reference", -1);
			}

			if (indirect_reference != null)
			{
				_b.getContext().eventDispatcher.startElement("indirect_reference", -1);
				indirect_reference.encode(_b, true);
				_b.getContext().eventDispatcher.endElement("indirect_reference", -1);
			}

			if (data_value_descriptor != null)
			{
				_b.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor.encode(_b, true);
				_b.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}

			_b.getContext().eventDispatcher.startElement("encoding", -1);
			encoding.encode(_b, true);
			_b.getContext().eventDispatcher.endElement("encoding", -1);

			if (explicit_Renamed)
			{
				_b.encodeEOC();
			}
		}

		/// <summary>
		/// Decoders rely on this reset so that fields absent from the input end up null.
		/// </summary>
		public virtual void init()
		{
			direct_reference = null;
			indirect_reference = null;
			data_value_descriptor = null;
			encoding = null;
		}

		public override  void decode(Asn1PerDecodeBuffer _b)
		{
			init();

			// In PER, three presence bits come before the field contents, in the same order. The
			// encoding field has no bit because it is always present.
			bool direct_referencePresent = _b.decodeBit("direct_referencePresent");
			bool indirect_referencePresent = _b.decodeBit("indirect_referencePresent");
			bool data_value_descriptorPresent = _b.decodeBit("data_value_descriptorPresent");

			if (direct_referencePresent)
			{

				direct_reference = new Asn1ObjectIdentifier();
				direct_reference.decode(_b);
			}
			else
				direct_reference = null;
			if (indirect_referencePresent)
			{

				indirect_reference = new Asn1Integer();
				indirect_reference.decode(_b);
			}
			else
				indirect_reference = null;
			if (data_value_descriptorPresent)
			{

				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(_b);
			}
			else
				data_value_descriptor = null;

			encoding = new Asn1XmlExternal_encoding();
			encoding.decode(_b);
		}

		public override  void encode(Asn1PerEncodeBuffer _b)
		{

			// Mirrors the PER decoder: first the three presence bits, then each present field in
			// the same order.
			_b.encodeBit(direct_reference == null ? false : true, null);
			_b.encodeBit(indirect_reference == null ? false : true, null);
			_b.encodeBit(data_value_descriptor == null ? false : true, null);

			if (direct_reference != null)
			{
				_b.getContext().eventDispatcher.startElement("direct_reference", -1);
				direct_reference.encode(_b);
				_b.getContext().eventDispatcher.endElement("direct_reference", -1);
			}

			if (indirect_reference != null)
			{
				_b.getContext().eventDispatcher.startElement("indirect_reference", -1);
				indirect_reference.encode(_b);
				_b.getContext().eventDispatcher.endElement("indirect_reference", -1);
			}

			if (data_value_descriptor != null)
			{
				_b.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor.encode(_b);
				_b.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}

			if (encoding != null)
			{
				_b.getContext().eventDispatcher.startElement("encoding", -1);
				encoding.encode(_b);
				_b.getContext().eventDispatcher.endElement("encoding", -1);
			}

			else
				throw new Asn1MissingRequiredException("encoding");
		}

		/// <summary>
		/// The parser argument must be an XMLReader, and the cast fails for anything else.
		/// </summary>
		private void  parse(System.Object parser, org.xml.sax.InputSource input)
		{
			try
			{

				org.xml.sax.XMLReader reader = (org.xml.sax.XMLReader) parser;

				// Turns off resolution of external general and parameter entities. A reader that
				// rejects a feature throws SAXException, which is swallowed, so parsing goes on
				// with that reader's defaults.
				try
				{
					reader.setFeature("http://xml.org/sax/features/external-general-entities", false);
					reader.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
				}
				catch (org.xml.sax.SAXException)
				{
				}

				// The handler is reset and bound to this object, receives both content and error
				// events, and has its element name cleared before parsing starts.
				Asn1XerSaxHandler handler = getSaxHandler();
				handler.setXMLElemName(null);
				reader.setContentHandler(handler);
				reader.setErrorHandler(handler);
				reader.parse(input);
			}
			catch (org.xml.sax.SAXException e)
			{
				{
					// SAX failures are thrown again as Asn1Exception carrying the original
					// exception's text.
					throw new Asn1Exception(e.toString());
				}
			}
		}



		/// <summary>
		/// Both XML decode overloads build an InputSource and share parse.
		/// </summary>
		public override  void decode(System.Object parser, System.String uri)
		{
			parse(parser, new org.xml.sax.InputSource(uri));
		}

		public override  void decode(System.Object parser, java.io.InputStream stream)
		{
			parse(parser, new org.xml.sax.InputSource(stream));
		}

		public virtual void  encode(Asn1XmlEncoder _b, System.String elemName, System.String nsPrefix)
		{
			// With no element name given, the value is written as "external".
			if (elemName == null)
				elemName = "external";

			_b.encodeStartElement(elemName, nsPrefix, true);
			// The level is raised for the children and lowered again before the end tag, so
			// nesting is balanced.
			_b.incrLevel();

			if (direct_reference != null)
			{
				_b.getContext().eventDispatcher.startElement("direct_reference", -1);
				// XML element names use hyphens, while the names sent to the event dispatcher keep
				// underscores.
				direct_reference.encode(_b, "direct-reference", nsPrefix);
				_b.getContext().eventDispatcher.endElement("direct_reference", -1);
			}

			if (indirect_reference != null)
			{
				_b.getContext().eventDispatcher.startElement("indirect_reference", -1);
				indirect_reference.encode(_b, "indirect-reference", nsPrefix);
				_b.getContext().eventDispatcher.endElement("indirect_reference", -1);
			}

			if (data_value_descriptor != null)
			{
				_b.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor.encode(_b, "data-value-descriptor", nsPrefix);
				_b.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}

			_b.getContext().eventDispatcher.startElement("encoding", -1);
			encoding.encode(_b, "encoding", nsPrefix);
			_b.getContext().eventDispatcher.endElement("encoding", -1);

			_b.decrLevel();
			_b.encodeEndElement(elemName, nsPrefix);
		}

		public virtual void  encode(Asn1XmlEncodeBuffer _b)
		{

			// An open-type value is written as a bare element, with no namespace declarations and
			// no document start or end.
			if (isOpenType())
			{
				encode((Asn1XmlEncoder) _b, "external", null);
				return ;
			}

			// Two namespaces are declared before the document starts. The element then uses the
			// second one's prefix.
			Asn1XmlNamespace ns = new Asn1XmlNamespace("asn1", "http://www.asn1-runtime.example/v1.0/XMLSchema/asn1.xsd");
			_b.getHelper().encodeNamespace(ns);

			ns = new Asn1XmlNamespace("Asn1External", "http://www.asn1-runtime.example/Asn1External");
			_b.getHelper().encodeNamespace(ns);

			System.String nsPrefix = "Asn1External";

			_b.encodeStartDocument();

			encode((Asn1XmlEncoder) _b, "external", nsPrefix);

			_b.encodeEndDocument();

		}

		/// <summary>
		/// Created at most once per instance and reset with Init(0) on every call, so repeated
		/// parses reuse one handler from a fresh state.
		/// </summary>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (saxHandler == null)
				saxHandler = new ExternalXerHandler(this);

			saxHandler.Init(0);
			return saxHandler;
		}

		/// <summary>
		/// Prints the fields in braces, each one indent level deeper, and omits null fields.
		/// </summary>
		public override  void print(java.io.PrintStream ps, System.String fieldName, int indentLevel)
		{
			indent(ps, indentLevel);
			ps.println(fieldName + " {");
			if (direct_reference != null)
			{
				direct_reference.print(ps, "direct_reference", indentLevel + 1);
			}

			if (indirect_reference != null)
			{
				indirect_reference.print(ps, "indirect_reference", indentLevel + 1);
			}

			if (data_value_descriptor != null)
			{
				data_value_descriptor.print(ps, "data_value_descriptor", indentLevel + 1);
			}

			if (encoding != null)
			{
				encoding.print(ps, "encoding", indentLevel + 1);
			}

			indent(ps, indentLevel);
			ps.println("}");
		}

		/// <summary>
		/// Replaces an instance's cached handler and returns the same handler, so the caller can
		/// use it right away.
		/// </summary>
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XmlExternal external, Asn1XerSaxHandler handler)
		{
			external.saxHandler = handler;
			return handler;
		}

		/// <summary>
		/// Serialization constructor. The SAX handler is not restored and is rebuilt on demand.
		/// </summary>
		protected Asn1XmlExternal(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}

using System;
using com.garlabex.asn1j.runtime;
namespace com.garlabex.asn1j.runtime {
//----------------------------------------
//		Definition of a new type
//----------------------------------------

/// <summary>
///     <para> Asn1XmlEmbeddedPDV_identification_context_negotiation ::= SEQUENCE </para>
///     <para> {presentation-context-id	INTEGER,
///  transfer-syntax	OBJECT IDENTIFIER}</para>
/// </summary>
[Serializable]
public class Asn1XmlEmbeddedPDV_identification_context_negotiation:Asn1Type
{

  private
    const  long serialVersionUID = 55L;

  private const short ContextClass = 128;
  private const short PrimitiveForm = 0;
  private const short ConstructedForm = 32;
  /// <summary>
  /// Sentinel length for indefinite-length form. A length equal to it skips the byte-count check
  /// and, for the outer tag, requires end-of-contents octets.
  /// </summary>
  private const int UnknownLength = -9999;

  /// <summary>
  /// Context-specific constructed tag [3]. Class 128 plus form bit 32 plus number 3 give the
  /// identifier octet 0xA3.
  /// </summary>
  internal static Asn1Tag ContextTag = new Asn1Tag(
    ContextClass, ConstructedForm, 3
  );

  public static Asn1Tag TAG
  {
    get { return ContextTag; }
  }

    ///<summary>
    ///  Sax Handler for decoding element values. 
    ///</summary>
    [NonSerialized]
    private Asn1XerSaxHandler saxHandler;
    internal static void a(Asn1XmlEmbeddedPDV_identification_context_negotiation owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }

  //-------------------------------
  //		  Component Fields.
  //-------------------------------
  public Asn1Integer presentation_context_id;
  public Asn1ObjectIdentifier transfer_syntax;

  //---------------------------
  //	Constructor
  //---------------------------
  /// <summary>
  /// Constructor method for the class. Creates a new Asn1XmlEmbeddedPDV_identification_context_negotiation
  /// </summary>
  public Asn1XmlEmbeddedPDV_identification_context_negotiation() {
                // Starts null, and since the field is NonSerialized it is also null after
                // deserialization. getSaxHandler then creates it on first use.
                saxHandler = null;
    init();
  }

  /// <summary>
  ///   Decode from the given  stream.
  /// </summary>
  /// <param name="buffer">is a <c>Asn1BerDecode</c> object that controls
  /// the decoding. </param>
  /// <param name="explicitTag">if <c>true</c>,
  /// then encoding includes identifier and length octets. </param>
  /// <param name="numBytes"> is the number of bytes encoded in
  /// this type's value. Some complex types include an  identifier
  /// and length octets that cannot  be derived by the encoding rules
  /// so this argument must be set to -1 to cause this type
  /// to decode this information. </param>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public override void  decode(Asn1BerDecodeBuffer buffer, bool explicitTag, int numBytes)
  {
                int  tlvByteCount;         /* TLV byte count     */
   int  componentLength;              /* size of this value */
                int  decodeLength;
                Asn1BerDecodeContext subBuf;

		if (explicitTag)   /* check if identifier is there */
		{
		  decodeLength = matchTag(buffer, ContextTag);
		}
		else 
		  decodeLength = numBytes;

		// Fields are cleared first, so a decode that throws part-way leaves null components rather
		// than values from an earlier decode.
		init();
                IntHolder componentLen = new IntHolder();

                // Component tags are matched only within the decodeLength bytes of this value.
                subBuf = new Asn1BerDecodeContext(buffer, decodeLength);

                /* Decode embeddedPDV_identification_context_negotiation.presentation_context_id (Integer) */
                if (subBuf.matchElemTag(
			ContextClass,
			PrimitiveForm,
			0,
			componentLen,
			true
		  ))
                {

                  // Byte position before the component, used to measure how many bytes its decode
                  // consumed.
                  tlvByteCount = buffer.getByteCount();

                  // Listeners see start and end events around each component, with the same names
                  // in every codec.
                  buffer.getContext().eventDispatcher.startElement(
			"presentation_context_id",
			-1
		   );
                  presentation_context_id = new Asn1Integer();
                  presentation_context_id.decode(buffer, false, componentLen.value);
                  buffer.getContext().eventDispatcher.endElement(
			"presentation_context_id",
			-1
		   );

                  componentLength = buffer.getByteCount() - tlvByteCount;
                  // The check is skipped when the component length is indefinite. Example: a
                  // declared length of 3 must match exactly 3 consumed bytes, or the decode fails.
                  if (componentLength != componentLen.value &&
                    componentLen.value != UnknownLength)
                  {
                    throw new Asn1InvalidLengthException();
                  }
                } 
                else 
                {
                  // Both components are required, so a missing [0] or [1] tag fails the whole
                  // decode.
                  throw new Asn1MissingRequiredException(buffer,"presentation_context_id"
);                }
                /* Decode embeddedPDV_identification_context_negotiation.transfer_syntax (ObjectIdentifier) */
                if (subBuf.matchElemTag(
			ContextClass,
			PrimitiveForm,
			1,
			componentLen,
			true
		  ))
                {

                  tlvByteCount = buffer.getByteCount();

                  buffer.getContext().eventDispatcher.startElement(
			"transfer_syntax",
			-1
		   );
                  transfer_syntax = new Asn1ObjectIdentifier();
                  transfer_syntax.decode(buffer, false, componentLen.value);
                  buffer.getContext().eventDispatcher.endElement(
			"transfer_syntax",
			-1
		   );

                  componentLength = buffer.getByteCount() - tlvByteCount;
                  if (componentLength != componentLen.value &&
                    componentLen.value != UnknownLength)
                  {
                    throw new Asn1InvalidLengthException();
                  }
                } 
                else 
                {
                  throw new Asn1MissingRequiredException(buffer,"transfer_syntax"
);                }

                // Leftover content carrying tag [0] or [1] means a component is repeated or out of
                // order. Any other leftover tag is not rejected here.
                if (!subBuf.expired())
                {
                        Asn1Tag tag = buffer.peekTag();
                        if (tag.equals(ContextClass, PrimitiveForm, 0) ||
                                tag.equals(ContextClass, PrimitiveForm, 1))
                        {
                                throw new Asn1SeqOrderException();
                        }
                }


    // An outer length equal to UnknownLength means indefinite-length form. The end-of-contents
    // octets must then be consumed here, or they stay in the buffer for the next reader.
    if (explicitTag && decodeLength == UnknownLength){
                        Asn1Type.matchTag(buffer, Asn1Tag.EOC);
                }
  }


  /// <summary>
  ///   Encode to the given  stream.
  /// </summary>
  /// <param name="buffer">is a <c>Asn1BerEncodeBuffer</c> object. </param>
  /// <param name="explicitTag">is <c>true</c>,
  /// then encoding includes identifier and length octets. </param>
  /// <returns>byte-length of encoded data </returns>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag)
  {
                int encodeLength = 0;

                int len;

                // Components are written last to first, and each tag and length is written after
                // its contents, so the buffer fills from the end. This reverse order puts
                // presentation_context_id first in the output, the order decode expects.
                if (transfer_syntax != null)
                {
                 buffer.getContext().eventDispatcher.startElement(
			"transfer_syntax",
			-1
		   );
                  len = transfer_syntax.encode(buffer, false);
                  len += buffer.encodeTagAndLength(ContextClass, PrimitiveForm, 1, len);
                  encodeLength += len;
                   buffer.getContext().eventDispatcher.endElement(
			"transfer_syntax",
			-1
		   );
		}
		else
		{
		  throw new Asn1MissingRequiredException("transfer_syntax"
);		}
                if (presentation_context_id != null)
                {
                 buffer.getContext().eventDispatcher.startElement(
			"presentation_context_id",
			-1
		   );
                  len = presentation_context_id.encode(buffer, false);
                  len += buffer.encodeTagAndLength(ContextClass, PrimitiveForm, 0, len);
                  encodeLength += len;
                   buffer.getContext().eventDispatcher.endElement(
			"presentation_context_id",
			-1
		   );
		}
		else
		{
		  throw new Asn1MissingRequiredException("presentation_context_id"
);		}
    if (explicitTag == true) /* check if identifier is required */
    {
      // The outer [3] tag wraps both components, and its own bytes are added to the return value.
      // Example: components of 3 and 5 bytes plus a 1-byte tag and a 1-byte short-form length
      // return 10.
      encodeLength += buffer.encodeTagAndLength(ContextTag, encodeLength); 
    }
    return encodeLength;
  }

  /// <summary>
  ///   Encode to the given  stream.
  /// </summary>
  /// <param name="buffer">is a <c>Asn1BerOutputStream</c> object. </param>
  /// <param name="explicitTag">if <c>true</c>,
  /// then encoding includes identifier and length octets. </param>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public override  void encode(Asn1BerOutputStream buffer, bool explicitTag)
  {
    // The stream encoder cannot know the total length in advance, so it uses indefinite length and
    // closes it with EOC below. Both fields must be non-null here, because this path has no
    // missing-field check.
    if (explicitTag == true) 
      buffer.encodeTagAndIndefLen(ContextTag);
             buffer.getContext().eventDispatcher.startElement(
                  "presentation_context_id",
                  -1
                  );
                buffer.encodeTag(
			ContextClass,
			PrimitiveForm,
			0
		);
                  presentation_context_id.encode(buffer, false);
             buffer.getContext().eventDispatcher.endElement(
                  "presentation_context_id",
                  -1
                  );
             buffer.getContext().eventDispatcher.startElement(
                  "transfer_syntax",
                  -1
                  );
                buffer.encodeTag(
			ContextClass,
			PrimitiveForm,
			1
		);
                  transfer_syntax.encode(buffer, false);
             buffer.getContext().eventDispatcher.endElement(
                  "transfer_syntax",
                  -1
                  );
    if (explicitTag == true) 
      buffer.encodeEOC();
  }

  /// <summary>
  ///   Decode from the given PER stream.
  /// </summary>
  /// <param name="buffer">is a <c>Asn1PerDecodeBuffer</c> object that controls
  /// the decoding. </param>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public override  void decode(Asn1PerDecodeBuffer buffer)
  {
    // PER has no tags or presence bits for these two required fields, so they are read strictly in
    // declaration order. This order must match the PER encode.
    init();
                presentation_context_id = new Asn1Integer();
                presentation_context_id.decode(buffer);
                transfer_syntax = new Asn1ObjectIdentifier();
                transfer_syntax.decode(buffer);
  }

  /// <summary>
  ///   Encode to the given  stream.
  /// </summary>
  /// <param name="buffer">is a <c>Asn1PerEncodeBuffer</c> object. </param>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public override  void encode(Asn1PerEncodeBuffer buffer)
  {
                // Encode order must mirror the PER decode order, presentation_context_id then
                // transfer_syntax.
                if (presentation_context_id != null)
                {
             buffer.getContext().eventDispatcher.startElement(
                  "presentation_context_id",
                  -1
                  );
                  presentation_context_id.encode(buffer);
             buffer.getContext().eventDispatcher.endElement(
                  "presentation_context_id",
                  -1
                  );
		}
		else
		{
		  throw new Asn1MissingRequiredException("presentation_context_id"
);		}
                if (transfer_syntax != null)
                {
             buffer.getContext().eventDispatcher.startElement(
                  "transfer_syntax",
                  -1
                  );
                  transfer_syntax.encode(buffer);
             buffer.getContext().eventDispatcher.endElement(
                  "transfer_syntax",
                  -1
                  );
		}
		else
		{
		  throw new Asn1MissingRequiredException("transfer_syntax"
);		}
  }

  /// <summary>
  ///   Encode as XML to the given  stream.
  /// </summary>
  /// <param name="xmlEncoder">is a <c>Asn1XmlEncoder</c> object. </param>
  /// <param name="elemName">if non-null, this string is used as the name
  /// of the bracketing XML element. 
  /// If null is passed, the default element name is used.</param>
  /// <param name="nsSpec">if non-null, this string is used as the namespace
  /// attribute of the bracketing XML element. 
  /// If null is passed, no namespace is specified.
  /// </param>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public virtual  void encode(Asn1XmlEncoder xmlEncoder, String elemName, 
    String nsSpec)
  {
                // Both fields must be non-null, because this XML path has no missing-field check.
                if (elemName == null)
                  elemName = "embeddedPDV_identification_context_negotiation";
      xmlEncoder.encodeStartElement(elemName, nsSpec, true);
      xmlEncoder.incrLevel();
      xmlEncoder.getContext().eventDispatcher.startElement(
                  "presentation_context_id",
                  -1
		);
                  // XML element names use the ASN.1 hyphenated names, while the event names use
                  // the underscored field names.
                  presentation_context_id.encode(xmlEncoder, 
				"presentation-context-id", nsSpec
		);
      xmlEncoder.getContext().eventDispatcher.endElement(
                  "presentation_context_id",
                  -1
		);
      xmlEncoder.getContext().eventDispatcher.startElement(
                  "transfer_syntax",
                  -1
		);
                  transfer_syntax.encode(xmlEncoder, 
				"transfer-syntax", nsSpec
		);
      xmlEncoder.getContext().eventDispatcher.endElement(
                  "transfer_syntax",
                  -1
		);
      xmlEncoder.decrLevel();
      xmlEncoder.encodeEndElement(elemName, nsSpec);
  }

  /// <summary>
  /// Gets the Asn1XerSaxHandler for decoding this ASN.1 type.
  /// </summary>
  /// <returns>Asn1XerSaxHandler for decoding this ASN.1 type.</returns>
  public virtual  Asn1XerSaxHandler getSaxHandler()
  {
        // The handler is created once per instance and reused. Init(0) resets its state machine on
        // every call, so a reused handler starts each parse fresh.
        if (saxHandler == null)
        {
        saxHandler = new PdvContextNegotiationHandler(this);
        }
        // initialize the SAX state machine
        saxHandler.Init(0);
        return saxHandler;
  }


  /// <summary>
  /// Initialize the values of all components of this object, which are not already 
  /// constants.
  /// </summary>
  public virtual  void init()
  {
                presentation_context_id = null;
                transfer_syntax = null;
  }


  private void doDecode(Object reader, org.xml.sax.InputSource inputSource)
  {
	  try
	  {
			// The reader must implement org.xml.sax.XMLReader, or the cast throws.
			org.xml.sax.XMLReader xmlReader = (org.xml.sax.XMLReader)
				reader;

			// keep external entities out of the parse
			try
			{
				// External entities are turned off. A reader that rejects either feature throws
				// SAXException, which is ignored, and parsing continues with that reader's
				// defaults.
				xmlReader.setFeature("http://xml.org/sax/features/external-general-entities", false);
				xmlReader.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
			}
			catch (org.xml.sax.SAXException)
			{
			}

			// get the default sax handler
			com.garlabex.asn1j.runtime.Asn1XerSaxHandler defaultHandler =
				this.getSaxHandler();

			// set the xml element tag to null
			defaultHandler.setXMLElemName(null);

			// set the default sax pull parser handler
			xmlReader.setContentHandler((org.xml.sax.ContentHandler)defaultHandler);

			// set the error handler
			xmlReader.setErrorHandler((org.xml.sax.ErrorHandler)defaultHandler);

			// parse the xml and let the content handler decode the xml data
			xmlReader.parse(inputSource);
		}
		catch (org.xml.sax.SAXException e)
		{
			// SAX failures reach callers as Asn1Exception carrying only the message text.
			throw new Asn1Exception(e.toString());
		}
  }


  /// <summary>
  ///   See {@link com.garlabex.asn1j.runtime.Asn1Type#decode(java.lang.Object, java.lang.String)  super.decode()}.
  /// </summary>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public override  void decode(
	  Object reader,
      String uri
  ) 
  {
    doDecode(reader, new org.xml.sax.InputSource(uri) );
  }
  /// <summary>
  ///   See {@link com.garlabex.asn1j.runtime.Asn1Type#decode(java.lang.Object, java.io.InputStream)  super.decode()}.
  /// </summary>
  /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
  ///          if this method fails.
  /// </exception>
  /// <exception cref="System.IO.IOException">
  ///          if this method fails.
  /// </exception>
  public override  void decode(
	  Object reader,
                java.io.InputStream ins
  ) 
  {
                doDecode(reader, new org.xml.sax.InputSource(ins));
  }


  /// <summary>
  ///   See {@link com.garlabex.asn1j.runtime.Asn1Type#print(java.io.PrintStream, java.lang.String, int)  super.print()}.
  /// </summary>
  public override  void print(java.io.PrintStream ps, String fieldName, 
    int indentLevel)
  {
    indent(ps, indentLevel);
    ps.println(fieldName + " {");
    // Null fields are omitted from the printout instead of printed as empty.
    if (presentation_context_id != null) {
      presentation_context_id.print(ps, "presentation_context_id", indentLevel + 1);
    }
    if (transfer_syntax != null) {
      transfer_syntax.print(ps, "transfer_syntax", indentLevel + 1);
    }
    indent(ps,indentLevel);
    ps.println("}");
  }


  /// <summary>
  /// Constructor that initializes all component fields.
  /// </summary>
  /// <param name="presentation_context_id"></param>
  /// <param name="transfer_syntax"></param>
  public Asn1XmlEmbeddedPDV_identification_context_negotiation (
                long presentation_context_id,
                int[] transfer_syntax
		)
  {
    saxHandler = null;
    // The long is wrapped as the INTEGER value and the int array as the object identifier arcs.
    this.presentation_context_id = new Asn1Integer(presentation_context_id);
    this.transfer_syntax = new Asn1ObjectIdentifier(transfer_syntax);
  }


  /// <summary>
  /// Constructor that initializes all component fields.
  /// </summary>
  /// <param name="presentation_context_id"></param>
  /// <param name="transfer_syntax"></param>
  public Asn1XmlEmbeddedPDV_identification_context_negotiation (
                Asn1Integer  presentation_context_id, 
                Asn1ObjectIdentifier  transfer_syntax
                )
  {
                saxHandler = null;
                // The given instances are stored by reference. Either may be null, which makes the
                // checked encoders throw Asn1MissingRequiredException.
                this.presentation_context_id = presentation_context_id;
                this.transfer_syntax = transfer_syntax;
  }

  /// <summary>
  /// Class wrapper for native equals.
  /// </summary>
  /// <param name="arg0"></param>
  /// <returns></returns>
  public override bool equals(Object arg0)
  {
    if ((object)this == arg0)
	    return true;
    if (!(arg0 is Asn1XmlEmbeddedPDV_identification_context_negotiation))
	    return false;

    Asn1XmlEmbeddedPDV_identification_context_negotiation other = 
      (Asn1XmlEmbeddedPDV_identification_context_negotiation)arg0;
                // A null field equals only a null field in the other value. Otherwise the
                // component's own equals decides.
                if (presentation_context_id == null)
                {
                  if (other.presentation_context_id != null)
                    return false;
                }
                else if (!presentation_context_id.equals(other.presentation_context_id))
                    return false;
                if (transfer_syntax == null)
                {
                  if (other.transfer_syntax != null)
                    return false;
                }
                else if (!transfer_syntax.equals(other.transfer_syntax))
                    return false;

    return true;
  }

  /// <summary>
  /// Class wrapper for native hashCode.
  /// </summary>
  public override int hashCode () 
  {
    // Null fields are skipped rather than mixed in as 0. Example: hashes a and b give 31*(31*1 +
    // a) + b = 961 + 31a + b, and two null fields give 1. Equal values always hash alike.
    int _result_ = 1;
	
                if (presentation_context_id != null)
                    _result_ = 31 * _result_ + presentation_context_id.hashCode();
                if (transfer_syntax != null)
                    _result_ = 31 * _result_ + transfer_syntax.hashCode();

    return _result_;
  }

  /// <summary>
  /// Installs a handler that getSaxHandler then returns after resetting it with Init(0).
  /// </summary>
  internal static Asn1XerSaxHandler WithSaxHandler(Asn1XmlEmbeddedPDV_identification_context_negotiation target, Asn1XerSaxHandler handler)
  {
    target.saxHandler = handler;
    return handler;
  }

  protected Asn1XmlEmbeddedPDV_identification_context_negotiation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
  {
  }
}

}

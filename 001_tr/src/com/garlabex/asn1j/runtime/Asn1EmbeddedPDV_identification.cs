/*
 * Maps one ASN.1 CHOICE with six alternatives to and from BER and PER, tracking which alternative
 * is held through the base class's choiceID and element. BER decoding reads the next tag and picks
 * the alternative from it, while PER decoding reads a small index. The two BER encoders either
 * build the output from measured lengths into a buffer or stream it with indefinite lengths. Every
 * path brackets the chosen alternative with startElement/endElement events named by the
 * alternative, and pushes primitive values to invokeCharacters while decoding. The alternative
 * numbers 1 to 6 used by setElement, the switches and the PER index minus one all line up with the
 * _SYNTAXES.._FIXED constants.
 */
using System;
using System.Runtime.Serialization;
using java.io;
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime {
  
  [Serializable()]
  public class Asn1EmbeddedPDV_identification : Asn1Choice {
    private const long serialVersionUID = 55;
    /// <summary>
    /// Context-specific, constructed tag 0 (class 128, form 32 in BER terms), assigned once in the
    /// static constructor and used only when the choice is encoded or decoded with its own explicit
    /// tag.
    /// </summary>
    internal static Asn1Tag ChoiceTag;
    /// <summary>
    /// Alternative numbers: each is the choiceID stored by setElement and tested by the switches,
    /// and PER sends it minus one.
    /// </summary>
    public const byte _SYNTAXES = 1;
    public const byte _SYNTAX = 2;
    public const byte _PRESENTATION_CONTEXT_ID = 3;
    public const byte _CONTEXT_NEGOTIATION = 4;
    public const byte _TRANSFER_SYNTAX = 5;
    public const byte _FIXED = 6;
    
    /// <summary>
    /// Has no body, because the only static state, ChoiceTag, is fixed by the static constructor.
    /// </summary>
    public static void ResetStatics() {}
    
    public Asn1EmbeddedPDV_identification() {}
    
    /// <summary>
    /// When explicitTag is true the outer ChoiceTag is matched first and its length kept for the
    /// end-of-contents check; otherwise the caller's len is taken as that length. The tag after it
    /// then selects the alternative.
    /// </summary>
    public override void decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer, bool explicitTag, int len){
      int outerLength = explicitTag ? Asn1Type.matchTag(asn1BerDecodeBuffer, ChoiceTag) : len;
      Asn1Tag asn1Tag = new Asn1Tag();
      // The mark allows the read position to be rewound to the start of the alternative's tag for
      // the constructed alternatives.
      asn1BerDecodeBuffer.mark(8);
      int elemLength = asn1BerDecodeBuffer.decodeTagAndLength(asn1Tag);
      // Byte count after the alternative's tag and length, used below to measure how many bytes
      // its contents took.
      int byteCount = asn1BerDecodeBuffer.getByteCount();
      // Constructed [0] is the syntaxes alternative, which has the same tag as ChoiceTag.
      if (asn1Tag.equals(128, 32, 0)) {
        // Rewinds to the mark because the nested type is decoded with explicitTag true and must
        // read its own tag and length again.
        asn1BerDecodeBuffer.reset();
        asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("syntaxes", -1);
        Asn1EmbeddedPDV_identification_syntaxes asn1EmbeddedPDV_identification_syntaxes = new Asn1EmbeddedPDV_identification_syntaxes();
        asn1EmbeddedPDV_identification_syntaxes.decode(asn1BerDecodeBuffer, true, elemLength);
        asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("syntaxes", -1);
        setElement(1, asn1EmbeddedPDV_identification_syntaxes);
      }
      else if (asn1Tag.equals(128, 0, 1)) {
        // Primitive alternatives stay after the tag already read and decode only the contents with
        // explicitTag false, passing elemLength as the content length.
        asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("syntax", -1);
        Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
        asn1ObjectIdentifier.decode(asn1BerDecodeBuffer, false, elemLength);
        asn1BerDecodeBuffer.invokeCharacters(asn1ObjectIdentifier.toString());
        asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("syntax", -1);
        setElement(2, asn1ObjectIdentifier);
      }
      else if (asn1Tag.equals(128, 0, 2)) {
        asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
        Asn1Integer asn1Integer = new Asn1Integer();
        asn1Integer.decode(asn1BerDecodeBuffer, false, elemLength);
        asn1BerDecodeBuffer.invokeCharacters(asn1Integer.toString());
        asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
        setElement(3, asn1Integer);
      }
      else if (asn1Tag.equals(128, 32, 3)) {
        // Same rewind as for syntaxes: context_negotiation reads its own constructed [3] tag.
        asn1BerDecodeBuffer.reset();
        asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
        Asn1EmbeddedPDV_identification_context_negotiation contextNegotiation = new Asn1EmbeddedPDV_identification_context_negotiation();
        contextNegotiation.decode(asn1BerDecodeBuffer, true, elemLength);
        asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
        setElement(4, contextNegotiation);
      }
      else if (asn1Tag.equals(128, 0, 4)) {
        asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
        Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
        asn1ObjectIdentifier.decode(asn1BerDecodeBuffer, false, elemLength);
        asn1BerDecodeBuffer.invokeCharacters(asn1ObjectIdentifier.toString());
        asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
        setElement(5, asn1ObjectIdentifier);
      }
      else if (asn1Tag.equals(128, 0, 5)) {
        asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("fixed", -1);
        Asn1Null asn1Null = new Asn1Null();
        asn1Null.decode(asn1BerDecodeBuffer, false, elemLength);
        asn1BerDecodeBuffer.invokeCharacters(asn1Null.toString());
        asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("fixed", -1);
        setElement(6, asn1Null);
      }
      else {
        // Any other tag, such as a primitive [0] or a constructed [1], is rejected here before
        // anything is stored.
        throw new Asn1InvalidChoiceOptionException(asn1BerDecodeBuffer, asn1Tag);
      }
      // Bytes read since the alternative's tag and length. For example, an elemLength of 3 with 3
      // bytes consumed passes, while 4 consumed throws.
      int consumed = asn1BerDecodeBuffer.getByteCount() - byteCount;
      // An elemLength of -9999 skips the length check.
      if (elemLength != -9999 && elemLength != consumed) {
        throw new Asn1InvalidLengthException();
      }
      // When the explicit outer length was -9999, a trailing end-of-contents tag has to be matched
      // to close the choice.
      if (explicitTag && outerLength == -9999)
        Asn1Type.matchTag(asn1BerDecodeBuffer, Asn1Tag.EOC);
    }
    
    /// <summary>
    /// Returns the total byte count written. Each alternative's contents are encoded before its tag
    /// and length, because encodeTagAndLength needs the content length. For example, 3 content
    /// bytes for presentation_context_id add those 3 plus the size of the [2] tag and length.
    /// </summary>
    public override int encode(Asn1BerEncodeBuffer asn1BerEncodeBuffer, bool explicitTag)
    {
      int len = 0;
      // A choiceID outside 1..6, including an empty choice, reaches the default case and throws
      // before anything is written.
      switch (choiceID) {
        case 1:
          Asn1EmbeddedPDV_identification_syntaxes element1 = (Asn1EmbeddedPDV_identification_syntaxes) getElement();
          asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("syntaxes", -1);
          // Constructed alternatives encode with explicitTag true, so the returned length already
          // counts their own tag.
          len += element1.encode(asn1BerEncodeBuffer, true);
          asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("syntaxes", -1);
          break;
        case 2:
          Asn1ObjectIdentifier objectIdentifier1 = (Asn1ObjectIdentifier) getElement();
          asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("syntax", -1);
          int length1 = objectIdentifier1.encode(asn1BerEncodeBuffer, false);
          len += length1 + asn1BerEncodeBuffer.encodeTagAndLength(128, 0, 1, length1);
          asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("syntax", -1);
          break;
        case 3:
          Asn1Integer asn1Integer = (Asn1Integer) getElement();
          asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
          int length2 = asn1Integer.encode(asn1BerEncodeBuffer, false);
          len += length2 + asn1BerEncodeBuffer.encodeTagAndLength(128, 0, 2, length2);
          asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
          break;
        case 4:
          Asn1EmbeddedPDV_identification_context_negotiation identificationContextNegotiation = (Asn1EmbeddedPDV_identification_context_negotiation) getElement();
          asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
          len += identificationContextNegotiation.encode(asn1BerEncodeBuffer, true);
          asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
          break;
        case 5:
          Asn1ObjectIdentifier objectIdentifier2 = (Asn1ObjectIdentifier) getElement();
          asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
          int length3 = objectIdentifier2.encode(asn1BerEncodeBuffer, false);
          len += length3 + asn1BerEncodeBuffer.encodeTagAndLength(128, 0, 4, length3);
          asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
          break;
        case 6:
          Asn1Null asn1Null = (Asn1Null) getElement();
          asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("fixed", -1);
          int length4 = asn1Null.encode(asn1BerEncodeBuffer, false);
          len += length4 + asn1BerEncodeBuffer.encodeTagAndLength(128, 0, 5, length4);
          asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("fixed", -1);
          break;
        default:
          throw new Asn1InvalidChoiceOptionException();
      }
      // The outer ChoiceTag wraps the whole alternative and comes last, since it needs len as its
      // length.
      if (explicitTag)
        len += asn1BerEncodeBuffer.encodeTagAndLength(ChoiceTag, len);
      return len;
    }
    
    /// <summary>
    /// Streaming variant. No total length is known in advance, so the outer tag uses indefinite
    /// length and is closed by an EOC below. Tags are written here before contents.
    /// </summary>
    public override void encode(Asn1BerOutputStream asn1BerOutputStream, bool explicitTag){
      if (explicitTag)
        asn1BerOutputStream.encodeTagAndIndefLen(ChoiceTag);
      switch (choiceID) {
        case 1:
          Asn1EmbeddedPDV_identification_syntaxes element1 = (Asn1EmbeddedPDV_identification_syntaxes) getElement();
          asn1BerOutputStream.getContext().eventDispatcher.startElement("syntaxes", -1);
          element1.encode(asn1BerOutputStream, true);
          asn1BerOutputStream.getContext().eventDispatcher.endElement("syntaxes", -1);
          break;
        case 2:
          Asn1ObjectIdentifier objectIdentifier1 = (Asn1ObjectIdentifier) getElement();
          asn1BerOutputStream.getContext().eventDispatcher.startElement("syntax", -1);
          // Only the tag is written here for primitive alternatives. The element, encoded with
          // explicitTag false, writes what follows.
          asn1BerOutputStream.encodeTag(128, 0, 1);
          objectIdentifier1.encode(asn1BerOutputStream, false);
          asn1BerOutputStream.getContext().eventDispatcher.endElement("syntax", -1);
          break;
        case 3:
          Asn1Integer asn1Integer = (Asn1Integer) getElement();
          asn1BerOutputStream.getContext().eventDispatcher.startElement("presentation_context_id", -1);
          asn1BerOutputStream.encodeTag(128, 0, 2);
          asn1Integer.encode(asn1BerOutputStream, false);
          asn1BerOutputStream.getContext().eventDispatcher.endElement("presentation_context_id", -1);
          break;
        case 4:
          Asn1EmbeddedPDV_identification_context_negotiation identificationContextNegotiation = (Asn1EmbeddedPDV_identification_context_negotiation) getElement();
          asn1BerOutputStream.getContext().eventDispatcher.startElement("context_negotiation", -1);
          identificationContextNegotiation.encode(asn1BerOutputStream, true);
          asn1BerOutputStream.getContext().eventDispatcher.endElement("context_negotiation", -1);
          break;
        case 5:
          Asn1ObjectIdentifier objectIdentifier2 = (Asn1ObjectIdentifier) getElement();
          asn1BerOutputStream.getContext().eventDispatcher.startElement("transfer_syntax", -1);
          asn1BerOutputStream.encodeTag(128, 0, 4);
          objectIdentifier2.encode(asn1BerOutputStream, false);
          asn1BerOutputStream.getContext().eventDispatcher.endElement("transfer_syntax", -1);
          break;
        case 6:
          Asn1Null asn1Null = (Asn1Null) getElement();
          asn1BerOutputStream.getContext().eventDispatcher.startElement("fixed", -1);
          asn1BerOutputStream.encodeTag(128, 0, 5);
          asn1Null.encode(asn1BerOutputStream, false);
          asn1BerOutputStream.getContext().eventDispatcher.endElement("fixed", -1);
          break;
        default:
          throw new Asn1InvalidChoiceOptionException();
      }
      // The EOC pairs with the indefinite-length tag written at the top and is only written when
      // that tag was.
      if (explicitTag)
        asn1BerOutputStream.encodeEOC();
    }

    /// <summary>
    /// PER carries no tags, so the alternative is chosen by a constrained whole number read first.
    /// </summary>
    public override void decode(Asn1PerDecodeBuffer asn1PerDecodeBuffer)
    {
      // Bounded by 6 and converted to a 0-based case. For example, index 2 selects
      // presentation_context_id, and any index outside 0..5 throws in the default case.
      int index = (int) asn1PerDecodeBuffer.decodeConsWholeNumber(6L, "index");
      // choiceID is set before startElement so that getElemName already returns this alternative's
      // name, not "UNDEFINED".
      choiceID = index + 1;
      asn1PerDecodeBuffer.getContext().eventDispatcher.startElement(getElemName(), -1);
      switch (index) {
        case 0:
          Asn1EmbeddedPDV_identification_syntaxes pdvIdentificationSyntaxes = new Asn1EmbeddedPDV_identification_syntaxes();
          pdvIdentificationSyntaxes.decode(asn1PerDecodeBuffer);
          // element is assigned directly instead of through setElement, relying on choiceID set
          // above.
          element = pdvIdentificationSyntaxes;
          break;
        case 1:
          Asn1ObjectIdentifier objectIdentifier1 = new Asn1ObjectIdentifier();
          objectIdentifier1.decode(asn1PerDecodeBuffer);
          asn1PerDecodeBuffer.invokeCharacters(objectIdentifier1.toString());
          element = objectIdentifier1;
          break;
        case 2:
          Asn1Integer asn1Integer = new Asn1Integer();
          asn1Integer.decode(asn1PerDecodeBuffer);
          asn1PerDecodeBuffer.invokeCharacters(asn1Integer.toString());
          element = asn1Integer;
          break;
        case 3:
          Asn1EmbeddedPDV_identification_context_negotiation contextNegotiation = new Asn1EmbeddedPDV_identification_context_negotiation();
          contextNegotiation.decode(asn1PerDecodeBuffer);
          element = contextNegotiation;
          break;
        case 4:
          Asn1ObjectIdentifier objectIdentifier2 = new Asn1ObjectIdentifier();
          objectIdentifier2.decode(asn1PerDecodeBuffer);
          asn1PerDecodeBuffer.invokeCharacters(objectIdentifier2.toString());
          element = objectIdentifier2;
          break;
        case 5:
          // Unlike BER decoding, which creates a new Asn1Null, this decodes into and keeps the
          // shared NullInstance.
          Asn1Null asn1Null = Asn1Null.NullInstance;
          asn1Null.decode(asn1PerDecodeBuffer);
          asn1PerDecodeBuffer.invokeCharacters(asn1Null.toString());
          element = asn1Null;
          break;
        default:
          throw new Asn1InvalidChoiceOptionException(asn1PerDecodeBuffer, index);
      }
      asn1PerDecodeBuffer.getContext().eventDispatcher.endElement(getElemName(), -1);
    }

    /// <summary>
    /// Mirror of PER decode: writes the index (choiceID - 1, bounded by 6), then the value with no
    /// tags.
    /// </summary>
    public override void encode(Asn1PerEncodeBuffer asn1PerEncodeBuffer)
    {
      // The index is written before the choiceID check in the switch, so an invalid choiceID
      // writes it first and then throws.
      asn1PerEncodeBuffer.encodeConsWholeNumber((long) (choiceID - 1), 6L, "index");
      asn1PerEncodeBuffer.getContext().eventDispatcher.startElement(getElemName(), -1);
      switch (choiceID) {
        case 1:
          Asn1EmbeddedPDV_identification_syntaxes element1 = (Asn1EmbeddedPDV_identification_syntaxes) element;
          element1.encode(asn1PerEncodeBuffer);
          break;
        case 2:
          Asn1ObjectIdentifier element2 = (Asn1ObjectIdentifier) element;
          element2.encode(asn1PerEncodeBuffer);
          break;
        case 3:
          Asn1Integer element3 = (Asn1Integer) element;
          element3.encode(asn1PerEncodeBuffer);
          break;
        case 4:
          Asn1EmbeddedPDV_identification_context_negotiation element4 = (Asn1EmbeddedPDV_identification_context_negotiation) element;
          element4.encode(asn1PerEncodeBuffer);
          break;
        case 5:
          Asn1ObjectIdentifier element5 = (Asn1ObjectIdentifier) element;
          element5.encode(asn1PerEncodeBuffer);
          break;
        case 6:
          Asn1Null element6 = (Asn1Null) element;
          element6.encode(asn1PerEncodeBuffer);
          break;
        default:
          throw new Asn1InvalidChoiceOptionException();
      }
      asn1PerEncodeBuffer.getContext().eventDispatcher.endElement(getElemName(), -1);
    }
    
    /// <summary>
    /// Prints "str {", then the held element named by its alternative at one more level of
    /// indentation, then "}". When no element is set only the braces are printed.
    /// </summary>
    public override void print(PrintStream printStream, string str, int num) {
      indent(printStream, num);
      printStream.println(new java.lang.StringBuffer().append(str).append(" {").toString());
      if (element != null)
        element.print(printStream, getElemName(), num + 1);
      indent(printStream, num);
      printStream.println("}");
    }
    
    /// <summary>
    /// Element name for the current choiceID, used for PER events and printing.
    /// </summary>
    public override string getElemName()
    {
      switch (choiceID) {
        case 1:
          return "syntaxes";
        case 2:
          return "syntax";
        case 3:
          return "presentation_context_id";
        case 4:
          return "context_negotiation";
        case 5:
          return "transfer_syntax";
        case 6:
          return "fixed";
        default:
          // Returned while no alternative has been set or the choiceID is unknown.
          return "UNDEFINED";
      }
    }
    
    /// <summary>
    /// Builds an instance already holding an alternative. id should be one of the _SYNTAXES.._FIXED
    /// constants, all of which fit the sbyte cast.
    /// </summary>
    public Asn1EmbeddedPDV_identification(byte id, Asn1Type obj) {
      setElement((sbyte) id, obj);
    }
    
    public virtual void set_syntaxes(Asn1EmbeddedPDV_identification_syntaxes value) {
      setElement(1, value);
    }
    
    public virtual void set_syntax(Asn1ObjectIdentifier value) {
      setElement(2, value);
    }
    
    public virtual void set_presentation_context_id(Asn1Integer value) {
      setElement(3, value);
    }
    
    public virtual void set_context_negotiation(Asn1EmbeddedPDV_identification_context_negotiation value) {
      setElement(4, value);
    }
    
    public virtual void set_transfer_syntax(Asn1ObjectIdentifier value) {
      setElement(5, value);
    }
    
    /// <summary>
    /// Takes no value because NULL has no content, and stores the shared NullInstance.
    /// </summary>
    public virtual void set_fixed() {
      setElement(6, Asn1Null.NullInstance);
    }
    
    /// <summary>
    /// Runs once before first use, so ChoiceTag is set before any explicit-tag encode or decode.
    /// </summary>
    static Asn1EmbeddedPDV_identification() {
      ChoiceTag = new Asn1Tag(128, 32, 0);
    }
    
    protected Asn1EmbeddedPDV_identification(SerializationInfo A_1, StreamingContext A_2)
      : base(A_1, A_2)
    {
    }
    
    /// <summary>
    /// Read-only access to ChoiceTag for callers that need to recognise or write this type's outer
    /// tag.
    /// </summary>
    public static Asn1Tag TAG {
      get {
        return ChoiceTag;
      }
    }
  }
}

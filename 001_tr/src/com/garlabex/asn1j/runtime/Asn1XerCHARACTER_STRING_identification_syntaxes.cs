/*
 * Holds a pair of object identifiers, abstract_ and transfer, and converts them to and from BER,
 * PER and XER forms. BER decoding reads context tag 0 and then context tag 1 inside an outer
 * constructed tag, checking how many bytes each field consumed. BER buffer encoding writes the
 * fields in the reverse order and adds each tag and length after its content, while stream
 * encoding writes forward with an indefinite outer length. XML input goes through parseXml, which
 * plugs a lazily created SAX handler into the reader. Most encode paths and BER decoding bracket
 * each field with start and end events on the context's event dispatcher.
 */
namespace com.garlabex.asn1j.runtime
{
[System.Serializable]
public class Asn1XerCHARACTER_STRING_identification_syntaxes : Asn1Type
  {
    private const long serialVersionUID = 55L;
    /// <summary>
    /// Tag class and form bits as BER lays them out: context-specific class and constructed form,
    /// with PrimitiveForm leaving the form bit clear.
    /// </summary>
    private const short ContextClass = 128;
    private const short PrimitiveForm = 0;
    private const short ConstructedForm = 32;
    /// <summary>
    /// A length equal to this sentinel skips the consumed-byte check, and an outer length equal to
    /// it makes decode match one more tag at the end.
    /// </summary>
    private const int IndefiniteLength = -9999;

    /// <summary>
    /// Built once in the static constructor as context class, constructed, number 0, and used only
    /// as the explicit outer tag.
    /// </summary>
    internal static Asn1Tag ConstructedTag;

    public Asn1ObjectIdentifier abstract_;

    public Asn1ObjectIdentifier transfer;

    /// <summary>
    /// Not serialized, so after deserialization it is null until getSaxHandler creates it again.
    /// </summary>
    [System.NonSerialized]
    private Asn1XerSaxHandler saxHandler;
    internal static void a(Asn1XerCHARACTER_STRING_identification_syntaxes owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }

    static Asn1XerCHARACTER_STRING_identification_syntaxes()
    {
      ConstructedTag = new Asn1Tag(ContextClass, ConstructedForm, 0);
    }

    public static void InitStatics()
    {
    }

    public Asn1XerCHARACTER_STRING_identification_syntaxes()
    {
      this.saxHandler = null;
      this.init();
    }

    /// <summary>
    /// Stores both references as given, without null checks, and does not call init.
    /// </summary>
    public Asn1XerCHARACTER_STRING_identification_syntaxes(Asn1ObjectIdentifier abstractSyntax, Asn1ObjectIdentifier transferSyntax)
    {
      this.saxHandler = null;
      this.abstract_ = abstractSyntax;
      this.transfer = transferSyntax;
    }

    public Asn1XerCHARACTER_STRING_identification_syntaxes(int[] abstractSyntax, int[] transferSyntax)
    {
      this.saxHandler = null;
      this.abstract_ = new Asn1ObjectIdentifier(abstractSyntax);
      this.transfer = new Asn1ObjectIdentifier(transferSyntax);
    }

    protected Asn1XerCHARACTER_STRING_identification_syntaxes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }

    public static Asn1Tag TAG
    {
      get
      {
        return ConstructedTag;
      }
    }

    public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
    {
      // With explicit tagging, matchTag consumes the outer tag and yields its length. Otherwise
      // the caller supplies the length of the already consumed tag.
      int length = explicitTagging ? Asn1Type.matchTag(buffer, ConstructedTag) : implicitLength;
      this.init();
      Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
      IntHolder elemLength = new IntHolder();
      // abstract_ must come first under tag 0. A message holding only transfer fails here with a
      // missing-field error.
      if (!context.matchElemTag(ContextClass, PrimitiveForm, 0, elemLength, true))
        throw new Asn1MissingRequiredException(buffer, "abstract_");
      // The byte count before and after the inner decode gives the consumed size. For example, a
      // header length of 5 passes when 5 bytes were read and throws when 6 were read.
      int start = buffer.getByteCount();
      buffer.getContext().eventDispatcher.startElement("abstract_", -1);
      this.abstract_ = new Asn1ObjectIdentifier();
      this.abstract_.decode(buffer, false, elemLength.value);
      buffer.getContext().eventDispatcher.endElement("abstract_", -1);
      int consumed = buffer.getByteCount() - start;
      if (consumed != elemLength.value && elemLength.value != IndefiniteLength)
        throw new Asn1InvalidLengthException();

      if (!context.matchElemTag(ContextClass, PrimitiveForm, 1, elemLength, true))
        throw new Asn1MissingRequiredException(buffer, "transfer");
      start = buffer.getByteCount();
      buffer.getContext().eventDispatcher.startElement("transfer", -1);
      this.transfer = new Asn1ObjectIdentifier();
      this.transfer.decode(buffer, false, elemLength.value);
      buffer.getContext().eventDispatcher.endElement("transfer", -1);
      consumed = buffer.getByteCount() - start;
      if (consumed != elemLength.value && elemLength.value != IndefiniteLength)
        throw new Asn1InvalidLengthException();

      // If bytes remain and the next tag is 0 or 1 again, a field repeats or is out of order. Any
      // other trailing tag is left unread.
      if (!context.expired())
      {
        Asn1Tag nextTag = buffer.peekTag();
        if (nextTag.equals(ContextClass, PrimitiveForm, 0) || nextTag.equals(ContextClass, PrimitiveForm, 1))
          throw new Asn1SeqOrderException();
      }
      // An explicit outer element with the sentinel length needs one further tag matched to close
      // it.
      if (explicitTagging && length == IndefiniteLength)
        Asn1Type.matchTag(buffer, Asn1Tag.azk);
    }

    public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
    {
      // Fields are written transfer first, then abstract_, the reverse of the order decode reads
      // them. The returned count is the sum of every content, tag and length byte written.
      int totalLength = 0;
      if (this.transfer == null)
        throw new Asn1MissingRequiredException("transfer");
      buffer.getContext().eventDispatcher.startElement("transfer", -1);
      int elemLength = this.transfer.encode(buffer, false);
      // The tag and length go in after the content because the length is only known once the
      // content is encoded.
      elemLength += buffer.encodeTagAndLength(ContextClass, PrimitiveForm, 1, elemLength);
      totalLength += elemLength;
      buffer.getContext().eventDispatcher.endElement("transfer", -1);

      if (this.abstract_ == null)
        throw new Asn1MissingRequiredException("abstract_");
      buffer.getContext().eventDispatcher.startElement("abstract_", -1);
      elemLength = this.abstract_.encode(buffer, false);
      elemLength += buffer.encodeTagAndLength(ContextClass, PrimitiveForm, 0, elemLength);
      totalLength += elemLength;
      buffer.getContext().eventDispatcher.endElement("abstract_", -1);

      // The outer header covers both fields. For example, 10 field bytes plus a 2-byte header
      // returns 12.
      if (explicitTagging)
        totalLength += buffer.encodeTagAndLength(ConstructedTag, totalLength);
      return totalLength;
    }

    public override void encode(Asn1BerOutputStream stream, bool explicitTagging)
    {
      // Writes forward, so abstract_ goes first, and closes an explicit outer element with
      // end-of-contents instead of a computed length.
      if (explicitTagging)
        stream.encodeTagAndIndefLen(ConstructedTag);
      stream.getContext().eventDispatcher.startElement("abstract_", -1);
      stream.encodeTag(ContextClass, PrimitiveForm, 0);
      this.abstract_.encode(stream, false);
      stream.getContext().eventDispatcher.endElement("abstract_", -1);
      stream.getContext().eventDispatcher.startElement("transfer", -1);
      stream.encodeTag(ContextClass, PrimitiveForm, 1);
      this.transfer.encode(stream, false);
      stream.getContext().eventDispatcher.endElement("transfer", -1);
      if (explicitTagging)
        stream.encodeEOC();
    }

    /// <summary>
    /// PER carries no tags, so fields are read in this fixed order, which must match the write
    /// order in the PER encoder below.
    /// </summary>
    public override void decode(Asn1PerDecodeBuffer buffer)
    {
      this.init();
      this.abstract_ = new Asn1ObjectIdentifier();
      this.abstract_.decode(buffer);
      this.transfer = new Asn1ObjectIdentifier();
      this.transfer.decode(buffer);
    }

    public override void encode(Asn1PerEncodeBuffer buffer)
    {
      if (this.abstract_ == null)
        throw new Asn1MissingRequiredException("abstract_");
      buffer.getContext().eventDispatcher.startElement("abstract_", -1);
      this.abstract_.encode(buffer);
      buffer.getContext().eventDispatcher.endElement("abstract_", -1);

      if (this.transfer == null)
        throw new Asn1MissingRequiredException("transfer");
      buffer.getContext().eventDispatcher.startElement("transfer", -1);
      this.transfer.encode(buffer);
      buffer.getContext().eventDispatcher.endElement("transfer", -1);
    }

    public override void encode(Asn1XerEncoder encoder, string elemName)
    {
      // A null element name falls back to SEQUENCE. incrLevel and decrLevel make the two child
      // elements nest one level deeper.
      if (elemName == null)
        elemName = "SEQUENCE";
      encoder.encodeStartElement(elemName);
      encoder.incrLevel();
      encoder.getContext().eventDispatcher.startElement("abstract_", -1);
      this.abstract_.encode(encoder, "abstract");
      encoder.getContext().eventDispatcher.endElement("abstract_", -1);
      encoder.getContext().eventDispatcher.startElement("transfer", -1);
      this.transfer.encode(encoder, "transfer");
      encoder.getContext().eventDispatcher.endElement("transfer", -1);
      encoder.decrLevel();
      encoder.encodeEndElement(elemName);
    }

    /// <summary>
    /// The handler is created once and reused, and Init(0) is called on every request, whether the
    /// handler is new or reused.
    /// </summary>
    public virtual Asn1XerSaxHandler getSaxHandler()
    {
      if (this.saxHandler == null)
        this.saxHandler = new CharacterStringSaxHandler2(this);
      this.saxHandler.Init(0);
      return this.saxHandler;
    }

    /// <summary>
    /// BER and PER decoding call this first, so a failed decode leaves the fields null or partly
    /// filled rather than holding the old values.
    /// </summary>
    public virtual void init()
    {
      this.abstract_ = null;
      this.transfer = null;
    }

    /// <summary>
    /// xmlReader is cast to the SAX reader type, so passing any other type throws a cast error. A
    /// SAXException is rethrown as Asn1Exception carrying its text.
    /// </summary>
    private void parseXml(object xmlReader, org.xml.sax.InputSource source)
    {
      org.xml.sax.XMLReader reader = (org.xml.sax.XMLReader) xmlReader;
      try
      {
        Asn1XerSaxHandler handler = this.getSaxHandler();
        handler.setXMLElemName(null);
        reader.setContentHandler((org.xml.sax.ContentHandler) handler);
        reader.setErrorHandler((org.xml.sax.ErrorHandler) handler);
        reader.parse(source);
      }
      catch (org.xml.sax.SAXException ex)
      {
        throw new Asn1Exception(ex.toString());
      }
    }

    /// <summary>
    /// Each field compares as equal when both sides are null; otherwise it uses the identifier's
    /// own equals.
    /// </summary>
    public override bool equals(object obj)
    {
      if (this == obj)
        return true;
      if (!(obj is Asn1XerCHARACTER_STRING_identification_syntaxes))
        return false;
      Asn1XerCHARACTER_STRING_identification_syntaxes other = (Asn1XerCHARACTER_STRING_identification_syntaxes) obj;
      if (this.abstract_ == null)
      {
        if (other.abstract_ != null)
          return false;
      }
      else if (!((Asn1Type) this.abstract_).equals(other.abstract_))
        return false;
      if (this.transfer == null)
      {
        if (other.transfer != null)
          return false;
      }
      else if (!((Asn1Type) this.transfer).equals(other.transfer))
        return false;
      return true;
    }

    /// <summary>
    /// A null field is skipped. For example, identifier hashes 5 and 7 give 31*1+5=36, then
    /// 31*36+7=1123, and both fields null gives 1.
    /// </summary>
    public override int hashCode()
    {
      int hash = 1;
      if (this.abstract_ != null)
        hash = 31 * hash + this.abstract_.hashCode();
      if (this.transfer != null)
        hash = 31 * hash + this.transfer.hashCode();
      return hash;
    }

    public override void decode(object xmlReader, string systemId)
    {
      this.parseXml(xmlReader, new org.xml.sax.InputSource(systemId));
    }

    public override void decode(object xmlReader, java.io.InputStream inputStream)
    {
      this.parseXml(xmlReader, new org.xml.sax.InputSource(inputStream));
    }

    /// <summary>
    /// Null fields are left out, and the fields that are printed nest one level deeper than the
    /// braces.
    /// </summary>
    public override void print(java.io.PrintStream stream, string name, int level)
    {
      this.indent(stream, level);
      stream.println(new java.lang.StringBuffer().append(name).append(" {").toString());
      if (this.abstract_ != null)
        this.abstract_.print(stream, "abstract_", level + 1);
      if (this.transfer != null)
        this.transfer.print(stream, "transfer", level + 1);
      this.indent(stream, level);
      stream.println("}");
    }

    /// <summary>
    /// Replaces whatever handler getSaxHandler would otherwise create, and returns the handler
    /// passed in.
    /// </summary>
    internal static Asn1XerSaxHandler SetSaxHandler(Asn1XerCHARACTER_STRING_identification_syntaxes target, Asn1XerSaxHandler handler)
    {
      target.saxHandler = handler;
      return handler;
    }
  }
}

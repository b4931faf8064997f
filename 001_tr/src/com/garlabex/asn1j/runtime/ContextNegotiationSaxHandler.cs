/*
 * Decodes the XER XML form of a context-negotiation value into its owner through SAX callbacks.
 * startElement checks the outer element name at level 0 and picks a child ID at level 1.
 * characters collects text only while inside a child. endElement decodes that text into the
 * owner's presentation_context_id integer or transfer_syntax object identifier. mLevel,
 * mCurrState, mCurrElemID and textBuffer carry state between the callbacks, where state 1 means
 * opened, 2 means text received and 3 means closed. Init clears the owner's fields, and endGroup
 * then requires both of them to be set.
 */
namespace com.garlabex.asn1j.runtime
{
  internal class ContextNegotiationSaxHandler : Asn1XerSaxHandler
  {
    private const byte ElementPresentationContextId = 1;
    private const byte ElementTransferSyntax = 2;
    /// <summary>
    /// Index in the two-entry child table of the last matched child. It starts at -1 so matching
    /// begins at the first entry, and it only moves forward.
    /// </summary>
    private int lastElementIndex;
    internal java.lang.StringBuffer textBuffer;
    private readonly Asn1XerCHARACTER_STRING_identification_context_negotiation owner;
    private static readonly string[] elementNames;

    public static void ResetStatics()
    {
    }

    public ContextNegotiationSaxHandler(
      Asn1XerCHARACTER_STRING_identification_context_negotiation owner)
    {
      this.owner = owner;
      this.textBuffer = new java.lang.StringBuffer();
      this.lastElementIndex = -1;
    }

    public override void endElement(string namespaceUri, string localName, string qName)
    {
      // Reaching level 0 after the decrement means the outer element closed; reaching level 1
      // means a child closed, so its collected text is decoded.
      if (--this.mLevel == 0)
      {
        this.setComplete();
      }
      else if (this.mLevel == 1)
      {
        try
        {
          switch (this.mCurrElemID)
          {
            case ElementPresentationContextId:
              // State 1 here means the child had no text, so the buffer is empty because
              // startElement cleared it.
              if (this.mCurrState == 1 || this.mCurrState == 2)
              {
                this.owner.presentation_context_id = new Asn1Integer();
                this.owner.presentation_context_id.decodeXER(this.textBuffer.toString(), null);
              }
              break;
            case ElementTransferSyntax:
              if (this.mCurrState == 1 || this.mCurrState == 2)
              {
                this.owner.transfer_syntax = new Asn1ObjectIdentifier();
                this.owner.transfer_syntax.decodeXER(this.textBuffer.toString(), null);
              }
              break;
          }
        }
        catch (Asn1Exception ex)
        {
          // Decode failures are rethrown as SAX exceptions that keep the original message.
          throw new org.xml.sax.SAXException(ex.getMessage());
        }
      }
      this.mCurrState = 3;
    }

    public override void startElement(
      string namespaceUri,
      string localName,
      string qName,
      org.xml.sax.Attributes attributes)
    {
      if (this.mLevel == 0)
      {
        if (!this.matchXMLElemName(localName))
        {
          throw new Asn1XmlSaxUnexpElemExc(localName);
        }
      }
      else
      {
        if (this.mLevel == 1)
        {
          int elementId = this.getElementID(namespaceUri, localName, qName);
          if (elementId == -1)
          {
            // In group decoding an unrecognised child is marked as not consumed, and the method
            // returns before the level or state changes.
            if (this.isDecodingAsGroup())
            {
              this.mConsumedStartElement = false;
              return;
            }
            throw new Asn1XmlSaxUnexpElemExc(localName);
          }
          this.mCurrElemID = elementId;
        }
        // Clearing the buffer at each nested start keeps text from an earlier child out of the
        // next decode.
        this.textBuffer.setLength(0);
      }
      this.mCurrState = 1;
      ++this.mLevel;
    }

    public override void characters(char[] ch, int start, int length)
    {
      // Text is kept only at level 2 or deeper while the element is open, so text between children
      // at level 1 is dropped.
      if (this.mCurrState != 1 && this.mCurrState != 2 || this.mLevel < 2)
        return;
      this.mCurrState = 2;
      this.textBuffer.append(ch, start, length);
    }

    protected internal virtual int getElementID(
      string namespaceUri,
      string localName,
      string qName)
    {
      Asn1XerElemInfo[] asn1XerElemInfoArray = new Asn1XerElemInfo[2]
      {
        new Asn1XerElemInfo(new string[1]
        {
          elementNames[1]
        }, false, ElementPresentationContextId),
        new Asn1XerElemInfo(new string[1]
        {
          elementNames[0]
        }, false, ElementTransferSyntax)
      };
      // Matching resumes after the last match. For example, from -1 a presentation element matches
      // entry 0 and returns 1. If entry 0 does not match, it is not optional, so the loop stops
      // and returns -1, which rejects an out-of-order transfer element.
      for (int index = this.lastElementIndex + 1; index < asn1XerElemInfoArray.Length; ++index)
      {
        if (asn1XerElemInfoArray[index].matches(localName))
        {
          this.lastElementIndex = index;
          return asn1XerElemInfoArray[index].getID();
        }
        if (!asn1XerElemInfoArray[index].isOptional())
          break;
      }
      return -1;
    }

    public override void endGroup()
    {
      if (this.owner.presentation_context_id == null)
      {
        throw new Asn1XmlSaxMisReqElemExc(elementNames[2]);
      }
      if (this.owner.transfer_syntax == null)
      {
        throw new Asn1XmlSaxMisReqElemExc(elementNames[3]);
      }
      Asn1XerCHARACTER_STRING_identification_context_negotiation.a(this.owner, (Asn1XerSaxHandler) null);
    }

    public override void Init(int level)
    {
      base.Init(level);
      // Clearing both fields lets endGroup detect a child that was absent in this run.
      this.owner.presentation_context_id = null;
      this.owner.transfer_syntax = null;
    }

    private static string Unmask(string value, bool secondPass)
    {
      char[] chars = java.lang.String.instancehelper_toCharArray(value);
      for (int index = 0; index < chars.Length; ++index)
      {
        int mask;
        // Each character is XORed with a mask chosen by its index mod 5; for example, index 7 uses
        // 22 on the first pass and 61 on the second.
        switch (index % 5)
        {
          case 0:
            mask = secondPass ? 74 : 28;
            break;
          case 1:
            mask = secondPass ? 71 : 7;
            break;
          case 2:
            mask = secondPass ? 61 : 22;
            break;
          case 3:
            mask = secondPass ? 102 : 64;
            break;
          default:
            mask = secondPass ? 102 : 60;
            break;
        }
        chars[index] = (char) (chars[index] ^ mask);
      }
      return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
    }

    static ContextNegotiationSaxHandler()
    {
      Asn1XerSaxHandler.InitializeStatics();
      string[] names = new string[4];
      // Each name goes through both mask sets, and the result is interned.
      names[0] = Unmask(Unmask("\"2JH)0%Y\u000B)/._G\"", false), true);
      names[1] = Unmask(Unmask("&2NU?84JR39.\u0006E584N^.{)O", false), true);
      names[2] = Unmask(Unmask("&2NU?84JR39.tE584N^.\t)O", false), true);
      names[3] = Unmask(Unmask("\"2JH)0%Yy)/._G\"", false), true);
      elementNames = names;
    }
  }
}

/*
 * Handles the SAX events for one outer XML element and fills the supplied encoding object from
 * that element's single child. The child is identified at nesting level 1 by its local name, and
 * its text is collected in TextBuffer. When the child closes, its text is decoded as an octet
 * string or a bit string and stored on the encoding object. mLevel tracks the depth, mCurrState
 * records whether the last event was a start (1), text (2) or end (3), and mCurrElemID remembers
 * the chosen child. Events for deeper elements go to ChildHandler whenever one is set.
 */
namespace com.garlabex.asn1j.runtime
{
	internal class Asn1XerDispatchHandler : global::com.garlabex.asn1j.runtime.Asn1XerSaxHandler
	{

		/// <summary>
		/// Nested handler that receives events for deeper elements while it is set; it is cleared
		/// once it reports completion or declines a start element.
		/// </summary>
		internal global::com.garlabex.asn1j.runtime.Asn1XerSaxHandler ChildHandler;

		/// <summary>
		/// Text of the current child element; it is emptied at every start below the outer element
		/// and read when the child closes.
		/// </summary>
		internal global::java.lang.StringBuffer TextBuffer;

		private readonly global::com.garlabex.asn1j.runtime.Asn1XmlExternal_encoding externalEncoding;

		private static readonly string[] elementNames = new string[] { "", "", "" };

		public Asn1XerDispatchHandler(global::com.garlabex.asn1j.runtime.Asn1XmlExternal_encoding encoding)
			: base()
		{
			this.externalEncoding = encoding;
			this.ChildHandler = null;
			this.TextBuffer = new global::java.lang.StringBuffer();
		}

		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			bool singlePass = false;
			global::com.garlabex.asn1j.runtime.Asn1XerElemInfo[] elements;
			elements = (new global::com.garlabex.asn1j.runtime.Asn1XerElemInfo[]{new global::com.garlabex.asn1j.runtime.Asn1XerElemInfo(new string[] {elementNames[1]}, false, 1), new global::com.garlabex.asn1j.runtime.Asn1XerElemInfo(new string[] {elementNames[0]}, false, 2), new global::com.garlabex.asn1j.runtime.Asn1XerElemInfo(new string[] {elementNames[2]}, false, 3)});
			// Once a child has been chosen, any further element at level 1 gets -1, so only one
			// child element is accepted.
			if (this.mCurrElemID > 0)
			{
				return -1;
			}
			int index = 0;
			do
			{
				if (index >= elements.Length)
				{
					break;
				}
				// Only the local name is compared; the namespace URI and the qualified name are
				// not used. IDs 1, 2 and 3 correspond to elementNames entries 1, 0 and 2.
				if (elements[index].matches(localName))
				{
					return elements[index].getID();
				}
				index++;
			}
			while (!singlePass);
			return -1;
		}

		public override void startElement(string namespaceUri, string localName, string qName, global::org.xml.sax.Attributes attributes)
		{
			if (this.mLevel == 0)
			{
				// Level 0 is the outer element itself, which must match this handler's own XML
				// name.
				if (!this.matchXMLElemName(localName))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1XmlSaxUnexpElemExc(localName);
				}
			}
			else
			{
				// The current child handler gets the element first; the element is handled here
				// only if that handler is absent, finished or declines it.
				if (this.ChildHandler == null || this.ChildHandler.isComplete() || !this.ChildHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
				{
					this.ChildHandler = null;
					if (this.mLevel == 1)
					{
						int elementId = this.getElementID(namespaceUri, localName, qName);
						if (elementId == -1)
						{
							// In group decoding an unknown element is left unconsumed and the
							// level is not raised, so an enclosing handler can take it.
							if (this.isDecodingAsGroup())
							{
								this.mConsumedStartElement = false;
								return;
							}
							throw new global::com.garlabex.asn1j.runtime.Asn1XmlSaxUnexpElemExc(localName);
						}
						this.mCurrElemID = elementId;
					}
					if (this.ChildHandler != null)
					{
						this.ChildHandler.startElement(namespaceUri, localName, qName, attributes);
					}
				}
				this.TextBuffer.setLength(0);
			}
			this.mCurrState = 1;
			this.mLevel++;
		}

		public override void characters(char[] buffer, int start, int length)
		{
			// Text is kept only after a start tag or earlier text, so text that follows an end tag
			// (state 3) is dropped. Text lying directly inside the outer element (level 1) is
			// ignored.
			if (this.mCurrState == 1 || this.mCurrState == 2)
			{
				if (this.mLevel >= 2)
				{
					if (this.ChildHandler != null)
					{
						this.ChildHandler.characters(buffer, start, length);
						return;
					}
					this.mCurrState = 2;
					this.TextBuffer.append(buffer, start, length);
				}
			}
		}

		public override void endElement(string namespaceUri, string localName, string qName)
		{
			bool decodeOffsetFlag = false;
			// Decrementing first makes mLevel the depth of the closing element: 0 for the outer
			// element and 1 for its chosen child.
			this.mLevel--;
			if (this.mLevel == 0)
			{
				if (this.ChildHandler != null)
				{
					this.ChildHandler.endElement(namespaceUri, localName, qName);
					if (this.ChildHandler.isComplete())
					{
						this.ChildHandler = null;
					}
				}
				this.setComplete();
			}
			else if (this.mLevel == 1)
			{
				try
				{
					int elementId = this.mCurrElemID;
					bool decodeArbitrary = elementId == 3;
					// The value is decoded only if the child's last event was its own start or
					// text, not a nested end. The new value is attached to the encoding object
					// before decodeXML runs, so it stays attached even if decoding throws.
					if (elementId == 2 && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						global::com.garlabex.asn1j.runtime.Asn1OctetString octetAligned;
						octetAligned = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
						this.externalEncoding.set_octet_aligned(octetAligned);
						octetAligned.decodeXML(this.TextBuffer.toString(), null);
						// decodeOffsetFlag is false here, so an octet-aligned child is never also
						// decoded as a bit string.
						decodeArbitrary = decodeOffsetFlag;
					}
					if (decodeArbitrary && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						global::com.garlabex.asn1j.runtime.Asn1BitString arbitrary;
						arbitrary = new global::com.garlabex.asn1j.runtime.Asn1BitString();
						this.externalEncoding.set_arbitrary(arbitrary);
						arbitrary.decodeXML(this.TextBuffer.toString(), null);
					}
				}
				catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex)
				{
					// Decoding errors are rethrown as a SAXException with the same message, so
					// they pass through the SAX parser.
					throw new global::org.xml.sax.SAXException(global::java.lang.Throwable.instancehelper_getMessage(ex));
				}
				if (this.ChildHandler != null)
				{
					this.ChildHandler.endElement(namespaceUri, localName, qName);
					if (this.ChildHandler.isComplete())
					{
						this.ChildHandler = null;
					}
				}
			}
			else if (this.mLevel >= 2)
			{
				if (this.ChildHandler != null)
				{
					this.ChildHandler.endElement(namespaceUri, localName, qName);
					if (this.ChildHandler.isComplete())
					{
						this.ChildHandler = null;
					}
				}
			}
			this.mCurrState = 3;
		}

		public override void endGroup()
		{
			// Clearing the child handler at a group boundary means later events are handled here
			// rather than forwarded.
			this.ChildHandler = null;
		}

		public override void Init(int level)
		{
			// The base Init resets the shared parse state, and the child handler is cleared as
			// well, so no earlier nested handler receives new events.
			base.Init(level);
			this.ChildHandler = null;
		}
	}
}

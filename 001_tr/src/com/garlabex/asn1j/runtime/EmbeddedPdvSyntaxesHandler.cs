/*
 * Decodes the XER form of an embedded-PDV syntaxes value from SAX events into an
 * Asn1XmlEmbeddedPDV_identification_syntaxes object. startElement checks the outer element and
 * matches its children in order through getElementID. characters buffers the children's text, and
 * endElement decodes that text as an object identifier into the abstract or transfer field.
 * endGroup then requires both fields, and Init clears them for reuse.
 */
namespace com.garlabex.asn1j.runtime
{
	internal class EmbeddedPdvSyntaxesHandler : Asn1XerSaxHandler
	{
		private const byte AbstractElemId = 1;

		private const byte TransferElemId = 2;

		/// <summary>
		/// Index of the last matched child, or -1 before any match, so the search begins at the
		/// first child.
		/// </summary>
		private int lastElemIndex;

		internal java.lang.StringBuffer TextBuffer;

		private Asn1XmlEmbeddedPDV_identification_syntaxes syntaxes;

		private static string[] elemNames;

		static EmbeddedPdvSyntaxesHandler()
		{
			Asn1XerSaxHandler.InitializeStatics();
			elemNames = new string[] { "", "", "" };
		}

		public static void ResetStatics()
		{
		}

		public EmbeddedPdvSyntaxesHandler(Asn1XmlEmbeddedPDV_identification_syntaxes syntaxes)
		{
			this.syntaxes = syntaxes;
			TextBuffer = new java.lang.StringBuffer();
			lastElemIndex = -1;
		}

		protected internal virtual int getElementID(string namespaceURI, string localName, string qName)
		{
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					elemNames[2]
				}, false, AbstractElemId),
				new Asn1XerElemInfo(new string[]
				{
					elemNames[1]
				}, false, TransferElemId)
			};
			// Starting after the last match enforces order: once transfer (index 1) matches, the
			// search starts at 2 and returns -1.
			int index = lastElemIndex + 1;
			while (index < array.Length)
			{
				if (array[index].matches(localName))
				{
					lastElemIndex = index;
					return array[index].getID();
				}
				// Neither child is optional, so a mismatch ends the search instead of skipping
				// ahead.
				if (!array[index].isOptional())
				{
					break;
				}
				index++;
			}
			return -1;
		}

		public override void startElement(string namespaceURI, string localName, string qName, org.xml.sax.Attributes attributes)
		{
			if (mLevel == 0)
			{
				if (!matchXMLElemName(localName))
				{
					throw new Asn1XmlSaxUnexpElemExc(localName);
				}
			}
			else
			{
				if (mLevel == 1)
				{
					int elementID = getElementID(namespaceURI, localName, qName);
					if (elementID == -1)
					{
						// Inside a group, an unmatched child is left unconsumed rather than
						// rejected.
						if (isDecodingAsGroup())
						{
							mConsumedStartElement = false;
							return;
						}
						throw new Asn1XmlSaxUnexpElemExc(localName);
					}
					else
					{
						mCurrElemID = elementID;
					}
				}
				TextBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel++;
		}

		public override void characters(char[] ch, int start, int length)
		{
			// State 3, set after any end tag, keeps text between elements out of the buffer.
			if ((mCurrState == 1 || mCurrState == 2) && mLevel >= 2)
			{
				mCurrState = 2;
				TextBuffer.append(ch, start, length);
			}
		}

		public override void endElement(string namespaceURI, string localName, string qName)
		{
			mLevel--;
			if (mLevel == 0)
			{
				setComplete();
			}
			else if (mLevel == 1)
			{
				try
				{
					if (mCurrState == 1 || mCurrState == 2)
					{
						if (mCurrElemID == AbstractElemId)
						{
							syntaxes.abstract_ = new Asn1ObjectIdentifier();
							syntaxes.abstract_.decodeXML(TextBuffer.toString(), null);
						}
						else if (mCurrElemID == TransferElemId)
						{
							syntaxes.transfer = new Asn1ObjectIdentifier();
							syntaxes.transfer.decodeXML(TextBuffer.toString(), null);
						}
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAXException so they pass through the SAX
					// parser.
					throw new org.xml.sax.SAXException(ex.getMessage());
				}
			}
			mCurrState = 3;
		}

		public override void endGroup()
		{
			if (syntaxes.abstract_ == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(elemNames[0]);
			}
			if (syntaxes.transfer == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(elemNames[1]);
			}
			Asn1XmlEmbeddedPDV_identification_syntaxes.a(syntaxes, null);
		}

		public override void Init(int level)
		{
			base.Init(level);
			lastElemIndex = -1;
			// Clearing both fields lets endGroup detect a missing child on the next decode.
			syntaxes.abstract_ = null;
			syntaxes.transfer = null;
		}
	}
}

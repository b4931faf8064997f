/*
 * Decodes an XER-encoded EMBEDDED PDV from SAX events into the Asn1XerEmbeddedPDV given to the
 * constructor. At depth 0 startElement checks the outer element's name. At depth 1 it maps each
 * child to an ID in a fixed order. The identification child gets a nested handler that receives
 * the events beneath it, while characters buffers the text of other children. endElement at depth
 * 1 decodes that buffered text into a field, and endGroup checks the required fields; Init clears
 * the decoded fields and the nested handler before reuse.
 */
using java.lang;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	internal class EmbeddedPdvSaxHandler2 : Asn1XerSaxHandler
	{
		public static void Noop()
		{
		}

		/// <summary>
		/// The base class's statics are set up before the name table that getElementID and endGroup
		/// index into.
		/// </summary>
		static EmbeddedPdvSaxHandler2()
		{
			Asn1XerSaxHandler.InitializeStatics();
			EmbeddedPdvSaxHandler2.elementNames = new string[]
			{
				"",
				"",
				"",
				""
			};
		}

		public EmbeddedPdvSaxHandler2(Asn1XerEmbeddedPDV pdv)
		{
			this.pdv = pdv;
			this.activeHandler = null;
			this.textBuffer = new StringBuffer();
			// With -1 as the starting value, the first search in getElementID begins at the first
			// entry.
			this.lastMatchIndex = -1;
		}

		/// <summary>
		/// Searches the entries in declared order, starting just after the last match, so children
		/// must come in that order and none can repeat. Only the optional entry (ID 2) may be
		/// skipped; reaching a required entry that does not match returns -1. For example, after
		/// identification matched (lastMatchIndex 0), the search starts at index 1, steps past it
		/// if the name differs, and returns -1 unless index 2 matches.
		/// </summary>
		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			int num = 0;
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSaxHandler2.elementNames[1]
				}, false, 1),
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSaxHandler2.elementNames[0]
				}, true, 2),
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSaxHandler2.elementNames[2]
				}, false, 3)
			};
			int i = this.lastMatchIndex + 1;
			while (i < array.Length)
			{
				if (array[i].matches(localName))
				{
					this.lastMatchIndex = i;
					return array[i].getID();
				}
				if (!array[i].isOptional() && num == 0)
				{
					return -1;
				}
				i++;
				if (num != 0)
				{
					break;
				}
			}
			return -1;
		}

		public override void startElement(string namespaceUri, string localName, string qName, Attributes attributes)
		{
			if (base.mLevel == 0)
			{
				if (!base.matchXMLElemName(localName))
				{
					string text = localName;
					throw new Asn1XmlSaxUnexpElemExc(text);
				}
			}
			else
			{
				// A nested handler that is still running gets the element first; it is handled
				// here only if there is none, it is complete, or it declines.
				if (this.activeHandler == null || this.activeHandler.isComplete() || !this.activeHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
				{
					this.activeHandler = null;
					if (base.mLevel == 1)
					{
						int num = this.getElementID(namespaceUri, localName, qName);
						if (num == -1)
						{
							// When decoding as part of a group, an unknown child is marked as not
							// consumed for the caller instead of raising an error.
							if (this.isDecodingAsGroup())
							{
								this.mConsumedStartElement = false;
								return;
							}
							string text2 = localName;
							throw new Asn1XmlSaxUnexpElemExc(text2);
						}
						this.mCurrElemID = num;
						if (this.mCurrElemID == 1)
						{
							this.pdv.identification = new Asn1XerEmbeddedPDV_identification();
							this.activeHandler = this.pdv.identification.getSaxHandler();
							this.activeHandler.Init(0);
						}
					}
					if (this.activeHandler != null)
					{
						this.activeHandler.startElement(namespaceUri, localName, qName, attributes);
					}
				}
				// Text from an earlier element is dropped, so the buffer holds only the current
				// child's text.
				this.textBuffer.setLength(0);
			}
			this.mCurrState = 1;
			this.mLevel++;
		}

		public override void characters(char[] ch, int start, int length)
		{
			// Text is kept only between a start tag and its end (states 1 and 2) and at depth 2 or
			// more, that is, inside a child; text after an end tag is ignored.
			if (this.mCurrState == 1 || this.mCurrState == 2)
			{
				if (this.mLevel >= 2)
				{
					if (this.activeHandler != null)
					{
						this.activeHandler.characters(ch, start, length);
						return;
					}
					this.mCurrState = 2;
					this.textBuffer.append(ch, start, length);
				}
			}
		}

		public override void endElement(string namespaceUri, string localName, string qName)
		{
			int num = 0;
			// After the decrement, mLevel is the depth of the closing element's parent: 0 for the
			// outer element, 1 for a direct child.
			this.mLevel--;
			if (this.mLevel == 0)
			{
				if (this.activeHandler != null)
				{
					this.activeHandler.endElement(namespaceUri, localName, qName);
					if (this.activeHandler.isComplete())
					{
						this.activeHandler = null;
					}
				}
				base.setComplete();
			}
			else if (this.mLevel == 1)
			{
				try
				{
					int elemId = this.mCurrElemID;
					bool decodeDataValue = elemId == 3;
					if (elemId == 2 && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						this.pdv.data_value_descriptor = new Asn1ObjectDescriptor();
						this.pdv.data_value_descriptor.decodeXER(this.textBuffer.toString(), null);
						decodeDataValue = num != 0;
					}
					if (decodeDataValue && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						this.pdv.data_value = new Asn1OctetString();
						this.pdv.data_value.decodeXER(this.textBuffer.toString(), null, false);
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAX exceptions so they abort the parse
					// through the SAX interface.
					string message = ex.getMessage();
					throw new SAXException(message);
				}
				if (this.activeHandler != null)
				{
					this.activeHandler.endElement(namespaceUri, localName, qName);
					if (this.activeHandler.isComplete())
					{
						this.activeHandler = null;
					}
				}
			}
			else if (this.mLevel >= 2 && this.activeHandler != null)
			{
				this.activeHandler.endElement(namespaceUri, localName, qName);
				if (this.activeHandler.isComplete())
				{
					this.activeHandler = null;
				}
			}
			this.mCurrState = 3;
		}

		public override void endGroup()
		{
			// Identification and data value are required, while the descriptor may be absent.
			if (this.pdv.identification == null)
			{
				string text = EmbeddedPdvSaxHandler2.elementNames[1];
				throw new Asn1XmlSaxMisReqElemExc(text);
			}
			if (this.pdv.data_value == null)
			{
				string text2 = EmbeddedPdvSaxHandler2.elementNames[3];
				throw new Asn1XmlSaxMisReqElemExc(text2);
			}
			Asn1XerEmbeddedPDV.a(this.pdv, null);
		}

		public override void Init(int level)
		{
			// Clearing the decoded fields keeps a reused handler from carrying values over from an
			// earlier decode.
			base.Init(level);
			this.activeHandler = null;
			this.pdv.identification = null;
			this.pdv.data_value_descriptor = null;
			this.pdv.data_value = null;
		}

		internal Asn1XerSaxHandler activeHandler;

		internal StringBuffer textBuffer;

		private readonly Asn1XerEmbeddedPDV pdv;

		private const byte IdentificationElemId = 1;

		private const byte DataValueDescriptorElemId = 2;

		private const byte DataValueElemId = 3;

		private int lastMatchIndex;

		private static readonly string[] elementNames;
	}
}

/*
 * Fills an Asn1XerExternal from XER text through SAX callbacks. At depth 0 startElement checks the
 * outer element name; at depth 1 getElementID matches child elements against a fixed, ordered
 * table. Text of the first three children goes into textBuffer and is decoded when the element
 * ends. The fourth child gets a nested handler, and start, text and end events are forwarded to
 * it. mLevel tracks nesting depth, and mCurrState records the last event: 1 start, 2 text, 3 end.
 */
namespace com.garlabex.asn1j.runtime
{
	internal class ExternalXerSaxHandler : Asn1XerSaxHandler
	{
		private const byte DirectReferenceElement = 1;

		private const byte IndirectReferenceElement = 2;

		private const byte DataValueDescriptorElement = 3;

		private const byte EncodingElement = 4;

		/// <summary>
		/// Table index of the last matched child element; -1 before any match, so the next search
		/// starts at index 0.
		/// </summary>
		private int elementIndex;

		internal Asn1XerSaxHandler childHandler;

		internal java.lang.StringBuffer textBuffer;

		private readonly Asn1XerExternal external;

		private static readonly string[] elementNames;

		static ExternalXerSaxHandler()
		{
			Asn1XerSaxHandler.InitializeStatics();
			string[] names = new string[4];
			names[0] = DecodeName("\tPr8f\u0005Pv");
			names[1] = DecodeName("\u0008_e6/\u001A_}\"gAZt$a\u001EWa#m\u001E");
			names[2] = DecodeName("\u0008Wc2a\u0018\u0013c2d\tLt9a\t");
			names[3] = DecodeName("\u0005Pu>p\t]ezp\tXt%g\u0002]t");
			elementNames = names;
		}

		/// <summary>
		/// XORs each char with a pair of constants chosen by its position mod 5; the same pass
		/// applied twice returns the input, and the result is interned.
		/// </summary>
		private static string DecodeName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int n = 0; n < chars.Length; n++)
			{
				int first;
				int second;
				switch (n % 5)
				{
				case 0:
					first = 124;
					second = 16;
					break;
				case 1:
					first = 111;
					second = 81;
					break;
				case 2:
					first = 108;
					second = 125;
					break;
				case 3:
					first = 120;
					second = 47;
					break;
				default:
					first = 119;
					second = 117;
					break;
				}
				// For n = 7, 7 % 5 = 2, so this char is XORed with 108 and 125.
				chars[n] = (char)(chars[n] ^ first ^ second);
			}
			return string.Intern(new string(chars));
		}

		public static void EnsureInitialized()
		{
		}

		public ExternalXerSaxHandler(Asn1XerExternal aa)
		{
			this.external = aa;
			childHandler = null;
			textBuffer = new java.lang.StringBuffer();
			elementIndex = -1;
		}

		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[4]
			{
				new Asn1XerElemInfo(new string[1]
				{
					elementNames[2]
				}, true, DirectReferenceElement),
				new Asn1XerElemInfo(new string[1]
				{
					elementNames[3]
				}, true, IndirectReferenceElement),
				new Asn1XerElemInfo(new string[1]
				{
					elementNames[1]
				}, true, DataValueDescriptorElement),
				new Asn1XerElemInfo(new string[1]
				{
					elementNames[0]
				}, false, EncodingElement)
			};
			// The search resumes after the last match, skips optional entries and stops at the
			// first required entry that does not match. Children must therefore appear in table
			// order, and a repeated child fails. Example: after a match at index 0, a second
			// identical element is tried at 1, 2 and 3, and the required entry at 3 ends the
			// search with -1.
			int num = elementIndex + 1;
			while (num < array.Length)
			{
				if (array[num].matches(localName))
				{
					elementIndex = num;
					return array[num].getID();
				}
				if (!array[num].isOptional())
				{
					break;
				}
				num++;
			}
			return -1;
		}

		public override void startElement(string namespaceUri, string localName, string qName, org.xml.sax.Attributes attributes)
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
				// While a nested handler is active and accepts the event, it gets the event and
				// the table lookup is skipped.
				if (childHandler == null || childHandler.isComplete() || !childHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
				{
					childHandler = null;
					if (mLevel == 1)
					{
						int num = getElementID(namespaceUri, localName, qName);
						if (num == -1)
						{
							// When decoding as a group, an unknown element is left unconsumed so
							// an enclosing handler can take it.
							if (isDecodingAsGroup())
							{
								mConsumedStartElement = false;
								return;
							}
							throw new Asn1XmlSaxUnexpElemExc(localName);
						}
						mCurrElemID = num;
						if (mCurrElemID == EncodingElement)
						{
							external.encoding = new Asn1XerExternal_encoding();
							childHandler = external.encoding.getSaxHandler();
							childHandler.Init(0);
						}
					}
					if (childHandler != null)
					{
						childHandler.startElement(namespaceUri, localName, qName, attributes);
					}
				}
				// Each element's text must start empty, or text from an earlier sibling would be
				// decoded with it.
				textBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel = mLevel + 1;
		}

		public override void characters(char[] ch, int start, int length)
		{
			if (mCurrState == 1 || mCurrState == 2)
			{
				// Text directly inside the outer element (depth 1) is ignored.
				if (mLevel >= 2)
				{
					if (childHandler != null)
					{
						childHandler.characters(ch, start, length);
					}
					else
					{
						mCurrState = 2;
						textBuffer.append(ch, start, length);
					}
				}
			}
		}

		public override void endElement(string namespaceUri, string localName, string qName)
		{
			// Decrementing first makes mLevel the depth of the closing element's parent, so 1
			// means a direct child has closed.
			mLevel = mLevel - 1;
			if (mLevel == 0)
			{
				if (childHandler != null)
				{
					childHandler.endElement(namespaceUri, localName, qName);
					if (childHandler.isComplete())
					{
						childHandler = null;
					}
				}
				setComplete();
			}
			else if (mLevel == 1)
			{
				try
				{
					switch (mCurrElemID)
					{
					case DirectReferenceElement:
						// State 1 means the element had no text, so an empty string is decoded.
						if (mCurrState == 1 || mCurrState == 2)
						{
							external.direct_reference = new Asn1ObjectIdentifier();
							external.direct_reference.decodeXER(textBuffer.toString(), null);
						}
						break;
					case IndirectReferenceElement:
						if (mCurrState == 1 || mCurrState == 2)
						{
							external.indirect_reference = new Asn1Integer();
							external.indirect_reference.decodeXER(textBuffer.toString(), null);
						}
						break;
					case DataValueDescriptorElement:
						if (mCurrState == 1 || mCurrState == 2)
						{
							external.data_value_descriptor = new Asn1ObjectDescriptor();
							external.data_value_descriptor.decodeXER(textBuffer.toString(), null);
						}
						break;
					}
				}
				catch (Asn1Exception ex)
				{
					// Decode failures are rethrown as SAXException carrying only the message.
					throw new org.xml.sax.SAXException(ex.getMessage());
				}
				if (childHandler != null)
				{
					childHandler.endElement(namespaceUri, localName, qName);
					if (childHandler.isComplete())
					{
						childHandler = null;
					}
				}
			}
			else if (mLevel >= 2 && childHandler != null)
			{
				childHandler.endElement(namespaceUri, localName, qName);
				if (childHandler.isComplete())
				{
					childHandler = null;
				}
			}
			mCurrState = 3;
		}

		public override void endGroup()
		{
			// The element at table index 3 is the only required child, so a group without it fails
			// here.
			if (external.encoding == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(elementNames[0]);
			}
			Asn1XerExternal.AssignSaxHandler(external, null);
		}

		public override void Init(int level)
		{
			// Clears all decoded fields so the same instance can decode another value.
			base.Init(level);
			childHandler = null;
			elementIndex = -1;
			external.direct_reference = null;
			external.indirect_reference = null;
			external.data_value_descriptor = null;
			external.encoding = null;
		}
	}
}

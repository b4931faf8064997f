/*
 * Decodes the identification choice of a CHARACTER STRING value from XER through SAX callbacks and
 * fills an Asn1XerCHARACTER_STRING_identification. The handler tracks nesting in mLevel. At level
 * 0 the outer element is matched by name. At level 1 an element picks one alternative through
 * getElementID, and deeper elements go to a child handler made for the two structured
 * alternatives. characters collects text unless a child handler is active, and endElement at level
 * 1 parses that text into the chosen alternative.
 */
namespace com.garlabex.asn1j.runtime
{
	using System;

	internal class CharacterStringIdentificationHandler : Asn1XerSaxHandler
	{
		private static readonly int[] FirstKey = new int[] { 6, 40, 17, 122, 41 };

		private static readonly int[] SecondKey = new int[] { 45, 3, 100, 104, 17 };

		/// <summary>
		/// Handler for the syntaxes or context-negotiation value being decoded; null while this
		/// handler collects text itself.
		/// </summary>
		internal Asn1XerSaxHandler childHandler;

		/// <summary>
		/// Holds the text of the latest element below the outer one; it is cleared on every start
		/// element past level 0.
		/// </summary>
		internal java.lang.StringBuffer textBuffer;

		private readonly Asn1XerCHARACTER_STRING_identification dataMap;

		/// <summary>
		/// Six names set in the static constructor; getElementID maps them by index to alternative
		/// IDs 1 to 6.
		/// </summary>
		private static readonly string[] elementNames;

		public CharacterStringIdentificationHandler(Asn1XerCHARACTER_STRING_identification data)
		{
			this.dataMap = data;
			this.childHandler = null;
			this.textBuffer = new java.lang.StringBuffer();
		}

		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			Asn1XerElemInfo[] elements = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]{elementNames[4]}, false, 1),
				new Asn1XerElemInfo(new string[]{elementNames[5]}, false, 2),
				new Asn1XerElemInfo(new string[]{elementNames[1]}, false, 3),
				new Asn1XerElemInfo(new string[]{elementNames[2]}, false, 4),
				new Asn1XerElemInfo(new string[]{elementNames[0]}, false, 5),
				new Asn1XerElemInfo(new string[]{elementNames[3]}, false, 6)
			};
			// Once an alternative has been chosen, no further element at level 1 is recognised, so
			// a second alternative yields -1.
			if (mCurrElemID > 0)
			{
				return -1;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i].matches(localName))
				{
					return elements[i].getID();
				}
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
				// An active, unfinished child handler gets the first chance at the element; only
				// when it is absent, complete or declines does this handler pick an alternative.
				if (childHandler == null || childHandler.isComplete() || !childHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
				{
					childHandler = null;
					if (mLevel == 1)
					{
						int elementId = getElementID(namespaceUri, localName, qName);
						if (elementId == -1)
						{
							// In group decoding an unknown element is left for the enclosing
							// handler: the start is marked as not consumed and mLevel is not
							// raised.
							if (isDecodingAsGroup())
							{
								mConsumedStartElement = false;
								return;
							}
							throw new Asn1XmlSaxUnexpElemExc(localName);
						}
						mCurrElemID = elementId;
						// Only IDs 1 and 4 are structured and need a child handler, which is reset
						// to level 0 and then given this same start element; IDs 2, 3, 5 and 6 are
						// read from text in endElement.
						switch (mCurrElemID)
						{
							case 1:
								Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XerCHARACTER_STRING_identification_syntaxes();
								dataMap.set_syntaxes(syntaxes);
								childHandler = syntaxes.getSaxHandler();
								childHandler.Init(0);
								break;
							case 4:
								Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = new Asn1XerCHARACTER_STRING_identification_context_negotiation();
								dataMap.set_context_negotiation(contextNegotiation);
								childHandler = contextNegotiation.getSaxHandler();
								childHandler.Init(0);
								break;
						}
					}
					if (childHandler != null)
					{
						childHandler.startElement(namespaceUri, localName, qName, attributes);
					}
				}
				textBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel++;
		}

		public override void characters(char[] chars, int start, int length)
		{
			// Text is kept only inside an element below the outer one; state 3, set by any end
			// element, drops text between elements.
			if ((mCurrState == 1 || mCurrState == 2) && mLevel >= 2)
			{
				if (childHandler != null)
				{
					childHandler.characters(chars, start, length);
				}
				else
				{
					mCurrState = 2;
					textBuffer.append(chars, start, length);
				}
			}
		}

		public override void endElement(string namespaceUri, string localName, string qName)
		{
			mLevel--;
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
					// States 1 and 2 mean no nested element has ended since this element started,
					// so the buffer holds its content; after a nested end the state is 3 and
					// nothing is parsed.
					bool hasText = mCurrState == 1 || mCurrState == 2;
					switch (mCurrElemID)
					{
						case 2:
							if (hasText)
							{
								Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
								dataMap.set_syntax(syntax);
								syntax.decodeXER(textBuffer.toString(), null);
							}
							break;
						case 3:
							if (hasText)
							{
								Asn1Integer presentationContextId = new Asn1Integer();
								dataMap.set_presentation_context_id(presentationContextId);
								presentationContextId.decodeXER(textBuffer.toString(), null);
							}
							break;
						case 5:
							if (hasText)
							{
								Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
								dataMap.set_transfer_syntax(transferSyntax);
								transferSyntax.decodeXER(textBuffer.toString(), null);
							}
							break;
						case 6:
							if (hasText)
							{
								new Asn1Null();
								// This alternative carries no value, so its presence alone sets
								// the field.
								dataMap.set_fixed();
							}
							break;
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAXException with the same message so the
					// parser reports them.
					throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(ex));
				}
				// For IDs 1 and 4 the closing tag of the alternative is also forwarded, so the
				// child handler can finish and be released.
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
			// Marks that an element has just closed, which stops later text from being collected
			// until the next start.
			mCurrState = 3;
		}

		public override void endGroup()
		{
			this.childHandler = null;
		}

		public override void Init(int level)
		{
			base.Init(level);
			this.childHandler = null;
		}

		public static void DoNothing()
		{
		}

		/// <summary>
		/// XORs each character with the key entry at its index modulo the key length, so index 7
		/// uses key[2] of a five-entry key, and returns the interned string.
		/// </summary>
		private static string Unscramble(string text, int[] key)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ key[i % key.Length]);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		private static string Decode(string text)
		{
			// Runs two passes, FirstKey first and SecondKey second; the static constructor uses
			// the result as element names.
			return Unscramble(Unscramble(text, FirstKey), SecondKey);
		}

		static CharacterStringIdentificationHandler()
		{
			// Base statics are set up before this class builds its own names.
			Asn1XerSaxHandler.InitializeStatics();
			string[] names = new string[6];
			names[0] = Decode("_Y\u0014|KMN\u0007?KRE\u0001s@");
			names[1] = Decode("[Y\u0010a]E_\u0014fQDEXqWE_\u0010jL\u0006B\u0011");
			names[2] = Decode("HD\u001Bf]S_X|]LD\u0001{Y_B\u001A|");
			names[3] = Decode("MB\rw\\");
			names[4] = Decode("XR\u001BfYSN\u0006");
			names[5] = Decode("XR\u001BfYS");
			elementNames = names;
		}
	}
}

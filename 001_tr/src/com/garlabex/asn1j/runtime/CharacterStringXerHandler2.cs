/*
 * Decodes an XER (XML) encoding of a CHARACTER STRING value from SAX events into an
 * Asn1XerCHARACTER_STRING. mLevel tracks nesting depth: depth 0 is the outer element, and each
 * direct child at depth 1 is matched in a fixed order by getElementID. The identification child is
 * passed to its own nested handler. The other two children collect their text in TextBuffer and
 * are decoded when they end. Init should run before parsing, and endGroup checks afterwards that
 * the required fields were set.
 */
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
	internal class CharacterStringXerHandler2 : Asn1XerSaxHandler
	{
		private const byte StateStart = 1;

		private const byte StateCharacters = 2;

		private const byte StateEnd = 3;

		/// <summary>
		/// Index of the last table entry matched in getElementID. It only grows, so children must
		/// come in order and none can repeat.
		/// </summary>
		private int mLastElementIndex;

		/// <summary>
		/// Nested handler for the identification child. It is null while text is collected
		/// directly.
		/// </summary>
		internal Asn1XerSaxHandler ChildHandler;

		internal global::java.lang.StringBuffer TextBuffer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Asn1XerCHARACTER_STRING mCharString;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] ElementNames;

		/// <summary>
		/// Returns k.l[index], or k.m(index) when that entry is null.
		/// </summary>
		private static string LookupString(int index) => k.l[index] ?? k.m(index);

		/// <summary>
		/// XORs each character with the key, cycling by position, so with a two-entry key
		/// characters 0 and 2 both use key[0]. A non-empty text needs a non-empty key.
		/// </summary>
		private static string Unscramble(string text, params int[] key)
		{
			char[] chars = text.ToCharArray();
			for (int n = 0; n < chars.Length; n++)
			{
				chars[n] = (char)(chars[n] ^ key[n % key.Length]);
			}
			return string.Intern(new string(chars));
		}

		[LineNumberTable(new byte[] { 23, 239, 52, 231, 50, 235, 26, 231, 127 })]
		public CharacterStringXerHandler2(Asn1XerCHARACTER_STRING aa)
		{
			mCharString = aa;
			ChildHandler = null;
			TextBuffer = new global::java.lang.StringBuffer();
			// Starting at -1 makes the first scan in getElementID begin at entry 0.
			mLastElementIndex = -1;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 133, 70, byte.MaxValue, 54, 99, 238, 45,
			235, 77, 231, 29, 235, 83, 234, 82,
			227, 34, 231, 38
		})]
		protected internal virtual int getElementID(string aa, string ac, string ad)
		{
			// The entries are IDs 1 (required), 2 (optional) and 3 (required). The table is
			// rebuilt on every call.
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[3]
			{
				new Asn1XerElemInfo(new string[1] { ElementNames[1] }, false, 1),
				new Asn1XerElemInfo(new string[1] { ElementNames[3] }, true, 2),
				new Asn1XerElemInfo(new string[1] { ElementNames[2] }, false, 3)
			};
			// An optional entry that does not match is skipped, but a required one ends the
			// search. For example, at the start, a name that matches only entry 1 fails on
			// required entry 0 and returns -1.
			for (int i = mLastElementIndex + 1; i < array.Length; i++)
			{
				if (array[i].matches(ac))
				{
					mLastElementIndex = i;
					return array[i].getID();
				}
				if (!array[i].isOptional())
				{
					break;
				}
			}
			return -1;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 190, 8, 236, 76, 44, byte.MaxValue, 11,
			51, 231, 22, 236, 160, 72, 234, 46,
			228, 26, 232, 114, 231, 76, 225, 10,
			236, 43, 231, 160, 70, 240, 48, 240,
			75, 246, 23, 236, 41, 232, 91, 240,
			113, 236, 33, 199, 238, 34
		})]
		public override void startElement(string aa, string ac, string ad, global::org.xml.sax.Attributes ae)
		{
			// At depth 0 only the handler's own element name is accepted.
			if (mLevel == 0)
			{
				if (!matchXMLElemName(ac))
				{
					throw new Asn1XmlSaxUnexpElemExc(ac);
				}
			}
			else
			{
				// A live child handler that accepts this element keeps it. Otherwise the child
				// handler is dropped and the element is treated as a new direct child.
				if (ChildHandler == null || ChildHandler.isComplete() || !ChildHandler.consumeStartElement(aa, ac, ad, ae))
				{
					ChildHandler = null;
					if (mLevel == 1)
					{
						int num = getElementID(aa, ac, ad);
						if (num == -1)
						{
							// When decoding as a group, an unknown element is left unconsumed, and
							// the method returns before the depth changes.
							if (isDecodingAsGroup())
							{
								mConsumedStartElement = false;
								return;
							}
							throw new Asn1XmlSaxUnexpElemExc(ac);
						}
						mCurrElemID = num;
						if (mCurrElemID == 1)
						{
							// The new child handler starts at level 0 and is then given this same
							// start element as its own outer element.
							mCharString.identification = new Asn1XerCHARACTER_STRING_identification();
							ChildHandler = mCharString.identification.getSaxHandler();
							ChildHandler.Init(0);
						}
					}
					if (ChildHandler != null)
					{
						ChildHandler.startElement(aa, ac, ad, ae);
					}
				}
				// Clearing here keeps only the text that follows the most recent start element.
				TextBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel++;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 150, 251, 160, 69, 232, 9, 245,
			52, 231, 160, 69, 239, 27
		})]
		public override void characters(char[] aa, int ac, int ad)
		{
			// Text arriving after an end element (state 3), such as whitespace between children,
			// is ignored.
			if (mCurrState != 1 && mCurrState != 2)
			{
				return;
			}
			// Text lying directly inside the outer element (depth 1) is dropped.
			if (mLevel >= 2)
			{
				if (ChildHandler != null)
				{
					ChildHandler.characters(aa, ac, ad);
					return;
				}
				mCurrState = 2;
				TextBuffer.append(aa, ac, ad);
			}
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 141, 70, 245, 79, 232, 76, 238,
			96, 237, 77, 231, 28, 236, 102, 236,
			55, 250, 40, 245, 72, 240, 75, byte.MaxValue,
			0, 20, 242, 78, 240, 33, byte.MaxValue, 16,
			73, 226, 75, 226, 80, 242, 60, 232,
			89, 238, 28, 237, 54, 170, 41, 232,
			102, 238, 53, 20, 231, 104
		})]
		public override void endElement(string aa, string ac, string ad)
		{
			// The pre-decrement makes num the depth of the element being closed, where 0 means the
			// outer element.
			int num = --mLevel;
			if (num == 0)
			{
				if (ChildHandler != null)
				{
					ChildHandler.endElement(aa, ac, ad);
					if (ChildHandler.isComplete())
					{
						ChildHandler = null;
					}
				}
				setComplete();
			}
			else if (mLevel == 1)
			{
				try
				{
					// State 1 or 2 means no nested end has occurred since this child started, so
					// an empty child decodes empty text.
					switch (mCurrElemID)
					{
					case 2:
						if (mCurrState == 1 || mCurrState == 2)
						{
							mCharString.data_value_descriptor = new Asn1ObjectDescriptor();
							mCharString.data_value_descriptor.decodeXER(TextBuffer.ToString(), null);
						}
						break;
					case 3:
						if (mCurrState == 1 || mCurrState == 2)
						{
							mCharString.string_value = new Asn1OctetString();
							mCharString.string_value.decodeXER(TextBuffer.ToString(), null, false);
						}
						break;
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAXException with the same message.
					throw new global::org.xml.sax.SAXException(ex.getMessage());
				}
				if (ChildHandler != null)
				{
					ChildHandler.endElement(aa, ac, ad);
					if (ChildHandler.isComplete())
					{
						ChildHandler = null;
					}
				}
			}
			else if (mLevel >= 2 && ChildHandler != null)
			{
				ChildHandler.endElement(aa, ac, ad);
				if (ChildHandler.isComplete())
				{
					ChildHandler = null;
				}
			}
			// Until the next start element, any characters are ignored.
			mCurrState = 3;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			16, 237, 13, 242, 76, 237, 44, 242,
			70, 237, 89
		})]
		public override void endGroup()
		{
			// Identification and string_value must both be present, while data_value_descriptor
			// may be absent.
			if (mCharString.identification == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(ElementNames[1]);
			}
			if (mCharString.string_value == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(ElementNames[0]);
			}
			Asn1XerCHARACTER_STRING.a(mCharString, null);
		}

		[LineNumberTable(new byte[]
		{
			159, 143, 231, 95, 231, 60, 236, 86,
			236, 35, 236, 105
		})]
		public override void Init(int aa)
		{
			// Clears the child handler and all three decoded fields so that a reused handler
			// starts empty.
			base.Init(aa);
			ChildHandler = null;
			mCharString.identification = null;
			mCharString.data_value_descriptor = null;
			mCharString.string_value = null;
		}

		static CharacterStringXerHandler2()
		{
			// The base class statics are initialized before the element names are built.
			Asn1XerSaxHandler.InitializeStatics();
			ElementNames = new string[4]
			{
				Unscramble(Unscramble("nY\r,\u0013zr\t$\u0011hH", 99, 54, 61, 112, 61), 126, 27, 66, 53, 64),
				string.Intern(LookupString(1)),
				Unscramble(Unscramble("nY\r,\u0013z\0\t$\u0011hH", 99, 54, 61, 112, 61), 126, 27, 66, 53, 64),
				string.Intern(LookupString(3))
			};
		}
	}
}

/*
 * Decodes the XML form of a CHARACTER STRING identification choice into the object passed to the
 * constructor, receiving SAX events one at a time. The outermost element is checked against this
 * handler's own name, and the first child element picks the alternative by numeric ID.
 * Alternatives 1 and 4 build nested objects and forward later events to those objects' own
 * handlers. The other alternatives gather text in textBuffer and decode it when their element
 * ends. The base class fields mLevel, mCurrState and mCurrElemID carry depth, parse state and the
 * chosen alternative between calls, and Init resets them before reuse.
 */
using System;
using ikvm.@internal;
using java.io;
using java.lang;
using java.math;
using org.xml.sax;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using Console = System.Console;
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
	internal class CharacterStringIdentificationSaxHandler : Asn1XerSaxHandler
	{
		/// <summary>
		/// Nested handler for alternatives 1 and 4. When it is set, events are forwarded to it
		/// until it reports that it is complete.
		/// </summary>
		internal Asn1XerSaxHandler childHandler;

		/// <summary>
		/// Text of the current simple alternative. It is cleared on every start element below the
		/// outermost level.
		/// </summary>
		internal StringBuffer textBuffer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Asn1XmlCHARACTER_STRING_identification identification;

		/// <summary>
		/// Names looked up by position in getElementID, so the order of entries set in the static
		/// constructor matters.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		/// <summary>
		/// Has no body of its own. Calling it makes the runtime run the static constructor first,
		/// which fills elementNames.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 159, 239, 77, 231, 80, 235, 30
		})]
		public CharacterStringIdentificationSaxHandler(Asn1XmlCHARACTER_STRING_identification identification)
		{
			this.identification = identification;
			childHandler = null;
			textBuffer = new StringBuffer();
		}

		[LineNumberTable(new byte[]
		{
			159, 130, 134, 31, 160, 68, 235, 102, 
			231, 50, 235, 10, 235, 86, 231, 60
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			// Maps names to IDs 1 to 6. The elementNames indices are deliberately out of order
			// relative to the IDs.
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					elementNames[0]
				}, false, 1),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[5]
				}, false, 2),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[1]
				}, false, 3),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[4]
				}, false, 4),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[2]
				}, false, 5),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[3]
				}, false, 6)
			};
			// Once an alternative has been chosen, any further child yields -1. startElement then
			// throws, or passes the element back to the caller when decoding as a group.
			if (mCurrElemID > 0)
			{
				return -1;
			}
			for (int num = 0; num < array.Length; num++)
			{
				if (array[num].matches(localName))
				{
					return array[num].getID();
				}
			}
			return -1;
		}

		[LineNumberTable(new byte[]
		{
			8, 232, 33, 236, 86, 236, 43, 31,
			11, 231, 57, 236, 114, 234, 4, 228,
			106, 232, 19, 231, 117, 225, 80, 236,
			56, 231, 59, 247, 25, 230, 105, 236,
			11, 236, 90, 236, 29, 231, 82, 230,
			87, 236, 59, 236, 96, 236, 82, 226,
			159, 169, 232, 160, 64, 240, 52, 236,
			33, 231, 103, 238, 32
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void startElement(string namespaceUri, string localName, string qName, Attributes attributes)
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
				// A child handler that accepts the event through consumeStartElement keeps it.
				// Otherwise the child is dropped and the element is handled here.
				if (childHandler == null || childHandler.isComplete() || !childHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
				{
					childHandler = null;
					if (mLevel == 1)
					{
						int elementID = getElementID(namespaceUri, localName, qName);
						if (elementID == -1)
						{
							if (isDecodingAsGroup())
							{
								// The element is left for the caller, and returning here skips the
								// mLevel++ so the depth does not change.
								mConsumedStartElement = false;
								return;
							}
							throw new Asn1XmlSaxUnexpElemExc(localName);
						}
						mCurrElemID = elementID;
						switch (mCurrElemID)
						{
						case 1:
						{
							Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XmlCHARACTER_STRING_identification_syntaxes();
							identification.set_syntaxes(syntaxes);
							childHandler = syntaxes.getSaxHandler();
							// Starting the child at level 0 lets the forwarded start element below
							// act as that child's own outermost element.
							childHandler.Init(0);
							break;
						}
						case 4:
						{
							Asn1XmlCHARACTER_STRING_identification_context_negotiation contextNegotiation = new Asn1XmlCHARACTER_STRING_identification_context_negotiation();
							identification.set_context_negotiation(contextNegotiation);
							childHandler = contextNegotiation.getSaxHandler();
							childHandler.Init(0);
							break;
						}
						}
					}
					if (childHandler != null)
					{
						childHandler.startElement(namespaceUri, localName, qName, attributes);
					}
				}
				// Below the outermost level each start discards earlier text, so only text inside
				// the latest element is kept.
				textBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel++;
		}

		[LineNumberTable(new byte[]
		{
			159, 150, 251, 160, 70, 232, 70, 245,
			54, 231, 71, 239, 49
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void characters(char[] ch, int start, int length)
		{
			// State 1 or 2 means no end tag has followed the last start tag. Text after a closing
			// tag, such as whitespace, is therefore ignored.
			if (mCurrState != 1 && mCurrState != 2)
			{
				return;
			}
			// Text directly under the outermost element is ignored, and only text inside an
			// alternative is kept.
			if (mLevel >= 2)
			{
				if (childHandler != null)
				{
					childHandler.characters(ch, start, length);
					return;
				}
				mCurrState = 2;
				textBuffer.append(ch, start, length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 142, 166, 245, 160, 68, 232, 25,
			238, 45, 244, 114, 236, 91, 236, 34,
			255, 7, 43, 149, 230, 54, 236, 112,
			242, 159, 181, 230, 94, 245, 85, 231,
			33, 237, 47, 243, 72, 227, 54, 242,
			106, 230, 38, 236, 76, 146, 227, 45,
			242, 160, 64, 230, 9, 255, 0, 91,
			226, 80, 226, 81, 242, 52, 168, 238,
			42, 237, 24, 234, 160, 75, 233, 58,
			232, 26, 238, 75, 244, 52, 231, 77
		}), Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void endElement(string namespaceUri, string localName, string qName)
		{
			// Decremented first, so level 1 here means a direct child of the outermost element is
			// closing. Example: the outermost start takes the level to 1 and a child start takes
			// it to 2. Its text is buffered, and its end takes the level back to 1 and decodes the
			// text.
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
					// An empty element leaves the state at 1, so it still counts as content and
					// decodes an empty string.
					bool hasContent = mCurrState == 1 || mCurrState == 2;
					switch (mCurrElemID)
					{
					case 2:
						if (hasContent)
						{
							Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
							identification.set_syntax(syntax);
							syntax.decodeXML(textBuffer.ToString(), null);
						}
						break;
					case 3:
						if (hasContent)
						{
							Asn1Integer presentationContextId = new Asn1Integer();
							identification.set_presentation_context_id(presentationContextId);
							presentationContextId.decodeXML(textBuffer.ToString(), null);
						}
						break;
					case 5:
						if (hasContent)
						{
							Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
							identification.set_transfer_syntax(transferSyntax);
							transferSyntax.decodeXML(textBuffer.ToString(), null);
						}
						break;
					case 6:
						if (hasContent)
						{
							// The created Asn1Null is not stored. Only set_fixed records this
							// alternative.
							new Asn1Null();
							identification.set_fixed();
						}
						break;
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAXException so they travel the normal SAX
					// error path, keeping only the message.
					throw new SAXException(ex.getMessage());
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
			// State 3 makes characters ignore text until the next start element.
			mCurrState = 3;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void endGroup()
		{
			// Dropping the child means later events are no longer forwarded to a nested
			// alternative.
			childHandler = null;
		}

		[LineNumberTable(new byte[]
		{
			27, 231, 29, 231, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(int level)
		{
			base.Init(level);
			// Clearing the child keeps a reused handler from forwarding events to a handler left
			// over from an earlier decode.
			childHandler = null;
		}

		/// <summary>
		/// Applies two XOR passes to each character, using keys that cycle every five positions. It
		/// then returns the interned string.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 96;
					break;
				case 1:
					key = 71;
					break;
				case 2:
					key = 15;
					break;
				case 3:
					key = 100;
					break;
				default:
					key = 119;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 125;
					break;
				case 1:
					key = 40;
					break;
				case 2:
					key = 26;
					break;
				case 3:
					key = 85;
					break;
				default:
					key = 62;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CharacterStringIdentificationSaxHandler()
		{
			// Base statics are set up before the names are built.
			Asn1XerSaxHandler.InitializeStatics();
			elementNames = new string[]
			{
				Unscramble("n\u0016{E(e\nf"),
				Unscramble("m\u001DpB,s\u001BtE r\u00018R&s\u001BpI=0\u0006q"),
				Unscramble("i\u001Dt_:{\ng\u001C:d\u0001aP1"),
				Unscramble("{\u0006mT-"),
				Unscramble("~\0{E,e\u001B8_,z\0aX(i\u0006z_"),
				Unscramble("n\u0016{E(e")
			};
		}
	}
}

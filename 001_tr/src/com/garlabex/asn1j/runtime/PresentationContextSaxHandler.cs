/*
 * Parses the XML (XER) form of a negotiation value that has two required child elements, a
 * presentation context id integer and a transfer syntax object identifier, and fills a
 * caller-supplied object with them. SAX callbacks drive the parse: startElement checks the outer
 * element and identifies each child in a fixed order, characters collects the child's text, and
 * endElement decodes that text into the matching field. endGroup then checks that both fields were
 * set, and Init clears the per-parse state so the handler can be reused.
 */
using IKVM.Attributes;
using java.lang;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	internal class PresentationContextSaxHandler : Asn1XerSaxHandler
	{
		private const byte PresentationContextIdElement = 1;

		private const byte TransferSyntaxElement = 2;

		/// <summary>
		/// Decode XORs each character with the entries at the same position modulo 5 in both key
		/// arrays.
		/// </summary>
		private static readonly char[] FirstKey = { '\u0076', '\u0061', 'C', '\u001f', '\u001b' };

		private static readonly char[] SecondKey = { '\u001a', 'C', '*', '\u001d', 'C' };

		public static void Noop()
		{
		}

		static PresentationContextSaxHandler()
		{
			Asn1XerSaxHandler.InitializeStatics();
			string[] array = new string[4];
			array[0] = Decode("");
			array[1] = Decode("\u001cP\fq=\u0002V\bv1\u0003LDa7\u0002V\fz,AK\r");
			array[2] = Decode("\u001cP\fq=\u0002V\bv1\u0003L6a7\u0002V\fz,3K\r");
			array[3] = Decode("");
			elementNames = array;
		}

		/// <summary>
		/// Each character is XORed with both keys, cycling every five positions, and the result is
		/// interned, so equal inputs give the same string instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ FirstKey[i % 5] ^ SecondKey[i % 5]);
			}
			return string.Intern(new string(chars));
		}

		internal StringBuffer TextBuffer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Asn1XmlCHARACTER_STRING_identification_context_negotiation mDecodeObj;

		/// <summary>
		/// Index of the last child matched in getElementID; -1 means none yet, so children are
		/// accepted only in order and at most once.
		/// </summary>
		private int lastElementIndex;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		[LineNumberTable(new byte[]
		{
			159, 169, 239, 45, 235, 102,
			231, 47
		})]
		public PresentationContextSaxHandler(Asn1XmlCHARACTER_STRING_identification_context_negotiation asn1XmlCHARACTER_STRING_identification_context_negotiation)
		{
			mDecodeObj = asn1XmlCHARACTER_STRING_identification_context_negotiation;
			TextBuffer = new StringBuffer();
			lastElementIndex = -1;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 134, 166, 255, 28, 53, 238, 89,
			235, 35, 231, 51, 235, 110, 234, 61,
			227, 29, 231, 75
		})]
		protected internal virtual int getElementID(string text, string text2, string text3)
		{
			int num = 0;
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[2]
			{
				new Asn1XerElemInfo(new string[1] { elementNames[1] }, false, PresentationContextIdElement),
				new Asn1XerElemInfo(new string[1] { elementNames[0] }, false, TransferSyntaxElement)
			};
			// The scan starts after the last match. For example, after the first child matched
			// (index 0), only index 1 is tried. Neither entry is optional, so the first non-match
			// stops the loop and yields -1, which also rejects a child that appears out of order.
			for (int i = lastElementIndex + 1; i < array.Length; i++)
			{
				if (array[i].matches(text2))
				{
					lastElementIndex = i;
					return array[i].getID();
				}
				if (!array[i].isOptional() && num == 0)
				{
					break;
				}
				if (num != 0)
				{
					break;
				}
			}
			return -1;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 164, 232, 54, 233, 97, 236, 61,
			233, 45, 138, 228, 60, 232, 75, 231,
			76, 225, 48, 236, 45, 135, 236, 90,
			231, 31, 238, 70
		})]
		public override void startElement(string text, string text2, string text3, Attributes attributes)
		{
			// Level 0 is the outer element, level 1 its children. The text buffer is cleared for
			// every nested element so the text of one child never carries into the next.
			if (mLevel == 0)
			{
				if (!matchXMLElemName(text2))
				{
					throw new Asn1XmlSaxUnexpElemExc(text2);
				}
			}
			else
			{
				if (mLevel == 1)
				{
					int num2 = getElementID(text, text2, text3);
					if (num2 == -1)
					{
						// When decoding as part of a group, an unknown child is left unconsumed
						// rather than rejected.
						if (isDecodingAsGroup())
						{
							mConsumedStartElement = false;
							return;
						}
						throw new Asn1XmlSaxUnexpElemExc(text2);
					}
					mCurrElemID = num2;
				}
				TextBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel++;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 155, 219, 231, 103, 239, 41
		})]
		public override void characters(char[] array, int num, int num2)
		{
			if (mCurrState == 1 || mCurrState == 2)
			{
				// Only text inside a child (depth 2 or more) is kept; whitespace between children
				// at level 1 is ignored.
				if (mLevel >= 2)
				{
					mCurrState = 2;
					TextBuffer.append(array, num, num2);
				}
			}
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 135, 134, 245, 74, 44, 140, 250,
			74, 245, 15, 240, 109, 255, 0, 55,
			242, 44, 240, 52, 255, 15, 74, 226,
			49, 226, 118, 242, 40, 231, 47
		})]
		public override void endElement(string text, string text2, string text3)
		{
			int num = 0;
			mLevel--;
			if (mLevel == 0)
			{
				setComplete();
			}
			// Back at level 1, a child has just closed, so its buffered text is decoded into the
			// field chosen by mCurrElemID.
			if (mLevel == 1)
			{
				try
				{
					switch (mCurrElemID)
					{
					case PresentationContextIdElement:
						if (mCurrState == 1 || mCurrState == 2)
						{
							mDecodeObj.presentation_context_id = new Asn1Integer();
							mDecodeObj.presentation_context_id.decodeXML(TextBuffer.toString(), null);
							if (num != 0)
							{
								mDecodeObj.transfer_syntax = new Asn1ObjectIdentifier();
								mDecodeObj.transfer_syntax.decodeXML(TextBuffer.toString(), null);
							}
						}
						break;
					case TransferSyntaxElement:
						if (mCurrState == 1 || mCurrState == 2)
						{
							mDecodeObj.transfer_syntax = new Asn1ObjectIdentifier();
							mDecodeObj.transfer_syntax.decodeXML(TextBuffer.toString(), null);
						}
						break;
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAXException so they propagate through the
					// SAX parser.
					throw new SAXException(ex.getMessage());
				}
			}
			mCurrState = 3;
		}

		[Throws(new string[] { "org.xml.sax.SAXException" })]
		[LineNumberTable(new byte[]
		{
			159, 176, 237, 49, 242, 97, 237, 48,
			242, 82, 173
		})]
		public override void endGroup()
		{
			// Both children are required, so a missing one fails here.
			if (mDecodeObj.presentation_context_id == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(elementNames[2]);
			}
			if (mDecodeObj.transfer_syntax == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(elementNames[3]);
			}
			Asn1XmlCHARACTER_STRING_identification_context_negotiation.a(mDecodeObj, null);
		}

		[LineNumberTable(new byte[]
		{
			159, 185, 231, 69, 236, 21, 12
		})]
		public override void Init(int num)
		{
			// Resets the match position and clears both fields so a reused handler does not see
			// values from an earlier parse.
			base.Init(num);
			lastElementIndex = -1;
			mDecodeObj.presentation_context_id = null;
			mDecodeObj.transfer_syntax = null;
		}
	}
}

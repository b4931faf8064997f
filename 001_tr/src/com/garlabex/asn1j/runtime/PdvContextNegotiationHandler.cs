/*
 * Handles SAX events for the XER (XML) form of an embedded-PDV context-negotiation value and fills
 * in the negotiation object passed in. startElement checks the outer element name and accepts at
 * most two child elements in a fixed order, choosing which one by getElementID. characters
 * collects a child's text, and endElement decodes that text into an integer or object-identifier
 * field. endGroup throws if either field is still null, and Init clears the state so the handler
 * can be reused.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	internal class PdvContextNegotiationHandler : Asn1XerSaxHandler
	{
		private const byte PresentationContextIdElementId = 1;
		private const byte TransferSyntaxElementId = 2;
		/// <summary>
		/// Position in the getElementID table of the last child matched, or -1 before any; later
		/// children are only searched for after this position.
		/// </summary>
		private int elementIndex;
		/// <summary>
		/// Text of the current child; cleared at each nested start and appended to by characters.
		/// </summary>
		internal StringBuffer textBuffer;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Asn1XmlEmbeddedPDV_identification_context_negotiation negotiation;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		public static void EmptyInit()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 182, 239, 80, 235, 27, 231, 98
		})]
		public PdvContextNegotiationHandler(Asn1XmlEmbeddedPDV_identification_context_negotiation negotiation)
		{
			this.negotiation = negotiation;
			this.textBuffer = new StringBuffer();
			this.elementIndex = -1;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 140, 70, 255, 28, 89, 238, 37, 235, 108,
			231, 35, 235, 90, 234, 53, 227, 42, 231, 70
		})]
		protected internal virtual int getElementID(string uri, string localName, string qName)
		{
			bool flag = false;
			// Both entries are marked non-optional, so a child that fails to match the next
			// expected entry stops the search.
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					PdvContextNegotiationHandler.elementNames[3]
				}, false, 1),
				new Asn1XerElemInfo(new string[]
				{
					PdvContextNegotiationHandler.elementNames[2]
				}, false, 2)
			};
			// Example: with elementIndex -1, a first child matching entry 0 returns ID 1 and sets
			// the index to 0; a second child is then checked only against entry 1.
			int num = this.elementIndex + 1;
			while (num < array.Length)
			{
				if (array[num].matches(localName))
				{
					this.elementIndex = num;
					return array[num].getID();
				}
				if (!array[num].isOptional() && !flag)
				{
					break;
				}
				num++;
				if (flag)
				{
					break;
				}
			}
			return -1;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 180, 232, 52, 233, 48, 236, 72, 233, 71,
			202, 228, 90, 232, 55, 231, 53, 225, 46, 236,
			90, 231, 44, 236, 56, 231, 83, 238, 42
		})]
		public override void startElement(string uri, string localName, string qName, Attributes attributes)
		{
			// Level 0 is the wrapper element; only its name is checked.
			if (base.mLevel == 0)
			{
				if (!base.matchXMLElemName(localName))
				{
					string s = localName;
					throw new Asn1XmlSaxUnexpElemExc(s);
				}
			}
			else
			{
				if (base.mLevel == 1)
				{
					int num = this.getElementID(uri, localName, qName);
					if (num == -1)
					{
						// When decoding as a group, an unknown child is left unconsumed rather
						// than rejected.
						if (this.isDecodingAsGroup())
						{
							base.mConsumedStartElement = false;
							return;
						}
						string s2 = localName;
						throw new Asn1XmlSaxUnexpElemExc(s2);
					}
					else
					{
						base.mCurrElemID = num;
					}
				}
				// Reached for any element below the wrapper, so deeper elements also clear the
				// buffer.
				this.textBuffer.setLength(0);
			}
			base.mCurrState = 1;
			base.mLevel++;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 179, 251, 29, 231, 110, 175
		})]
		public override void characters(char[] ch, int start, int length)
		{
			if (base.mCurrState == 1 || base.mCurrState == 2)
			{
				// Text is kept only inside a child, not between children at level 1.
				if (base.mLevel >= 2)
				{
					base.mCurrState = 2;
					this.textBuffer.append(ch, start, length);
				}
			}
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 129, 70, 245, 54, 236, 23, 236, 112, 250,
			39, 245, 79, 240, 28, 255, 0, 92, 242, 74,
			240, 28, 255, 15, 72, 226, 105, 226, 54, 242,
			42, 231, 99
		})]
		public override void endElement(string uri, string localName, string qName)
		{
			bool flag = false;
			int level = base.mLevel - 1;
			base.mLevel = level;
			if (level == 0)
			{
				base.setComplete();
			}
			// After the decrement, level 1 means a child has just closed, so its collected text is
			// decoded by the element ID set in startElement.
			if (base.mLevel == 1)
			{
				try
				{
					int elementId = base.mCurrElemID;
					bool decodeTransferSyntax = elementId == 2;
					// State 1 means no text arrived, so an empty string is decoded.
					if (elementId == 1 && (base.mCurrState == 1 || base.mCurrState == 2))
					{
						this.negotiation.presentation_context_id = new Asn1Integer();
						this.negotiation.presentation_context_id.decodeXML(this.textBuffer.toString(), null);
						decodeTransferSyntax = flag;
					}
					if (decodeTransferSyntax && (base.mCurrState == 1 || base.mCurrState == 2))
					{
						this.negotiation.transfer_syntax = new Asn1ObjectIdentifier();
						this.negotiation.transfer_syntax.decodeXML(this.textBuffer.toString(), null);
					}
				}
				catch (Asn1Exception ex)
				{
					string s = ex.getMessage();
					// Decode failures are rethrown as SAX exceptions.
					throw new SAXException(s);
				}
			}
			// State 3 stops characters from appending until the next startElement.
			base.mCurrState = 3;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 187, 237, 35, 242, 78, 141, 242, 36, 237,
			71
		})]
		public override void endGroup()
		{
			// Both fields are required, and a missing one is reported with its stored element
			// name.
			if (this.negotiation.presentation_context_id == null)
			{
				string s = PdvContextNegotiationHandler.elementNames[0];
				throw new Asn1XmlSaxMisReqElemExc(s);
			}
			if (this.negotiation.transfer_syntax == null)
			{
				string s2 = PdvContextNegotiationHandler.elementNames[1];
				throw new Asn1XmlSaxMisReqElemExc(s2);
			}
			Asn1XmlEmbeddedPDV_identification_context_negotiation.a(this.negotiation, (Asn1XerSaxHandler)null);
		}

		[LineNumberTable(new byte[]
		{
			159, 170, 231, 43, 140, 236, 82
		})]
		public override void Init(int value)
		{
			base.Init(value);
			// Clears the match position and both fields so a reused handler starts over.
			this.elementIndex = -1;
			this.negotiation.presentation_context_id = null;
			this.negotiation.transfer_syntax = null;
		}

		private static string Unmask(string value, int key0, int key1, int key2, int key3, int key4)
		{
			// XORs each character with one of five keys, cycling by index modulo 5; index 7, for
			// example, uses key2. The result is interned.
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = key0;
					break;
				case 1:
					key = key1;
					break;
				case 2:
					key = key2;
					break;
				case 3:
					key = key3;
					break;
				default:
					key = key4;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		private static string DecodeName(string value)
		{
			// Two passes with different key sets, the second applied to the output of the first.
			return Unmask(Unmask(value, 55, 5, 71, 77, 30), 119, 2, 55, 19, 45);
		}

		static PdvContextNegotiationHandler()
		{
			// Base statics are initialised before this class fills its element-name table, which
			// getElementID and endGroup index.
			Asn1XerSaxHandler.InitializeStatics();
			string[] array = new string[4];
			array[0] = DecodeName("0u\u0015-V.s\u0011*Z/i/=\\.s\u0015&G\u001Fn\u0014");
			array[1] = DecodeName("");
			array[2] = DecodeName("4u\u00110@&b\u0002s@9i\u0004?K");
			array[3] = DecodeName("0u\u0015-V.s\u0011*Z/i]=\\.s\u0015&Gmn\u0014");
			PdvContextNegotiationHandler.elementNames = array;
		}
	}
}

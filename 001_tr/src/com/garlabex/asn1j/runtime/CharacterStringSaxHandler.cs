/*
 * Decodes the XML form of a character-string identification syntaxes value from SAX events,
 * filling the abstract and transfer object identifiers of the syntaxes object given to the
 * constructor. startElement accepts the outer element at level 0 and, at level 1, matches child
 * names in a fixed order through getElementID. characters collects text only while inside a child,
 * and endElement decodes that text into the matching identifier when the child closes. mLevel,
 * mCurrState and mCurrElemID are inherited state shared by these callbacks. endGroup checks that
 * both identifiers arrived, and Init clears everything so one handler can decode again.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	internal class CharacterStringSaxHandler : Asn1XerSaxHandler
	{
		private const byte AbstractElementId = 1;

		private const byte TransferElementId = 2;

		/// <summary>
		/// Index of the last child entry matched in getElementID; -1 means none yet, so matching
		/// starts at the first entry.
		/// </summary>
		private int lastElementIndex;

		/// <summary>
		/// Holds the text of the current child element; cleared by each nested startElement and
		/// read by endElement.
		/// </summary>
		internal StringBuffer TextBuffer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] ElementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Placeholder()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			239,
			88,
			235,
			33,
			39
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CharacterStringSaxHandler(Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes)
		{
			this.syntaxes = syntaxes;
			this.TextBuffer = new StringBuffer();
			this.lastElementIndex = -1;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			174,
			251,
			51,
			231,
			95,
			239,
			57
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void characters(char[] ch, int start, int length)
		{
			// State 1 follows a start tag and state 2 follows earlier text; endElement sets state
			// 3, so text between elements is ignored.
			if (this.mCurrState != 1 && this.mCurrState != 2)
			{
				return;
			}
			// Level 2 or deeper means the text lies inside a child element rather than directly
			// inside the outer wrapper.
			if (this.mLevel >= 2)
			{
				this.mCurrState = 2;
				this.TextBuffer.append(ch, start, length);
			}
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			138,
			70,
			245,
			83,
			236,
			55,
			236,
			78,
			250,
			54,
			245,
			86,
			240,
			59,
			255,
			0,
			26,
			242,
			91,
			240,
			42,
			255,
			15,
			70,
			226,
			46,
			226,
			75,
			242,
			99,
			231,
			60
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endElement(string uri, string localName, string qName)
		{
			this.mLevel--;
			// Closing the outer element brings the level back to 0 and finishes the value; closing
			// a child brings it to 1 and decodes the child's text.
			if (this.mLevel == 0)
			{
				this.setComplete();
			}
			else if (this.mLevel == 1)
			{
				try
				{
					if (this.mCurrState == 1 || this.mCurrState == 2)
					{
						switch (this.mCurrElemID)
						{
						case AbstractElementId:
							this.syntaxes.abstract_ = new Asn1ObjectIdentifier();
							this.syntaxes.abstract_.decodeXML(this.TextBuffer.toString(), null);
							break;
						case TransferElementId:
							this.syntaxes.transfer = new Asn1ObjectIdentifier();
							this.syntaxes.transfer.decodeXML(this.TextBuffer.toString(), null);
							break;
						}
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding errors are rethrown as SAXException with the same message so they
					// can pass through the SAX parser callbacks.
					throw new SAXException(Throwable.instancehelper_getMessage(ex));
				}
			}
			// Marks that an end tag was just seen, so characters ignores text until the next start
			// tag.
			this.mCurrState = 3;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			142,
			102,
			255,
			28,
			87,
			238,
			97,
			235,
			34,
			231,
			44,
			235,
			98,
			234,
			44,
			227,
			72,
			231,
			91
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getElementID(string uri, string localName, string qName)
		{
			// Entries in the order they must appear: abstract with ID 1, then transfer with ID 2.
			Asn1XerElemInfo[] elements = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					CharacterStringSaxHandler.ElementNames[0]
				}, false, 1),
				new Asn1XerElemInfo(new string[]
				{
					CharacterStringSaxHandler.ElementNames[1]
				}, false, 2)
			};
			// The search resumes after the last match, which enforces order: after abstract,
			// lastElementIndex is 0, so only transfer is tried next; a non-optional entry that
			// does not match stops the loop and -1 is returned.
			int index = this.lastElementIndex + 1;
			while (index < elements.Length)
			{
				if (elements[index].matches(localName))
				{
					this.lastElementIndex = index;
					return elements[index].getID();
				}
				if (!elements[index].isOptional())
				{
					break;
				}
				index++;
			}
			return -1;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			154,
			237,
			90,
			242,
			34,
			237,
			105,
			242,
			61,
			237,
			71
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endGroup()
		{
			// Both identifiers are required; a missing one raises an error naming that element.
			if (this.syntaxes.abstract_ == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(CharacterStringSaxHandler.ElementNames[0]);
			}
			if (this.syntaxes.transfer == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(CharacterStringSaxHandler.ElementNames[1]);
			}
			Asn1XmlCHARACTER_STRING_identification_syntaxes.a(this.syntaxes, (Asn1XerSaxHandler)null);
		}

		[LineNumberTable(new byte[]
		{
			4,
			231,
			44,
			236,
			47,
			236,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(int level)
		{
			base.Init(level);
			// Clearing the identifiers lets endGroup detect missing children when the handler is
			// reused.
			this.lastElementIndex = -1;
			this.syntaxes.abstract_ = null;
			this.syntaxes.transfer = null;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			179,
			232,
			31,
			233,
			75,
			236,
			94,
			233,
			44,
			234,
			70,
			132,
			232,
			82,
			231,
			35,
			225,
			47,
			236,
			82,
			231,
			44,
			172,
			231,
			86,
			238,
			75
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startElement(string uri, string localName, string qName, Attributes attributes)
		{
			// At level 0 only the wrapper element's own name is accepted.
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
					int elementId = this.getElementID(uri, localName, qName);
					if (elementId == -1)
					{
						// Inside a group an unknown name is left unconsumed for another handler
						// and mLevel is not raised; otherwise it is an error.
						if (this.isDecodingAsGroup())
						{
							this.mConsumedStartElement = false;
							return;
						}
						throw new Asn1XmlSaxUnexpElemExc(localName);
					}
					else
					{
						this.mCurrElemID = elementId;
					}
				}
				// Text is reset for every nested start tag, deeper levels included.
				this.TextBuffer.setLength(0);
			}
			this.mCurrState = 1;
			this.mLevel++;
		}

		static CharacterStringSaxHandler()
		{
			Asn1XerSaxHandler.InitializeStatics();
			string[] names = new string[3];
			names[0] = "abstract";
			names[1] = "transfer";
			names[2] = "syntax";
			CharacterStringSaxHandler.ElementNames = names;
		}
	}
}

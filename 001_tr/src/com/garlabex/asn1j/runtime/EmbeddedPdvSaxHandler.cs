/*
 * Builds an embedded-PDV value from SAX callbacks. startElement, characters and endElement track
 * nesting depth in mLevel, match each direct child element against an ordered list of three names,
 * and fill the pdv supplied at construction. The identification child is handed to a nested
 * handler that receives the events until it reports completion. The descriptor and data-value
 * children are collected as text and decoded when their end tag arrives. Init clears the child
 * cursor, the nested handler and all three pdv fields, and endGroup checks that the required parts
 * were seen.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.garlabex.asn1j.runtime
{
	internal class EmbeddedPdvSaxHandler : Asn1XerSaxHandler
	{
		private const byte IdentificationId = 1;

		private const byte DataValueDescriptorId = 2;

		private const byte DataValueId = 3;

		/// <summary>
		/// Index of the last matched child in the ordered element list, or -1 before any match.
		/// Matching resumes after it, so children must appear in order.
		/// </summary>
		private int lastElementIndex;

		/// <summary>
		/// Nested handler receiving events for the identification subtree; null while text is
		/// collected locally.
		/// </summary>
		internal Asn1XerSaxHandler childHandler;

		/// <summary>
		/// Holds the character data of the current child. It is cleared at each child start tag and
		/// read at that child's end tag.
		/// </summary>
		internal java.lang.StringBuffer textBuffer;

		private readonly Asn1XmlEmbeddedPDV pdv;

		/// <summary>
		/// Filled once by the static constructor; matching uses entries 0, 2 and 3.
		/// </summary>
		private static readonly string[] elementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void NoOp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmbeddedPdvSaxHandler(Asn1XmlEmbeddedPDV pdv)
		{
			this.pdv = pdv;
			this.childHandler = null;
			this.textBuffer = new java.lang.StringBuffer();
			this.lastElementIndex = -1;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getElementID(string uri, string localName, string qName)
		{
			bool flag = false;
			// Ordered candidate children. Only the second is optional, so the search may skip it
			// but cannot skip the first or third.
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSaxHandler.elementNames[0]
				}, false, IdentificationId),
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSaxHandler.elementNames[2]
				}, true, DataValueDescriptorId),
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSaxHandler.elementNames[3]
				}, false, DataValueId)
			};
			// Scans forward from the slot after the last match. Example: after identification
			// (index 0) matches, the scan starts at 1. For the data-value name, index 1 is
			// optional, so the loop moves on to 2 and matches. For an unknown name, the required
			// entry at 2 stops the scan and -1 is returned.
			for (int index = this.lastElementIndex + 1; index < array.Length; index++)
			{
				if (array[index].matches(localName))
				{
					this.lastElementIndex = index;
					int result = array[index].getID();
					return result;
				}
				if (!array[index].isOptional() && !flag)
				{
					break;
				}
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startElement(string uri, string localName, string qName, org.xml.sax.Attributes attributes)
		{
			// Depth 0 is the enclosing element itself, whose name must match this handler's
			// expected name.
			if (this.mLevel == 0)
			{
				if (!this.matchXMLElemName(localName))
				{
					throw new Asn1XmlSaxUnexpElemExc(localName);
				}
			}
			else
			{
				// A live nested handler gets first chance at the start tag. If it is missing,
				// finished or returns false, this handler takes over.
				if (this.childHandler == null || this.childHandler.isComplete() || !this.childHandler.consumeStartElement(uri, localName, qName, attributes))
				{
					this.childHandler = null;
					if (this.mLevel == 1)
					{
						int elementID = this.getElementID(uri, localName, qName);
						if (elementID == -1)
						{
							// When decoding as a group, an unknown element ends this group instead
							// of failing. The tag is marked as not consumed and mLevel is left
							// unchanged.
							if (this.isDecodingAsGroup())
							{
								this.mConsumedStartElement = false;
								return;
							}
							throw new Asn1XmlSaxUnexpElemExc(localName);
						}
						this.mCurrElemID = elementID;
						if (this.mCurrElemID == IdentificationId)
						{
							this.pdv.identification = new Asn1XmlEmbeddedPDV_identification();
							this.childHandler = this.pdv.identification.getSaxHandler();
							// The child handler starts at level 0 and then receives this same
							// start tag, so it treats the identification element as its own outer
							// element.
							this.childHandler.Init(0);
						}
					}
					if (this.childHandler != null)
					{
						this.childHandler.startElement(uri, localName, qName, attributes);
					}
				}
				this.textBuffer.setLength(0);
			}
			this.mCurrState = 1;
			this.mLevel++;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void characters(char[] ch, int start, int length)
		{
			// Text is kept only after a start tag or more text (states 1 and 2), not after an end
			// tag, so text between children is dropped.
			if (this.mCurrState != 1 && this.mCurrState != 2)
			{
				return;
			}
			// Text at level 1 lies directly inside the outer element and is ignored.
			if (this.mLevel < 2)
			{
				return;
			}
			if (this.childHandler != null)
			{
				this.childHandler.characters(ch, start, length);
				return;
			}
			this.mCurrState = 2;
			this.textBuffer.append(ch, start, length);
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endElement(string uri, string localName, string qName)
		{
			bool flag = false;
			// Decrementing first makes mLevel the depth of the element being closed: 0 is the
			// outer element, 1 a direct child.
			this.mLevel--;
			if (this.mLevel == 0)
			{
				if (this.childHandler != null)
				{
					this.childHandler.endElement(uri, localName, qName);
					if (this.childHandler.isComplete())
					{
						this.childHandler = null;
					}
				}
				this.setComplete();
				if (!flag)
				{
					this.mCurrState = 3;
					return;
				}
			}
			if (this.mLevel == 1)
			{
				try
				{
					int currElemID = this.mCurrElemID;
					bool decodeDataValue = currElemID == DataValueId;
					// State 1 or 2 means no nested end tag came since this child's start, so the
					// buffer holds its whole text.
					if (currElemID == DataValueDescriptorId && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						this.pdv.data_value_descriptor = new Asn1ObjectDescriptor();
						this.pdv.data_value_descriptor.decodeXML(this.textBuffer.toString(), null);
						// A descriptor is never also decoded as data-value.
						decodeDataValue = flag;
					}
					if (decodeDataValue && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						this.pdv.data_value = new Asn1OctetString();
						this.pdv.data_value.decodeXML(this.textBuffer.toString(), null);
					}
				}
				catch (Asn1Exception ex)
				{
					// Decoding failures are rethrown as SAX exceptions carrying the same message.
					throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(ex));
				}
				if (this.childHandler != null)
				{
					this.childHandler.endElement(uri, localName, qName);
					if (this.childHandler.isComplete())
					{
						this.childHandler = null;
					}
				}
				this.mCurrState = 3;
				return;
			}
			// Deeper end tags belong to the identification subtree and matter only to the nested
			// handler.
			if (this.mLevel >= 2 && this.childHandler != null)
			{
				this.childHandler.endElement(uri, localName, qName);
				if (this.childHandler.isComplete())
				{
					this.childHandler = null;
				}
			}
			this.mCurrState = 3;
		}

		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endGroup()
		{
			// Identification and data-value are required, while a missing descriptor is accepted.
			if (this.pdv.identification == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(EmbeddedPdvSaxHandler.elementNames[0]);
			}
			if (this.pdv.data_value == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(EmbeddedPdvSaxHandler.elementNames[1]);
			}
			Asn1XmlEmbeddedPDV.a(this.pdv, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(int level)
		{
			// Resets the base state for the given level, then this handler's cursor and the pdv
			// fields, so an earlier decode leaves nothing behind.
			base.Init(level);
			this.lastElementIndex = -1;
			this.childHandler = null;
			this.pdv.identification = null;
			this.pdv.data_value_descriptor = null;
			this.pdv.data_value = null;
		}

		static EmbeddedPdvSaxHandler()
		{
			Asn1XerSaxHandler.InitializeStatics();
			string[] array = new string[4];
			array[0] = EmbeddedPdvSaxHandler.DecodeName("8d5.98f9#,%i?.");
			array[1] = EmbeddedPdvSaxHandler.DecodeName("5a$!\u0012'a<5(");
			array[2] = EmbeddedPdvSaxHandler.DecodeName("5a$!`'a<5(|d53.#i 4\"#");
			array[3] = EmbeddedPdvSaxHandler.DecodeName("5a$!`'a<5(");
			EmbeddedPdvSaxHandler.elementNames = array;
		}

		/// <summary>
		/// Rebuilds a name by XOR-ing each character with FirstMask, then with SecondMask, both
		/// chosen by the character's position modulo 5; each pass's result is interned.
		/// </summary>
		private static string DecodeName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ EmbeddedPdvSaxHandler.FirstMask(index % 5));
			}
			string firstPass = string.Intern(new string(chars));
			chars = firstPass.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ EmbeddedPdvSaxHandler.SecondMask(index % 5));
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Position 4 takes the default branch, since positions only run from 0 to 4.
		/// </summary>
		private static int FirstMask(int position)
		{
			switch (position)
			{
			case 0:
				return 103;
			case 1:
				return 85;
			case 2:
				return 23;
			case 3:
				return 110;
			default:
				return 72;
			}
		}

		private static int SecondMask(int position)
		{
			switch (position)
			{
			case 0:
				return 54;
			case 1:
				return 85;
			case 2:
				return 71;
			case 3:
				return 46;
			default:
				return 5;
			}
		}
	}
}

/*
 * Parses an XML element with two child elements, which must come in a fixed order, into the
 * abstract_ and transfer object identifiers of the owner object given to the constructor. The
 * parser calls startElement, characters and endElement, and mLevel tracks how deep the nesting is.
 * Level 0 is the wrapping element, and children at level 1 are matched in order by getElementID.
 * Text inside a child collects in TextBuffer until the child closes, and is then parsed as an
 * object identifier. mCurrState records whether the last event opened an element (1), read text
 * (2) or closed an element (3), and Init clears the per-pass state.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	internal class EmbeddedPdvSyntaxesSaxHandler : Asn1XerSaxHandler
	{
		static EmbeddedPdvSyntaxesSaxHandler()
		{
			// The names are set only after the base statics are initialized, and each entry goes
			// through Unscramble twice, first with the first mask set and then with the second.
			Asn1XerSaxHandler.InitializeStatics();
			string[] array = new string[3];
			array[0] = EmbeddedPdvSyntaxesSaxHandler.Unscramble(EmbeddedPdvSyntaxesSaxHandler.Unscramble("8\u001Feqf*\u0008v", false), true);
			array[1] = EmbeddedPdvSyntaxesSaxHandler.Unscramble(EmbeddedPdvSyntaxesSaxHandler.Unscramble("-\u000Fwkg-\u000Ep@", false), true);
			array[2] = EmbeddedPdvSyntaxesSaxHandler.Unscramble(EmbeddedPdvSyntaxesSaxHandler.Unscramble("-\u000Fwkg-\u000Ep", false), true);
			EmbeddedPdvSyntaxesSaxHandler.names = array;
		}

		/// <summary>
		/// XORs each character with a mask chosen by its position modulo 5, so the pattern repeats
		/// every five characters, and returns the interned result.
		/// </summary>
		private static string Unscramble(string text, bool second)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ EmbeddedPdvSyntaxesSaxHandler.Mask(i % 5, second));
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Gives the XOR value for positions 0 to 4, and the flag selects one of two mask sets;
		/// position 4 takes the default branch.
		/// </summary>
		private static int Mask(int position, bool second)
		{
			switch (position)
			{
				case 0:
					return second ? 106 : 38;
				case 1:
					return second ? 46 : 67;
				case 2:
					return second ? 72 : 76;
				case 3:
					return second ? 7 : 24;
				default:
					return second ? 83 : 70;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			158,
			239,
			81,
			203,
			231,
			29
		})]
		public EmbeddedPdvSyntaxesSaxHandler(Asn1XerEmbeddedPDV_identification_syntaxes owner)
		{
			this.syntaxes = owner;
			this.TextBuffer = new StringBuffer();
			// Starting at -1 makes the first lookup in getElementID look at slot 0.
			this.lastIndex = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			137,
			102,
			255,
			28,
			99,
			238,
			59,
			139,
			231,
			25,
			235,
			95,
			234,
			69,
			227,
			24,
			231,
			74
		})]
		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			int showOffset = 0;
			// Slot 0 returns ID 1, which endElement uses for abstract_, and slot 1 returns ID 2,
			// which it uses for transfer.
			Asn1XerElemInfo[] elements = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSyntaxesSaxHandler.names[2]
				}, false, 1),
				new Asn1XerElemInfo(new string[]
				{
					EmbeddedPdvSyntaxesSaxHandler.names[0]
				}, false, 2)
			};
			// The search resumes just after the last matched slot, so children are accepted only
			// in order. For example, with lastIndex -1 only slot 0 is tried; once it matches, the
			// next call tries slot 1, and after that index 2 is past the end, so the method
			// returns -1.
			int index = this.lastIndex + 1;
			while (true)
			{
			    if (index >= elements.Length)
			    {
			        break;
			    }
			    if (elements[index].matches(localName))
			    {
			        this.lastIndex = index;
			        return elements[index].getID();
			    }
			    // showOffset is always 0 here, so a slot that is not optional and does not match
			    // ends the search instead of being skipped.
			    if (!elements[index].isOptional() && showOffset == 0)
			    {
			        break;
			    }
			    else
			    {
			        index++;
			        if (showOffset != 0)
			        {
			            break;
			        }
			    }
			}
			return -1;
		}

		[LineNumberTable(new byte[]
		{
			159,
			159,
			232,
			60,
			233,
			52,
			236,
			115,
			233,
			55,
			234,
			61,
			228,
			73,
			232,
			18,
			231,
			95,
			225,
			34,
			236,
			72,
			231,
			80,
			236,
			84,
			231,
			24,
			238,
			75
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void startElement(string namespaceUri, string localName, string qName, org.xml.sax.Attributes attributes)
		{
			// At depth 0 only the wrapping element's own name is accepted.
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
					int num = this.getElementID(namespaceUri, localName, qName);
					if (num == -1)
					{
						// When decoding as a group, an unknown child is left unconsumed and the
						// method returns before mLevel is incremented, so the depth is not
						// changed.
						if (this.isDecodingAsGroup())
						{
							this.mConsumedStartElement = false;
							return;
						}
						throw new Asn1XmlSaxUnexpElemExc(localName);
					}
					else
					{
						this.mCurrElemID = num;
					}
				}
				// The buffer is cleared for every element below the wrapper, so text from an
				// earlier child cannot leak into the next one.
				this.TextBuffer.setLength(0);
			}
			this.mCurrState = 1;
			this.mLevel++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			183,
			251,
			48,
			231,
			78,
			239,
			79
		})]
		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void characters(char[] buffer, int start, int length)
		{
			if (this.mCurrState == 1 || this.mCurrState == 2)
			{
				// Text is kept only inside a child element, at depth 2 or more, and never directly
				// under the wrapper.
				if (this.mLevel >= 2)
				{
					this.mCurrState = 2;
					this.TextBuffer.append(buffer, start, length);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			135,
			102,
			245,
			81,
			236,
			41,
			236,
			83,
			154,
			245,
			75,
			240,
			45,
			255,
			0,
			58,
			242,
			45,
			240,
			58,
			127,
			15,
			226,
			73,
			226,
			80,
			242,
			60,
			231,
			94
		})]
		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void endElement(string namespaceUri, string localName, string qName)
		{
			int showOffset = 0;
			// The depth is decremented first, so after closing a child the value is 1 and after
			// closing the wrapper it is 0.
			int level = --this.mLevel;
			if (level == 0)
			{
				this.setComplete();
			}
			else if (this.mLevel == 1)
			{
				try
				{
					// Only one field is set per child: ID 1 fills abstract_ and clears
					// decodeTransfer, while ID 2 fills transfer.
					bool decodeTransfer = this.mCurrElemID == 2;
					if (this.mCurrElemID == 1 && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						this.syntaxes.abstract_ = new Asn1ObjectIdentifier();
						this.syntaxes.abstract_.decodeXER(this.TextBuffer.toString(), null);
						decodeTransfer = false;
					}
					if (decodeTransfer && (this.mCurrState == 1 || this.mCurrState == 2))
					{
						this.syntaxes.transfer = new Asn1ObjectIdentifier();
						this.syntaxes.transfer.decodeXER(this.TextBuffer.toString(), null);
					}
				}
				catch (Asn1Exception ex)
				{
					// Parse errors are rethrown as a SAXException carrying only the original
					// message.
					throw new SAXException(Throwable.instancehelper_getMessage(ex));
				}
			}
			this.mCurrState = 3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			166,
			13,
			242,
			89,
			237,
			43,
			242,
			47,
			237,
			93
		})]
		[Throws(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void endGroup()
		{
			// Both children are required, and the missing-element exception names the child that
			// was not seen.
			if (this.syntaxes.abstract_ == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(EmbeddedPdvSyntaxesSaxHandler.names[1]);
			}
			if (this.syntaxes.transfer == null)
			{
				throw new Asn1XmlSaxMisReqElemExc(EmbeddedPdvSyntaxesSaxHandler.names[0]);
			}
			Asn1XerEmbeddedPDV_identification_syntaxes.a(this.syntaxes, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			174,
			167,
			236,
			36,
			236,
			75
		})]
		public override void Init(int level)
		{
			base.Init(level);
			this.lastIndex = -1;
			// Clearing both fields lets endGroup detect children that were missing in this pass.
			this.syntaxes.abstract_ = null;
			this.syntaxes.transfer = null;
		}

		private const byte AbstractElemId = 1;

		private const byte TransferElemId = 2;

		/// <summary>
		/// Index of the slot in getElementID that matched last, or -1 before any child has matched.
		/// </summary>
		private int lastIndex;

		internal StringBuffer TextBuffer;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private Asn1XerEmbeddedPDV_identification_syntaxes syntaxes;

		[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static)]
		private static string[] names;
	}
}

/*
 * Fills an Asn1XerEmbeddedPDV_identification from XER SAX events, one alternative per decoded
 * value. Nesting depth is tracked in mLevel: depth 0 is the wrapper element and depth 1 picks the
 * alternative through getElementID. The syntaxes and context_negotiation alternatives hand their
 * nested events to a ChildHandler. The other alternatives collect text in TextBuffer and decode it
 * when their closing tag arrives. mCurrState moves from 1 after a start tag, to 2 after buffered
 * text, to 3 after an end tag.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace com.garlabex.asn1j.runtime
{
	internal class EmbeddedPdvIdentificationHandler2 : Asn1XerSaxHandler
	{
		/// <summary>
		/// Nested handler for the current structured alternative, or null; it is cleared once it
		/// reports completion.
		/// </summary>
		internal Asn1XerSaxHandler ChildHandler;

		/// <summary>
		/// Text of the current simple alternative; it is cleared at every start tag below the
		/// wrapper.
		/// </summary>
		internal java.lang.StringBuffer TextBuffer;

		/// <summary>
		/// Target object; each decoded alternative is stored into it through its setters.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Asn1XerEmbeddedPDV_identification identification;

		/// <summary>
		/// Element names filled by the static constructor; getElementID maps entries 5, 2, 4, 1, 3
		/// and 0 to IDs 1 through 6.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Reset()
		{
		}

		[LineNumberTable(new byte[]
		{
			11, 207, 231, 72, 235,
			33
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmbeddedPdvIdentificationHandler2(Asn1XerEmbeddedPDV_identification identification)
		{
			this.identification = identification;
			this.ChildHandler = null;

			this.TextBuffer = new java.lang.StringBuffer();
		}

		[ThrowsAttribute(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 129, 166, 255, 160,
			68, 23, 235, 160, 66,
			39, 235, 0, 235, 53,
			231, 90
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getElementID(string uri, string localName, string qName)
		{
			// Maps each name to an alternative ID: 1 syntaxes, 2 syntax, 3
			// presentation_context_id, 4 context_negotiation, 5 transfer_syntax and 6 fixed.
			Asn1XerElemInfo[] array = new Asn1XerElemInfo[]
			{
				new Asn1XerElemInfo(new string[]
				{
					elementNames[5]
				}, false, 1),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[2]
				}, false, 2),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[4]
				}, false, 3),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[1]
				}, false, 4),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[3]
				}, false, 5),
				new Asn1XerElemInfo(new string[]
				{
					elementNames[0]
				}, false, 6)
			};
			// When an alternative was already chosen, a second child element gets no ID, so a
			// choice accepts only one alternative.
			if (base.mCurrElemID > 0)
			{
				return -1;
			}

			for (int index = 0; index < array.Length; index++)
			{
				if (array[index].matches(localName))
				{
					return array[index].getID();
				}
			}

			return -1;
		}

		[ThrowsAttribute(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			3, 232, 27, 236, 125,
			236, 45, byte.MaxValue, 11, 40,
			231, 82, 236, 40, 234,
			37, 228, 126, 232, 22,
			231, 74, 225, 120, 236,
			159, 180, 231, 99, 254,
			20, 230, 160, 88, 236,
			60, 140, 236, 11, 231,
			34, 230, 160, 84, 236,
			11, 236, 99, 236, 53,
			226, 7, 232, 69, 240,
			94, 236, 98, 231, 33,
			238, 73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startElement(string uri, string localName, string qName, org.xml.sax.Attributes attributes)
		{
			// The outermost tag only has to match this type's XML element name.
			if (base.mLevel == 0)
			{
				if (!matchXMLElemName(localName))
				{
					throw new Asn1XmlSaxUnexpElemExc(localName);
				}
			}
			else
			{
				// An active child that accepts the tag keeps it; otherwise the tag is a new
				// alternative or is ignored.
				if (this.ChildHandler == null || this.ChildHandler.isComplete() || !this.ChildHandler.consumeStartElement(uri, localName, qName, attributes))
				{
					this.ChildHandler = null;
					if (base.mLevel == 1)
					{
						int elementId = getElementID(uri, localName, qName);
						if (elementId == -1)
						{
							// When decoding as part of a group, an unknown tag is left unconsumed
							// for the enclosing handler instead of failing.
							if (base.isDecodingAsGroup())
							{
								base.mConsumedStartElement = false;
								return;
							}

							throw new Asn1XmlSaxUnexpElemExc(localName);
						}

						base.mCurrElemID = elementId;
						switch (base.mCurrElemID)
						{
							case 1:
								{
									// A structured alternative gets a fresh value, is attached
									// first, and then its own handler starts at level 0 and
									// receives this same start tag.
									Asn1XerEmbeddedPDV_identification_syntaxes asn1XerEmbeddedPDV_identification_syntaxes = new Asn1XerEmbeddedPDV_identification_syntaxes();
									this.identification.set_syntaxes(asn1XerEmbeddedPDV_identification_syntaxes);
									this.ChildHandler = asn1XerEmbeddedPDV_identification_syntaxes.getSaxHandler();
									this.ChildHandler.Init(0);
									break;
								}

							case 4:
								{
									Asn1XerEmbeddedPDV_identification_context_negotiation asn1XerEmbeddedPDV_identification_context_negotiation = new Asn1XerEmbeddedPDV_identification_context_negotiation();
									this.identification.set_context_negotiation(asn1XerEmbeddedPDV_identification_context_negotiation);
									this.ChildHandler = asn1XerEmbeddedPDV_identification_context_negotiation.getSaxHandler();
									this.ChildHandler.Init(0);
									break;
								}
						}
					}

					if (this.ChildHandler != null)
					{
						this.ChildHandler.startElement(uri, localName, qName, attributes);
					}
				}

				// Text from earlier siblings must not leak into the value decoded at the matching
				// end tag.
				this.TextBuffer.setLength(0);
			}

			base.mCurrState = 1;
			base.mLevel++;
		}

		[ThrowsAttribute(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 164, 251, 71, 8,
			245, 69, 231, 91, 239,
			80
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void characters(char[] buffer, int start, int length)
		{
			// Text is kept only inside an alternative (level 2 or deeper); whitespace around
			// alternatives at level 1 is dropped.
			if ((base.mCurrState == 1 || base.mCurrState == 2) && base.mLevel >= 2)
			{
				if (this.ChildHandler != null)
				{
					this.ChildHandler.characters(buffer, start, length);
				}
				else
				{
					// State 2 marks buffered text, which endElement accepts the same as state 1.
					base.mCurrState = 2;
					this.TextBuffer.append(buffer, start, length);
				}
			}
		}

		[ThrowsAttribute(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 122, 102, 245, 8,
			232, 121, 238, 51, 244,
			28, 236, 101, 236, 72,
			byte.MaxValue, 7, 42, 245, 15,
			230, 105, 236, 39, 242,
			117, 230, 159, 189, 245,
			75, 231, 106, 237, 39,
			179, 227, 43, 242, 160,
			66, 230, 24, 236, 36,
			242, 160, 66, 227, 45,
			242, 39, 230, 49, byte.MaxValue,
			0, 106, 226, 16, 226,
			95, 242, 28, 232, 102,
			238, 39, 237, 106, 234,
			50, 233, 84, 232, 47,
			238, 91, 244, 159, 184,
			231, 119
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endElement(string uri, string localName, string qName)
		{
			// Decrementing first means level 0 is the wrapper's end tag and level 1 is an
			// alternative's end tag.
			base.mLevel--;
			if (base.mLevel == 0)
			{
				// The wrapper's end tag is forwarded to any child still open before this handler
				// reports completion.
				if (this.ChildHandler != null)
				{
					this.ChildHandler.endElement(uri, localName, qName);
					if (this.ChildHandler.isComplete())
					{
						this.ChildHandler = null;
					}
				}

				setComplete();
			}
			else if (base.mLevel == 1)
			{
				try
				{
					switch (base.mCurrElemID)
					{
						case 2:
							// States 1 and 2 mean no other end tag came since this alternative
							// started, so the buffer holds only its text; an empty element decodes
							// its empty buffer.
							if (base.mCurrState == 1 || base.mCurrState == 2)
							{
								Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
								this.identification.set_syntax(asn1ObjectIdentifier);
								asn1ObjectIdentifier.decodeXER(this.TextBuffer.toString(), null);
							}

							break;

						case 3:
							if (base.mCurrState == 1 || base.mCurrState == 2)
							{
								Asn1Integer asn1Integer = new Asn1Integer();
								this.identification.set_presentation_context_id(asn1Integer);
								asn1Integer.decodeXER(this.TextBuffer.toString(), null);
							}

							break;

						case 5:
							if (base.mCurrState == 1 || base.mCurrState == 2)
							{
								Asn1ObjectIdentifier asn1ObjectIdentifier2 = new Asn1ObjectIdentifier();
								this.identification.set_transfer_syntax(asn1ObjectIdentifier2);
								asn1ObjectIdentifier2.decodeXER(this.TextBuffer.toString(), null);
							}

							break;

						// The fixed alternative carries no content, so only its presence is
						// recorded and any text is ignored.
						case 6:
							if (base.mCurrState == 1 || base.mCurrState == 2)
							{
								new Asn1Null();
								this.identification.set_fixed();
							}

							break;
					}
				}
				catch (Asn1Exception exception)
				{
					// Decoding errors are rethrown as SAXException with the same message so the
					// SAX parser passes them to its caller.
					string message = java.lang.Throwable.instancehelper_getMessage(exception);
					throw new org.xml.sax.SAXException(message);
				}

				// The alternative's own end tag also ends a structured child, which is then
				// dropped once it reports completion.
				if (this.ChildHandler != null)
				{
					this.ChildHandler.endElement(uri, localName, qName);
					if (this.ChildHandler.isComplete())
					{
						this.ChildHandler = null;
					}
				}
			}
			else if (base.mLevel >= 2 && this.ChildHandler != null)
			{
				// Deeper end tags belong to the child's nested content.
				this.ChildHandler.endElement(uri, localName, qName);
				if (this.ChildHandler.isComplete())
				{
					this.ChildHandler = null;
				}
			}

			// State 3 after an end tag keeps any later text from being buffered until the next
			// start tag.
			base.mCurrState = 3;
		}

		[ThrowsAttribute(new string[]
		{
			"org.xml.sax.SAXException"
		})]
		public override void endGroup()
		{
			// Leaving a group drops any nested handler so the next events start fresh.
			this.ChildHandler = null;
		}

		[LineNumberTable(new byte[]
		{
			159, 189, 231, 60, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(int level)
		{
			base.Init(level);
			// Reinitialising also drops a child left from earlier use, so a new value does not
			// forward to it.
			this.ChildHandler = null;
		}

		/// <summary>
		/// XORs each character with the mask entry at its index modulo the mask length, then
		/// interns the result. Applying the same mask twice restores the input.
		/// </summary>
		private static string Unmask(string text, int[] mask)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ mask[index % mask.Length]);
			}

			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}

		static EmbeddedPdvIdentificationHandler2()
		{
			// Base statics are set up first, before the element names are built.
			Asn1XerSaxHandler.InitializeStatics();
			int[] firstMask = new int[] { 64, 64, 71, 89, 8 };
			int[] secondMask = new int[] { 16, 74, 13, 84, 13 };
			string[] array = new string[6];
			// Each name is unmasked with the first mask and then with the second; entries keep the
			// index order getElementID relies on.
			array[0] = Unmask(Unmask("6c2ha", firstMask), secondMask);
			array[1] = Unmask(Unmask("3e$y`(~gc`7e>dd$c%c", firstMask), secondMask);
			array[2] = Unmask(Unmask("#s$yd(", firstMask), secondMask);
			array[3] = Unmask(Unmask("$x+cv6o8 v)d>l}", firstMask), secondMask);
			array[4] = Unmask(Unmask(" x/~`>~+yl?dgnj>~/uq}c.", firstMask), secondMask);
			array[5] = Unmask(Unmask("#s$yd(o9", firstMask), secondMask);
			elementNames = array;
		}
	}
}

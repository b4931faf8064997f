/*
 * Decodes an XML encoding of a CHARACTER STRING value from SAX events into the owner object's
 * identification, data_value_descriptor and string_value fields. startElement tracks nesting depth
 * in mLevel and matches each direct child against an ordered table through getElementID. It hands
 * the identification subtree to a nested handler, which receives forwarded events until it reports
 * completion. characters collects the text of the other children in textBuffer, and endElement
 * decodes that text when the child closes. Init must run before a decode to clear the owner's
 * fields and the ordering state, and endGroup then checks that the required fields were set.
 */
using System;

namespace com.garlabex.asn1j.runtime
{
    /// <summary>
    /// One instance is bound to one owner, set only in the constructor, and the handler writes its
    /// results straight into that owner's fields.
    /// </summary>
    internal class CharacterStringXerHandler : Asn1XerSaxHandler
    {
        public static void NoOp()
        {
        }

        private const byte IdentificationElementId = 1;

        private const byte DataValueDescriptorElementId = 2;

        private const byte StringValueElementId = 3;

        /// <summary>
        /// Position in the element table of the last matched child, or -1 before any match;
        /// getElementID starts its search just past it, so children must come in table order and
        /// each at most once.
        /// </summary>
        private int lastElementIndex;

        /// <summary>
        /// Nested handler for the identification subtree; it is non-null only while such a subtree
        /// is open and is cleared as soon as it reports completion.
        /// </summary>
        internal Asn1XerSaxHandler childHandler;

        /// <summary>
        /// Text of the current direct child; it is emptied at every start element below the outer
        /// one, so the text of sibling elements never mixes.
        /// </summary>
        internal java.lang.StringBuffer textBuffer;

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private Asn1XmlCHARACTER_STRING owner;

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] elementNames;

        public CharacterStringXerHandler(Asn1XmlCHARACTER_STRING characterString)
            : base()
        {
            this.owner = characterString;
            this.childHandler = null;
            this.textBuffer = new java.lang.StringBuffer();
            this.lastElementIndex = -1;
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "org.xml.sax.SAXException" })]
        protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
        {
            bool showDecodeOffset = false;
            // The table lists the children in expected order: ID 1 is required, ID 2 is optional
            // and ID 3 is required; it is rebuilt on every call.
            Asn1XerElemInfo[] elements =
                new Asn1XerElemInfo[]
                    {
                        new Asn1XerElemInfo(new string[] {elementNames[1]}, false, 1),
                        new Asn1XerElemInfo(new string[] {elementNames[2]}, true, 2),
                        new Asn1XerElemInfo(new string[] {elementNames[3]}, false, 3)
                    };
            // Example: after identification has matched (lastElementIndex 0), a child that matches
            // only entry 3 starts at index 1, fails the optional entry, moves to index 2, matches
            // and returns 3. A second identification child fails index 1, then fails the required
            // index 2, and gets -1.
            int index = this.lastElementIndex + 1;
            do
            {
                if (index >= elements.Length)
                {
                    break;
                }

                if (elements[index].matches(localName))
                {
                    this.lastElementIndex = index;
                    return elements[index].getID();
                }

                // An optional element that does not match is skipped, and the next entry is tried.
                // A required element that does not match ends the search with -1.
                if (!elements[index].isOptional() && !showDecodeOffset)
                {
                    break;
                }

                index++;
            }
            while (!showDecodeOffset);

            return -1;
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "org.xml.sax.SAXException" })]
        public override void startElement(string namespaceUri, string localName, string qName, org.xml.sax.Attributes attributes)
        {
            // Level 0 is the outer element itself; its name must match the handler's own name, or
            // decoding stops with an exception.
            if (this.mLevel == 0)
            {
                if (!this.matchXMLElemName(localName))
                {
                    throw new Asn1XmlSaxUnexpElemExc(localName);
                }
            }
            else
            {
                // Events go to an open child handler first; only when there is none, it is
                // complete, or it refuses the element, is the element treated as a new child of
                // this value.
                if (this.childHandler == null || this.childHandler.isComplete() || !this.childHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
                {
                    this.childHandler = null;
                    if (this.mLevel == 1)
                    {
                        int elementId = this.getElementID(namespaceUri, localName, qName);
                        if (elementId == -1)
                        {
                            // In group decoding an unknown element is left for the caller: the
                            // consumed flag is cleared and the method returns before the level or
                            // the state changes.
                            if (this.isDecodingAsGroup())
                            {
                                this.mConsumedStartElement = false;
                                return;
                            }

                            throw new Asn1XmlSaxUnexpElemExc(localName);
                        }

                        this.mCurrElemID = elementId;
                        if (this.mCurrElemID == 1)
                        {
                            // A fresh identification object is created for each such child, and
                            // its handler is reset to level 0 and then given this same start
                            // event, so it sees the element as its own outer element.
                            this.owner.identification = new Asn1XmlCHARACTER_STRING_identification();
                            this.childHandler = this.owner.identification.getSaxHandler();
                            this.childHandler.Init(0);
                        }
                    }

                    if (this.childHandler != null)
                    {
                        this.childHandler.startElement(namespaceUri, localName, qName, attributes);
                    }
                }

                this.textBuffer.setLength(0);
            }

            // State 1 marks a just-opened element; characters moves it to 2, and endElement moves
            // it to 3.
            this.mCurrState = 1;
            this.mLevel++;
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "org.xml.sax.SAXException" })]
        public override void characters(char[] chars, int start, int length)
        {
            // Text counts only between a start and its matching end; text arriving after an end,
            // in state 3, is ignored.
            if (this.mCurrState == 1 || this.mCurrState == 2)
            {
                if (this.mLevel >= 2)
                {
                    // When a child handler exists, text goes to it alone. Text is buffered only from level 2 down, and never for the outer
                    // element's own content.
                    if (this.childHandler != null)
                    {
                        this.childHandler.characters(chars, start, length);
                        return;
                    }

                    this.mCurrState = 2;
                    this.textBuffer.append(chars, start, length);
                }
            }
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "org.xml.sax.SAXException" })]
        public override void endElement(string namespaceUri, string localName, string qName)
        {
            bool showDecodeOffset = false;
            // The level is lowered first, so it now gives the depth of the element being closed: 0
            // for the outer element and 1 for a direct child.
            this.mLevel--;

            if (this.mLevel == 0)
            {
                if (this.childHandler != null)
                {
                    this.childHandler.endElement(namespaceUri, localName, qName);
                    if (this.childHandler.isComplete())
                    {
                        this.childHandler = null;
                    }
                }

                this.setComplete();
            }
            else if (this.mLevel == 1)
            {
                try
                {
                    int elementId = this.mCurrElemID;
                    bool decodeStringValue = elementId == 3;

                    // The state test holds only if no nested element closed inside this child; an
                    // empty child has state 1 and an empty buffer, so an empty string is decoded.
                    if (elementId == 2 && (this.mCurrState == 1 || this.mCurrState == 2))
                    {
                        this.owner.data_value_descriptor = new Asn1ObjectDescriptor();
                        ((Asn1CharString)this.owner.data_value_descriptor).decodeXML(this.textBuffer.toString(), null);
                        // After the descriptor is decoded, the same text is not decoded again as the
                        // string value.
                        decodeStringValue = showDecodeOffset;
                    }

                    if (decodeStringValue && (this.mCurrState == 1 || this.mCurrState == 2))
                    {
                        // The text of child 3 is decoded as an octet string.
                        this.owner.string_value = new Asn1OctetString();
                        this.owner.string_value.decodeXML(this.textBuffer.toString(), null);
                    }
                }
                catch (Asn1Exception exception)
                {
                    // Decoding errors are rethrown as SAX exceptions that carry the same message.
                    throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(exception));
                }

                // The identification child's own outer element closes at this depth, so the nested
                // handler sees its end and can report completion.
                if (this.childHandler != null)
                {
                    this.childHandler.endElement(namespaceUri, localName, qName);
                    if (this.childHandler.isComplete())
                    {
                        this.childHandler = null;
                    }
                }
            }
            else if (this.mLevel >= 2 && this.childHandler != null)
            {
                // Deeper end events belong to the nested subtree and are only forwarded to it.
                this.childHandler.endElement(namespaceUri, localName, qName);
                if (this.childHandler.isComplete())
                {
                    this.childHandler = null;
                }
            }

            this.mCurrState = 3;
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "org.xml.sax.SAXException" })]
        public override void endGroup()
        {
            // Runs after all children have been read; identification and string_value are
            // required, while the descriptor may stay null.
            if (this.owner.identification == null)
            {
                throw new Asn1XmlSaxMisReqElemExc(elementNames[1]);
            }

            if (this.owner.string_value == null)
            {
                throw new Asn1XmlSaxMisReqElemExc(elementNames[0]);
            }

            Asn1XmlCHARACTER_STRING.a(this.owner, (Asn1XerSaxHandler)null);
        }

        public override void Init(int level)
        {
            // Clearing the owner's fields here makes endGroup's null checks reflect only the
            // current decode, and resetting lastElementIndex restarts the ordered search.
            base.Init(level);
            this.childHandler = null;
            this.lastElementIndex = -1;
            this.owner.identification = null;
            this.owner.data_value_descriptor = null;
            this.owner.string_value = null;
        }

        private static string Unscramble(string text, bool useSecondMask)
        {
            // Each character is XORed with one of five masks picked by its index modulo 5, and the
            // flag chooses between two mask sets, so applying the same set twice gives back the
            // input; the result is interned.
            char[] chars = java.lang.String.instancehelper_toCharArray(text);
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = useSecondMask ? 89 : 105;
                        break;
                    case 1:
                        mask = useSecondMask ? 44 : 83;
                        break;
                    case 2:
                        mask = useSecondMask ? 70 : 5;
                        break;
                    case 3:
                        mask = useSecondMask ? 67 : 16;
                        break;
                    default:
                        mask = useSecondMask ? 81 : 126;
                        break;
                }

                chars[index] = (char)(chars[index] ^ mask);
            }

            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }

        static CharacterStringXerHandler()
        {
            // Base statics are initialized before the names are built.
            Asn1XerSaxHandler.InitializeStatics();

            string[] names = new string[4];
            // Each name passes through the first mask set and then through the second.
            names[0] = Unscramble(Unscramble("C\u000B1:AW 52CE\u001A", false), true);
            names[1] = Unscramble(Unscramble("Y\u001B&=[Y\u0019*0ND\u0016,=", false), true);
            names[2] = Unscramble(Unscramble("T\u001E72\u0002F\u001E/&J\u001D\u001B& LB\u00163'@B", false), true);
            names[3] = Unscramble(Unscramble("C\u000B1:AWR52CE\u001A", false), true);
            elementNames = names;
        }
    }
}

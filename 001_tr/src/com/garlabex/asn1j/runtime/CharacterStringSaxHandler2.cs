/*
 * Decodes the XER form of a character string's syntaxes identification as a SAX handler, putting
 * two object identifiers into the target. mLevel tracks depth: level 0 is the outer element, level
 * 1 selects the child, and deeper text builds up in textBuffer. endElement decodes that text into
 * target.abstract_ or target.transfer, and endGroup checks that both were set. Init clears both
 * fields before a decode.
 */
using System.Runtime.CompilerServices;

namespace com.garlabex.asn1j.runtime
{
    internal class CharacterStringSaxHandler2 : Asn1XerSaxHandler
    {
        /// <summary>
        /// These values are what getElementID returns and what endElement switches on.
        /// </summary>
        private const byte AbstractElementId = 1;
        private const byte TransferElementId = 2;
        /// <summary>
        /// Index into getElementID's list of the child last matched, or -1 before any match; the
        /// search for the next child starts just after it.
        /// </summary>
        private int currAbstractSyntax;
        internal java.lang.StringBuffer textBuffer;
        private readonly Asn1XerCHARACTER_STRING_identification_syntaxes target;
        private static readonly string[] _triggers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureInitialized() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CharacterStringSaxHandler2(Asn1XerCHARACTER_STRING_identification_syntaxes target) : base()
        {
            this.target = target;
            this.textBuffer = new java.lang.StringBuffer();
            this.currAbstractSyntax = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int getElementID(string uri, string lName, string qName)
        {
            // Both entries are required, so the loop below tries only the entry right after the
            // last match and stops there. Children must therefore appear in list order. From -1
            // the first call tests entry 0 and returns 1; after that match, entry 1 is tested and
            // 2 is returned.
            Asn1XerElemInfo[] infoArray1 = new Asn1XerElemInfo[] { new Asn1XerElemInfo(new string[] { _triggers[1] }, false, AbstractElementId), new Asn1XerElemInfo(new string[] { _triggers[0] }, false, TransferElementId) };
            int index = this.currAbstractSyntax + 1;
            while (index < infoArray1.Length)
            {
                if (infoArray1[index].matches(lName))
                {
                    this.currAbstractSyntax = index;
                    return infoArray1[index].getID();
                }
                if (!infoArray1[index].isOptional())
                {
                    break;
                }
                index++;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void startElement(string uri, string lName, string qName, org.xml.sax.Attributes atts)
        {
            if (this.mLevel == 0)
            {
                // Only the outer element's own name is allowed at the top level.
                if (!this.matchXMLElemName(lName))
                {
                    throw new Asn1XmlSaxUnexpElemExc(lName);
                }
            }
            else
            {
                if (this.mLevel == 1)
                {
                    int elementID = this.getElementID(uri, lName, qName);
                    if (elementID == -1)
                    {
                        // When decoding as part of a group, an unknown child is left unconsumed
                        // and mLevel is not raised, so another handler can take it.
                        if (this.isDecodingAsGroup())
                        {
                            this.mConsumedStartElement = false;
                            return;
                        }
                        throw new Asn1XmlSaxUnexpElemExc(lName);
                    }
                    this.mCurrElemID = elementID;
                }
                // Clears the text left over from the previous child so that only this element's
                // content is decoded.
                this.textBuffer.setLength(0);
            }
            // State 1 means a start tag was seen. characters moves it to 2 and endElement sets 3.
            this.mCurrState = 1;
            this.mLevel++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void characters(char[] buf, int ofs, int len)
        {
            // Text is collected only inside a child and only after a start tag, so whitespace
            // between elements, which arrives in state 3, is ignored. A text node split across
            // several calls is appended piece by piece.
            if (((this.mCurrState == 1) || (this.mCurrState == 2)) && (this.mLevel >= 2))
            {
                this.mCurrState = 2;
                this.textBuffer.append(buf, ofs, len);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void endGroup()
        {
            // Init sets both fields to null, so a null here means that child never closed at level
            // 1.
            if (this.target.abstract_ == null)
            {
                throw new Asn1XmlSaxMisReqElemExc(_triggers[2]);
            }
            if (this.target.transfer == null)
            {
                throw new Asn1XmlSaxMisReqElemExc(_triggers[0]);
            }
            Asn1XerCHARACTER_STRING_identification_syntaxes.a(this.target, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void endElement(string uri, string lName, string qName)
        {
            // The level drops before it is tested: closing the outer element brings it to 0, and
            // closing a child brings it to 1.
            this.mLevel--;
            if (this.mLevel == 0)
            {
                this.setComplete();
            }
            else if (this.mLevel == 1)
            {
                try
                {
                    switch (this.mCurrElemID)
                    {
                        case AbstractElementId:
                            // State 1 means the child had no character data, so an empty string is
                            // decoded.
                            if ((this.mCurrState == 1) || (this.mCurrState == 2))
                            {
                                this.target.abstract_ = new Asn1ObjectIdentifier();
                                this.target.abstract_.decodeXER(this.textBuffer.toString(), null);
                            }
                            break;

                        case TransferElementId:
                            if ((this.mCurrState == 1) || (this.mCurrState == 2))
                            {
                                this.target.transfer = new Asn1ObjectIdentifier();
                                this.target.transfer.decodeXER(this.textBuffer.toString(), null);
                            }
                            break;
                    }
                }
                catch (Asn1Exception exception1)
                {
                    // The ASN.1 error becomes a SAX exception that carries only its message.
                    throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(exception1));
                }
            }
            this.mCurrState = 3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(int progressThresh)
        {
            base.Init(progressThresh);
            // Clearing the fields lets endGroup spot a required child that did not appear in this
            // decode.
            this.target.abstract_ = null;
            this.target.transfer = null;
        }

        /// <summary>
        /// XORs each char with a mask picked by its position mod 5 and by the pass flag, then
        /// interns the result. Index 7, for example, gives 7 % 5 = 2, so the mask is 111 on the
        /// first pass and 65 on the second.
        /// </summary>
        private static string Unscramble(string text, bool secondPass)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = secondPass ? 26 : 69;
                        break;
                    case 1:
                        mask = secondPass ? 1 : 9;
                        break;
                    case 2:
                        mask = secondPass ? 65 : 111;
                        break;
                    case 3:
                        mask = secondPass ? 58 : 86;
                        break;
                    default:
                        mask = secondPass ? 46 : 81;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        static CharacterStringSaxHandler2()
        {
            // The base handler's statics are set up before this class's own table is built.
            Asn1XerSaxHandler.InitializeStatics();
            string[] strArray = new string[3];
            // Each entry goes through the first-pass masks and then the second-pass masks.
            strArray[0] = Unscramble(Unscramble("+zO\u0002\u000C9m\\", false), true);
            strArray[1] = Unscramble(Unscramble(">j]\u0018\r>kZ", false), true);
            strArray[2] = Unscramble(Unscramble(">j]\u0018\r>kZ3", false), true);
            _triggers = strArray;
        }
    }
}

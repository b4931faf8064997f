/*
 * Holds one of five ASN.1 string types as a single choice value and moves it between BER bytes, a
 * typed object and printed text. decode peeks at the next tag, picks the matching string class and
 * stores it through setElement. encode and print read back the element stored under choiceID. The
 * static constructor must fill StringTable before any of these methods run, because element names
 * and constraint-error arguments are all taken from it.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    /// <summary>
    /// The stored alternative is tracked by the inherited choiceID and element. Each public setter,
    /// the two-argument constructor and decode all set both through setElement.
    /// </summary>
    [Serializable]
    public class X520name : Asn1Choice
    {
        private const long serialVersionUID = 55L;

        /**
        * /star The id of this element within the containing object. /star/ 
        */
        public const byte _UTF8STRING = 1;

        /**
        * /star The id of this element within the containing object. /star/ 
        */
        public const byte _PRINTABLESTRING = 2;

        /**
        * /star The id of this element within the containing object. /star/ 
        */
        public const byte _TELETEXSTRING = 3;

        /**
        * /star The id of this element within the containing object. /star/ 
        */
        public const byte _UNIVERSALSTRING = 4;

        /**
        * /star The id of this element within the containing object. /star/ 
        */
        public const byte _BMPSTRING = 5;

        /// <summary>
        /// Twelve entries built once by the static constructor; the index for each use is fixed in
        /// code, so reordering entries changes which text each method reports.
        /// </summary>
        private static readonly String[] StringTable;

        /**
        * Constructs a X520name.
        */
        public X520name() : base()
        {
        }

        /**
        * Constructs a X520name with a specified value.
        */
        public X520name(byte choiceId_, Asn1Type element_)
        {

            // The byte id is cast to sbyte for setElement; ids 1 to 5 fit, so no value changes
            // sign.
            setElement((sbyte)choiceId_, element_);
        }

        /// <summary>
        /// Maps the current choiceID to a table entry (1 to index 11, 2 to 9, 3 to 8, 4 to 7, 5 to
        /// 6); any other id, including an unset choice, returns index 10.
        /// </summary>
        public override string getElemName()
        {
            switch (choiceID)
            {

                case _UTF8STRING:
                    return StringTable[11];

                case _PRINTABLESTRING:
                    return StringTable[9];

                case _TELETEXSTRING:
                    return StringTable[8];

                case _UNIVERSALSTRING:
                    return StringTable[7];

                case _BMPSTRING:
                    return StringTable[6];
                default:
                    return StringTable[10];
            }
        }

        /// <summary>
        /// Each setter stores the value under its own fixed id without a length check; the 1 to
        /// 32768 limit is enforced only when encode runs.
        /// </summary>
        public virtual void set_utf8String(Asn1UTF8String value)
        {
            setElement(_UTF8STRING, value);
        }

        public virtual void set_printableString(Asn1PrintableString value)
        {
            setElement(_PRINTABLESTRING, value);
        }

        public virtual void set_teletexString(Asn1T61String value)
        {
            setElement(_TELETEXSTRING, value);
        }

        public virtual void set_universalString(Asn1UniversalString value)
        {
            setElement(_UNIVERSALSTRING, value);
        }

        public virtual void set_bmpString(Asn1BMPString value)
        {
            setElement(_BMPSTRING, value);
        }

        /**
        * Decode X520name object, including length
        * and end-of-contents octets if the object is explicitly tagged.
        */
        public override void decode
            (Asn1BerDecodeBuffer buffer, Boolean _explicit, int implicitLength)
        {
            // The tag is read only to pick an alternative; the chosen string class reads the tag
            // again itself after reset.
            Asn1Tag tag = new Asn1Tag();
            // Marks the position so reset can rewind to the start of the tag once the alternative
            // is known.
            buffer.mark(8);
            int tagLen = buffer.decodeTagAndLength(tag);
            int _length = tagLen;
            int totalLen = buffer.getByteCount();

            // Universal class, primitive form, tag numbers 12, 19, 20, 28 and 30 are the standard
            // X.680 numbers for UTF8String, PrintableString, TeletexString, UniversalString and
            // BMPString, in that order. A constructed string or any other tag falls through to the
            // invalid-choice exception.
            if (tag.equals(0, 0, 12))
            {
                // Rewinding lets the inner decode, called with explicit true, consume the tag and
                // length bytes itself.
                buffer.reset();
                Asn1UTF8String thisUTF8String = new Asn1UTF8String();
                thisUTF8String.decode(buffer, true, tagLen);
                // Lengths 0 and 32769 and above raise a constraint-violation exception carrying
                // the decoded length, so an empty string is rejected; the element is set only
                // after this check passes.
                if (thisUTF8String.getLength() < 1 || thisUTF8String.getLength() > 32768)
                {
                    throw new Asn1ConsVioException
                        (StringTable[1],
                         thisUTF8String.getLength());
                }
                setElement(_UTF8STRING, thisUTF8String);
            }
            else if (tag.equals(0, 0, 19))
            {
                buffer.reset();
                Asn1PrintableString thisPRINTABLESTRING = new Asn1PrintableString();
                thisPRINTABLESTRING.decode(buffer, true, tagLen);
                if (thisPRINTABLESTRING.getLength() < 1 || thisPRINTABLESTRING.getLength() > 32768)
                {
                    throw new Asn1ConsVioException
                        (StringTable[4],
                         thisPRINTABLESTRING.getLength());
                }
                setElement(_PRINTABLESTRING, thisPRINTABLESTRING);
            }
            else if (tag.equals(0, 0, 20))
            {
                buffer.reset();
                Asn1T61String thisTELETEXSTRING = new Asn1T61String();
                thisTELETEXSTRING.decode(buffer, true, tagLen);
                if (thisTELETEXSTRING.getLength() < 1 || thisTELETEXSTRING.getLength() > 32768)
                {
                    throw new Asn1ConsVioException
                        (StringTable[5],
                         thisTELETEXSTRING.getLength());
                }
                setElement(_TELETEXSTRING, thisTELETEXSTRING);
            }
            else if (tag.equals(0, 0, 28))
            {
                buffer.reset();
                Asn1UniversalString thisUNIVERSALSTRING = new Asn1UniversalString();
                thisUNIVERSALSTRING.decode(buffer, true, tagLen);
                if (thisUNIVERSALSTRING.getLength() < 1 || thisUNIVERSALSTRING.getLength() > 32768)
                {
                    throw new Asn1ConsVioException
                        (StringTable[3],
                         thisUNIVERSALSTRING.getLength());
                }
                setElement(_UNIVERSALSTRING, thisUNIVERSALSTRING);
            }
            else if (tag.equals(0, 0, 30))
            {
                buffer.reset();
                Asn1BMPString thisBMPSTRING = new Asn1BMPString();
                thisBMPSTRING.decode(buffer, true, tagLen);
                if (thisBMPSTRING.getLength() < 1 || thisBMPSTRING.getLength() > 32768)
                {
                    throw new Asn1ConsVioException
                        (StringTable[2],
                         thisBMPSTRING.getLength());
                }
                setElement(_BMPSTRING, thisBMPSTRING);
            }
            else
            {
                throw new Asn1InvalidChoiceOptionException(buffer, tag);
            }

            // Counts the bytes consumed since totalLen was read and compares that count with the
            // length returned by decodeTagAndLength.
            int decodedLen = buffer.getByteCount() - totalLen;
            // A stored length of -9999 skips the comparison; any other mismatch raises an
            // invalid-length exception after the element has already been set.
            if (_length != -9999 && _length != decodedLen)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        /**
        * Encode X520name choice.
        */
        public override int encode
            (Asn1BerEncodeBuffer buffer, Boolean _explicit)
        {
            // Only one case runs, so totalLen ends as the byte count written by that single
            // string.
            int totalLen = 0;
            // The cast in each case assumes the element matches choiceID; this holds when the
            // value was set through the setters, the typed constructor or decode.
            switch (choiceID)
            {

                case _UTF8STRING:
                    Asn1UTF8String thisUTF8String =
                        (Asn1UTF8String)getElement();
                    // The same 1 to 32768 length limit as decode, checked before any bytes are
                    // written, so an out-of-range value leaves the buffer unchanged.
                    if (thisUTF8String.getLength() < 1 || thisUTF8String.getLength() > 32768)
                    {
                        throw new Asn1ConsVioException
                            (StringTable[1],
                             thisUTF8String.getLength());
                    }

                    // Explicit true makes the string write its own universal tag and length, which
                    // decode later uses to pick the alternative.
                    int len = thisUTF8String.encode(buffer, true);
                    totalLen += len;
                    break;

                case _PRINTABLESTRING:
                    Asn1PrintableString thisPRINTABLESTRING =
                        (Asn1PrintableString)getElement();
                    if (thisPRINTABLESTRING.getLength() < 1 || thisPRINTABLESTRING.getLength() > 32768)
                    {
                        throw new Asn1ConsVioException
                            (StringTable[4],
                             thisPRINTABLESTRING.getLength());
                    }

                    len = thisPRINTABLESTRING.encode(buffer, true);
                    totalLen += len;
                    break;

                case _TELETEXSTRING:
                    Asn1T61String thisTELETEXSTRING =
                        (Asn1T61String)getElement();
                    if (thisTELETEXSTRING.getLength() < 1 || thisTELETEXSTRING.getLength() > 32768)
                    {
                        throw new Asn1ConsVioException
                            (StringTable[5],
                             thisTELETEXSTRING.getLength());
                    }

                    len = thisTELETEXSTRING.encode(buffer, true);
                    totalLen += len;
                    break;

                case _UNIVERSALSTRING:
                    Asn1UniversalString thisUNIVERSALSTRING =
                        (Asn1UniversalString)getElement();
                    if (thisUNIVERSALSTRING.getLength() < 1 || thisUNIVERSALSTRING.getLength() > 32768)
                    {
                        throw new Asn1ConsVioException
                            (StringTable[3],
                             thisUNIVERSALSTRING.getLength());
                    }

                    len = thisUNIVERSALSTRING.encode(buffer, true);
                    totalLen += len;
                    break;

                case _BMPSTRING:
                    Asn1BMPString thisBMPSTRING =
                        (Asn1BMPString)getElement();
                    if (thisBMPSTRING.getLength() < 1 || thisBMPSTRING.getLength() > 32768)
                    {
                        throw new Asn1ConsVioException
                            (StringTable[2],
                             thisBMPSTRING.getLength());
                    }

                    len = thisBMPSTRING.encode(buffer, true);
                    totalLen += len;
                    break;

                // Reached when no alternative has been set or choiceID is outside 1 to 5.
                default:
                    throw new Asn1InvalidChoiceOptionException();
            }
            return totalLen;
        }

        /**
        * Prints X520name Choice.
        */
        public override void print(java.io.PrintStream _out, String _varName, int _level)
        {
            // Writes an opening line from the variable name and table entry 0, then the nested
            // element one level deeper, then a closing brace at the original indent.
            indent(_out, _level);
            _out.println(_varName + StringTable[0]);

            // With no element set, only the opening line and the closing brace are printed.
            if (element != null)
            {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Rebuilds a table entry by XOR-ing each character with a mask that repeats every five
        /// positions.
        /// </summary>
        private static String DecodeString(String text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                // The position modulo 5 picks the mask; for example position 7 gives 7 % 5 = 2, so
                // that character is XOR-ed with 35, and position 10 wraps back to 39.
                switch (i % 5)
                {
                    case 0:
                        mask = 39;
                        break;
                    case 1:
                        mask = 92;
                        break;
                    case 2:
                        mask = 35;
                        break;
                    case 3:
                        mask = 55;
                        break;
                    default:
                        mask = 114;
                        break;
                }
                // XOR with the same mask is its own inverse, so applying this loop twice returns
                // the input.
                chars[i] = (char)(chars[i] ^ mask);
            }
            // Interning returns the shared instance for equal text, so repeated lookups of an
            // entry give the same reference.
            return String.Intern(new String(chars));
        }

        /// <summary>
        /// Runs once before first use; StringTable is assigned only after all twelve entries are
        /// decoded.
        /// </summary>
        static X520name()
        {
            string[] stringp = new String[12];
            stringp[0] = DecodeString("\u0007'");
            stringp[1] = DecodeString("R(E\u000F!S.JY\u0015\t;FC>B2DC\u001A\u000Fu");
            stringp[2] = DecodeString("E1Sd\u0006U5MP\\@9W{\u0017I;W_Z\u000E");
            stringp[3] = DecodeString("R2JA\u0017U/B[!S.JY\u0015\t;FC>B2DC\u001A\u000Fu");
            stringp[4] = DecodeString("W.JY\u0006F>OR!S.JY\u0015\t;FC>B2DC\u001A\u000Fu");
            stringp[5] = DecodeString("S9OR\u0006B$pC\0N2D\u0019\u0015B(oR\u001C@(K\u001F[");
            stringp[6] = DecodeString("E1Sd\u0006U5MP");
            stringp[7] = DecodeString("R2JA\u0017U/B[!S.JY\u0015");
            stringp[8] = DecodeString("S9OR\u0006B$pC\0N2D");
            stringp[9] = DecodeString("W.JY\u0006F>OR!S.JY\u0015");
            stringp[10] = DecodeString("r\u0012gr4n\u0012fs");
            stringp[11] = DecodeString("R(E\u000F!S.JY\u0015");
            StringTable = stringp;
            // Called once at type initialization, after the table is filled.
            Asn1Type.setKey(EncodingKeys.meq);
        }


    } // End of X520name class

} // End of namespace

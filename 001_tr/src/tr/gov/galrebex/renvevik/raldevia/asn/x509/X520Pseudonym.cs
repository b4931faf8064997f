/*
 * Models an ASN.1 CHOICE among five character-string types (UTF8, Printable, Teletex/T61,
 * Universal, BMP), each limited to a length of 1 to 128. It reads and writes BER through the
 * runtime's buffer classes. The selected alternative is kept as the choiceID and element pair
 * inherited from Asn1Choice, always set through setElement. decode picks the alternative from the
 * tag it reads, while encode and getElemName pick it from choiceID. print writes the element in a
 * text form using the name that getElemName returns.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class X520Pseudonym : Asn1Choice
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Choice IDs 1 to 5 are the values passed to setElement and matched by every switch below,
        /// so they must stay in step with those switches.
        /// </summary>
        public const byte _UTF8STRING = 1;
        public const byte _PRINTABLESTRING = 2;
        public const byte _TELETEXSTRING = 3;
        public const byte _UNIVERSALSTRING = 4;
        public const byte _BMPSTRING = 5;
        
        /// <summary>
        /// Runs once before the type is first used, setting a key on the shared Asn1Type state.
        /// </summary>
        static X520Pseudonym()
        {
            Asn1Type.setKey(EncodingKeys.meq);
        }
        
        public override string getElemName()
        {
            try
            {
                // Turns the current choiceID into the alternative's field name for print; any ID
                // outside 1 to 5 yields "UNKNOWN_ID" instead of throwing.
                switch (choiceID)
                {
                    case 1:
                        return "utf8String";
                    case 2:
                        return "printableString";
                    case 3:
                        return "teletexString";
                    case 4:
                        return "universalString";
                    case 5:
                        return "bmpString";
                    default:
                        return "UNKNOWN_ID";
                }
            }
            catch (Asn1ConsVioException ex)
            {
                throw ex;
            }
        }

        public X520Pseudonym()
        {
        }

        /// <summary>
        /// The element must be the string type that matches choiceId (for example 3 with an
        /// Asn1T61String), or encode's cast will fail later.
        /// </summary>
        public X520Pseudonym(byte choiceId_, Asn1Type element_)
        {
            setElement(choiceId_, element_);
        }

        /// <summary>
        /// Each setter stores its value under a fixed ID and replaces whatever alternative was set
        /// before.
        /// </summary>
        public virtual void set_utf8String(Asn1UTF8String value)
        {
            setElement(1, value);
        }

        public virtual void set_printableString(Asn1PrintableString value)
        {
            setElement(2, value);
        }

        public virtual void set_teletexString(Asn1T61String value)
        {
            setElement(3, value);
        }

        public virtual void set_universalString(Asn1UniversalString value)
        {
            setElement(4, value);
        }

        public virtual void set_bmpString(Asn1BMPString value)
        {
            setElement(5, value);
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            Asn1Tag asn1Tag = new Asn1Tag();
            // Marks the position before the tag so reset() can rewind and let the chosen string
            // type read its own tag and length again.
            buffer.mark(8);
            int elemLength = buffer.decodeTagAndLength(asn1Tag);
            // The length is kept apart because the later check compares it with what was actually
            // read, not with elemLength as passed on.
            int declaredLength = elemLength;
            // The byte count taken after the tag and length gives the starting point for measuring
            // how much the element body used.
            int startCount = buffer.getByteCount();
            // Tag number 12 is the universal UTF8String tag; the other branches test 19
            // PrintableString, 20 TeletexString, 28 UniversalString and 30 BMPString.
            if (asn1Tag.equals(0, 0, 12))
            {
                buffer.reset();
                Asn1UTF8String asn1UTF8String = new Asn1UTF8String();
                // Decoded with explicit true, since the buffer was rewound and the tag must be
                // read again; the length check that follows rejects an empty string or one of 129
                // or more.
                asn1UTF8String.decode(buffer, true, elemLength);
                if (asn1UTF8String.getLength() < 1L || asn1UTF8String.getLength() > 128L)
                {
                    throw new Asn1ConsVioException("SIZE", asn1UTF8String.getLength());
                }
                setElement(1, asn1UTF8String);
            }
            else if (asn1Tag.equals(0, 0, 19))
            {
                buffer.reset();
                Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
                asn1PrintableString.decode(buffer, true, elemLength);
                if (asn1PrintableString.getLength() < 1L || asn1PrintableString.getLength() > 128L)
                {
                    throw new Asn1ConsVioException("SIZE", asn1PrintableString.getLength());
                }
                setElement(2, asn1PrintableString);
            }
            else if (asn1Tag.equals(0, 0, 20))
            {
                buffer.reset();
                Asn1T61String asn1T61String = new Asn1T61String();
                asn1T61String.decode(buffer, true, elemLength);
                if (asn1T61String.getLength() < 1L || asn1T61String.getLength() > 128L)
                {
                    throw new Asn1ConsVioException("SIZE", asn1T61String.getLength());
                }
                setElement(3, asn1T61String);
            }
            else if (asn1Tag.equals(0, 0, 28))
            {
                buffer.reset();
                Asn1UniversalString asn1UniversalString = new Asn1UniversalString();
                asn1UniversalString.decode(buffer, true, elemLength);
                if (asn1UniversalString.getLength() < 1L || asn1UniversalString.getLength() > 128L)
                {
                    throw new Asn1ConsVioException("SIZE", asn1UniversalString.getLength());
                }
                setElement(4, asn1UniversalString);
            }
            else if (asn1Tag.equals(0, 0, 30))
            {
                buffer.reset();
                Asn1BMPString asn1BMPString = new Asn1BMPString();
                asn1BMPString.decode(buffer, true, elemLength);
                if (asn1BMPString.getLength() < 1L || asn1BMPString.getLength() > 128L)
                {
                    throw new Asn1ConsVioException("SIZE", asn1BMPString.getLength());
                }
                setElement(5, asn1BMPString);
            }
            else
            {
                // Any other tag, including one with a matching number but a different class or
                // form, is not a valid alternative and stops decoding.
                throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
            }
            // Because of the rewind, consumed counts the tag and length header as well as the
            // content. For example, declaredLength 5 with a 2-byte header leads to consumed 7 and
            // throws.
            int consumed = buffer.getByteCount() - startCount;
            // The comparison is skipped only when decodeTagAndLength returned -9999.
            if (declaredLength != -9999 && declaredLength != consumed)
            {
                throw new Asn1InvalidLengthException();
            }
        }
        
        /// <summary>
        /// Each alternative is written with its own universal tag, since the CHOICE adds no tag of
        /// its own; the result is the number of bytes written.
        /// </summary>
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int totalLength = 0;
            int elemLength;
            switch (choiceID)
            {
                case 1:
                {
                    // The cast depends on getElement holding the type that matches choiceID, which
                    // the typed setters ensure.
                    Asn1UTF8String asn1UTF8String = (Asn1UTF8String)getElement();
                    // The same 1 to 128 size rule as in decode is checked before writing, so a
                    // value that breaks it set through a setter fails here and writes nothing.
                    if (asn1UTF8String.getLength() < 1L || asn1UTF8String.getLength() > 128L)
                    {
                        throw new Asn1ConsVioException("SIZE", asn1UTF8String.getLength());
                    }
                    elemLength = asn1UTF8String.encode(buffer, true);
                    totalLength += elemLength;
                    break;
                }
                case 2:
                {
                    Asn1PrintableString asn1PrintableString = (Asn1PrintableString)getElement();
                    if (asn1PrintableString.getLength() < 1L || asn1PrintableString.getLength() > 128L)
                    {
                        throw new Asn1ConsVioException("SIZE", asn1PrintableString.getLength());
                    }
                    elemLength = asn1PrintableString.encode(buffer, true);
                    totalLength += elemLength;
                    break;
                }
                case 3:
                {
                    Asn1T61String asn1T61String = (Asn1T61String)getElement();
                    if (asn1T61String.getLength() < 1L || asn1T61String.getLength() > 128L)
                    {
                        throw new Asn1ConsVioException("SIZE", asn1T61String.getLength());
                    }
                    elemLength = asn1T61String.encode(buffer, true);
                    totalLength += elemLength;
                    break;
                }
                case 4:
                {
                    Asn1UniversalString asn1UniversalString = (Asn1UniversalString)getElement();
                    if (asn1UniversalString.getLength() < 1L || asn1UniversalString.getLength() > 128L)
                    {
                        throw new Asn1ConsVioException("SIZE", asn1UniversalString.getLength());
                    }
                    elemLength = asn1UniversalString.encode(buffer, true);
                    totalLength += elemLength;
                    break;
                }
                case 5:
                {
                    Asn1BMPString asn1BMPString = (Asn1BMPString)getElement();
                    if (asn1BMPString.getLength() < 1L || asn1BMPString.getLength() > 128L)
                    {
                        throw new Asn1ConsVioException("SIZE", asn1BMPString.getLength());
                    }
                    elemLength = asn1BMPString.encode(buffer, true);
                    totalLength += elemLength;
                    break;
                }
                default:
                    // Reached for any choiceID outside 1 to 5, so an object with no alternative
                    // selected cannot be encoded.
                    throw new Asn1InvalidChoiceOptionException();
            }
            return totalLength;
        }

        /// <summary>
        /// Writes "name ::= CHOICE { ", then the element one indent level deeper under its
        /// alternative name, then a closing brace at the original level.
        /// </summary>
        public override void print(PrintStream _out, string _varName, int _level)
        {
            try
            {
                indent(_out, _level);
                _out.println(_varName + " ::= CHOICE { ");
                // When no element is set, only the opening and closing lines are written.
                if (element != null)
                {
                    element.print(_out, getElemName(), _level + 1);
                }
            }
            catch (Asn1ConsVioException ex)
            {
                throw ex;
            }
            indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Deserialization constructor for the Serializable attribute; all state is restored by the
        /// base class.
        /// </summary>
        [HideFromJava]
        protected X520Pseudonym(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

/*
 * Represents an ASN.1 SEQUENCE holding a required object identifier followed by a required
 * open-type value, with BER decoding, encoding and printing. Decoding reads the identifier, then
 * the open type, and rejects a further identifier-tagged element after them. Encoding writes
 * parameters before fieldType and adds the SEQUENCE header last, the reverse of the decoded order.
 * The static constructor builds the member names used in error messages and printing, and passes
 * AlgorithmKeys.Key to Asn1Type.setKey before any instance is used.
 */
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
    [System.Serializable]
    public class FieldID : Asn1Type
    {
        static FieldID()
        {
            names = new string[]
            {
                Unscramble("OB@\u0003o}RU\n"),
                Unscramble("YJW\u000EfL_@\u001Dx"),
                Unscramble("\tP")
            };
            Asn1Type.setKey(AlgorithmKeys.Key);
        }

        public FieldID()
        {
            init();
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit, matchTag consumes the SEQUENCE tag and yields its content length;
            // otherwise the caller supplies that length.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            // Clearing both fields first keeps a reused instance from holding values left by an
            // earlier decode.
            init();
            Asn1BerDecodeContext berDecodeContext = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            // The tag is matched as universal class, primitive form, number 6 (OBJECT IDENTIFIER);
            // any other first element throws with names[0].
            if (berDecodeContext.matchElemTag(0, 0, 6, elemLength, false))
            {
                fieldType = new Asn1ObjectIdentifier();
                fieldType.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, names[0]);
            }

            if (!berDecodeContext.expired())
            {
                parameters = new Asn1OpenType();
                // Passing explicit with length 0 makes the open type read its own tag and length
                // from the buffer.
                parameters.decode(buffer, true, 0);
            }
            else
            {
                // Content that ends right after the identifier means parameters is missing; this
                // throw carries no member name.
                throw new Asn1MissingRequiredException(buffer);
            }

            // A second identifier tag here is reported as an ordering error; other trailing
            // elements are not read.
            if (!berDecodeContext.expired())
            {
                Asn1Tag asn1Tag = buffer.peekTag();
                if (asn1Tag.equals(0, 0, 6))
                    throw new Asn1SeqOrderException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;

            // Each encode call returns the bytes it wrote, so length accumulates the content size
            // for the header.
            if (parameters != null)
                length += parameters.encode(buffer, true);
            else
                throw new Asn1MissingRequiredException(names[1]);

            if (fieldType != null)
                length += fieldType.encode(buffer, true);
            else
                throw new Asn1MissingRequiredException(names[0]);

            // The header is added only when explicit, and the returned total then includes it.
            if (@explicit)
                length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);

            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // names[2] is appended to the variable name to open the block that the final brace
            // closes.
            _out.println(_varName + names[2]);
            if (fieldType != null)
                fieldType.print(_out, names[0], _level + 1);
            if (parameters != null)
                parameters.print(_out, names[1], _level + 1);
            indent(_out, _level);
            _out.println("}");
        }

        public virtual void init()
        {
            fieldType = null;
            parameters = null;
        }

        /// <summary>
        /// Neither value constructor calls init or checks for null; a null member makes encode
        /// throw.
        /// </summary>
        public FieldID(Asn1ObjectIdentifier fieldType_, Asn1OpenType parameters_)
        {
            fieldType = fieldType_;
            parameters = parameters_;
        }

        public FieldID(int[] fieldType_, Asn1OpenType parameters_)
        {
            fieldType = new Asn1ObjectIdentifier(fieldType_);
            parameters = parameters_;
        }

        protected FieldID(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Each character is XORed with a mask chosen by its index mod 5 from 41, 43, 37, 111, 11;
        /// for example, index 7 gives 7 % 5 = 2 and mask 37. The result is interned.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 41;
                        break;
                    case 1:
                        mask = 43;
                        break;
                    case 2:
                        mask = 37;
                        break;
                    case 3:
                        mask = 111;
                        break;
                    default:
                        mask = 11;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Index 0 labels fieldType and index 1 labels parameters in exceptions and printing; index
        /// 2 is the print suffix.
        /// </summary>
        private static string[] names;

        private const long serialVersionUID = 55;

        public Asn1ObjectIdentifier fieldType;

        public Asn1OpenType parameters;
    }
}

/*
 * Holds a value made of two numeric strings, a required one of 1 to 15 characters and an optional
 * one of 1 to 40, and converts it to and from BER. decode clears both fields, then reads the
 * required field under tag (128, 0, 0) and the optional one under tag (128, 0, 1), checking each
 * length limit and that the bytes consumed match the declared length. encode applies the same
 * limits and fails when the required field is null. equals, hashCode and print work on the same
 * two fields, and the static constructor fills Labels, the names used in error messages and
 * printed output.
 */
using com.garlabex.asn1j.runtime;
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;


namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class ExtendedNetworkAddress_e163_4_address : Asn1Type
    {


        private const long serialVersionUID = 55L;

        public Asn1NumericString number;
        public Asn1NumericString sub_address;

        /// <summary>
        /// Index 0 opens the printed block, 1 and 2 name the two fields when printed, and 1, 3 and
        /// 4 also name fields in the exceptions thrown by decode and encode.
        /// </summary>
        private static string[] Labels;

        public ExtendedNetworkAddress_e163_4_address()
        {
            init();
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, matchTag reads the outer tag and yields its content length;
            // otherwise the caller has already read the tag and passes that length in.
            int inner_content_len = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Clearing first keeps an optional sub_address from an earlier decode on this object
            // from surviving when the new input has none.
            init();
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, inner_content_len);
            IntHolder intHolder = new IntHolder();
            int byteCount;
            int consumedLength;
            // The first element must carry tag (128, 0, 0), or decode fails with a
            // missing-required error.
            if (asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true))
            {
                byteCount = buffer.getByteCount();
                number = new Asn1NumericString();
                number.decode(buffer, false, intHolder.value);
                // The range is checked after decoding, so a 16-digit number is fully read and then
                // rejected with its actual length.
                if (number.getLength() < 1 || number.getLength() > 15)
                {
                    throw new Asn1ConsVioException(Labels[4], number.getLength());
                }

                consumedLength = buffer.getByteCount() - byteCount;
                // If the element header declared 4 bytes but decoding consumed 3, the length
                // exception is thrown; a declared length of -9999 skips this check.
                if (consumedLength != intHolder.value && intHolder.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[1]);
            }

            // No error is raised when this tag is absent, so sub_address stays null from init.
            if (asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true))
            {
                byteCount = buffer.getByteCount();
                sub_address = new Asn1NumericString();
                sub_address.decode(buffer, false, intHolder.value);
                if (sub_address.getLength() < 1 || sub_address.getLength() > 40)
                {
                    throw new Asn1ConsVioException(Labels[3], sub_address.getLength());
                }

                consumedLength = buffer.getByteCount() - byteCount;
                if (consumedLength != intHolder.value && intHolder.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }

            // When the context has used up the content length, no further elements exist and
            // decode is done.
            if (asn1BerDecodeContext.expired())
            {
                return;
            }

            Asn1Tag asn1Tag = buffer.peekTag();
            // Extra content that repeats either field tag means the fields came out of order; any
            // other trailing tag is left unread in the buffer.
            if (asn1Tag.equals(128, 0, 0) || asn1Tag.equals(128, 0, 1))
            {
                throw new Asn1SeqOrderException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num2 = 0;
            int num3;
            // sub_address is written before number, the reverse of the order decode reads them.
            if (sub_address != null)
            {
                if (sub_address.getLength() < 1 || sub_address.getLength() > 40)
                {
                    throw new Asn1ConsVioException(Labels[3], sub_address.getLength());
                }

                num3 = sub_address.encode(buffer, false);
                // The header is sized from num3, the content length just written.
                num3 += buffer.encodeTagAndLength(128, 0, 1, num3);
                num2 += num3;
            }

            if (number != null)
            {
                if (number.getLength() < 1 || number.getLength() > 15)
                {
                    throw new Asn1ConsVioException(Labels[4], number.getLength());
                }

                num3 = number.encode(buffer, false);
                num3 += buffer.encodeTagAndLength(128, 0, 0, num3);
                num2 += num3;
            }
            else
            {
                // Encoding throws here even when sub_address was already written.
                throw new Asn1MissingRequiredException(Labels[1]);
            }

            if (@explicit)
            {
                // The outer length covers both fields, their own tag and length headers included,
                // and the total returned includes the outer header too.
                num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
            }

            return num2;
        }

        public virtual void init()
        {
            number = null;
            sub_address = null;
        }

        public ExtendedNetworkAddress_e163_4_address(Asn1NumericString number_, Asn1NumericString sub_address_)
        {
            number = number_;
            sub_address = sub_address_;
        }

        /// <summary>
        /// Leaves sub_address null, so encode omits it.
        /// </summary>
        public ExtendedNetworkAddress_e163_4_address(Asn1NumericString number_)
        {
            number = number_;
        }

        public ExtendedNetworkAddress_e163_4_address(string number_, string sub_address_)
        {
            number = new Asn1NumericString(number_);
            sub_address = new Asn1NumericString(sub_address_);
        }

        public ExtendedNetworkAddress_e163_4_address(string number_)
        {
            number = new Asn1NumericString(number_);
        }

        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            if (!(obj is ExtendedNetworkAddress_e163_4_address))
            {
                return false;
            }

            ExtendedNetworkAddress_e163_4_address extendedNetworkAddress_e163_4_address = (ExtendedNetworkAddress_e163_4_address)obj;
            // Two null fields count as equal, matching how hashCode skips null fields.
            if (number == null)
            {
                if (extendedNetworkAddress_e163_4_address.number != null)
                {
                    return false;
                }
            }
            else if (!number.equals(extendedNetworkAddress_e163_4_address.number))
            {
                return false;
            }

            if (sub_address == null)
            {
                if (extendedNetworkAddress_e163_4_address.sub_address != null)
                {
                    return false;
                }
            }
            else if (!sub_address.equals(extendedNetworkAddress_e163_4_address.sub_address))
            {
                return false;
            }

            return true;
        }

        public override int hashCode()
        {
            // If number hashes to 5 and sub_address is null, the result is 31 * 1 + 5 = 36.
            int num = 1;
            if (number != null)
            {
                num = 31 * num + number.hashCode();
            }

            if (sub_address != null)
            {
                num = 31 * num + sub_address.hashCode();
            }

            return num;
        }

        public override void print(PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Prints the variable name followed by Labels[0], then each present field indented one
            // level deeper, then a closing brace at the original level.
            _out.println(_varName + Labels[0]);
            if (number != null)
            {
                number.print(_out, Labels[1], _level + 1);
            }

            if (sub_address != null)
            {
                sub_address.print(_out, Labels[2], _level + 1);
            }

            indent(_out, _level);
            _out.println("}");
        }

        private static int KeyAt(int position)
        {
            // The key repeats every five characters, so characters at positions 0, 5, 10 and so on
            // share one key.
            switch (position % 5)
            {
                case 0:
                    return 108;
                case 1:
                    return 66;
                case 2:
                    return 46;
                case 3:
                    return 51;
                default:
                    return 22;
            }
        }

        private static string Decode(string value)
        {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                // XOR with the same key sequence is its own inverse, so applying Decode to its
                // output returns the input.
                chars[index] = (char)(chars[index] ^ KeyAt(index));
            }

            return string.Intern(new string(chars));
        }

        static ExtendedNetworkAddress_e163_4_address()
        {
            Labels = new string[5]
            {
            Decode("L9"),
            Decode("\u00027CQs\u001e"),
            Decode(""),
            Decode("\u001f7Llw\b&\\Ve\u001flIVb '@Tb\u0004j\a"),
            Decode("\u00027CQs\u001elIVb '@Tb\u0004j\a")
            };
            setKey(EncodingKeys.meq);
        }

        /// <summary>
        /// Passes the serialized state straight to the base type without touching number or
        /// sub_address.
        /// </summary>
        [HideFromJava]
        protected ExtendedNetworkAddress_e163_4_address(SerializationInfo d, StreamingContext e): base(d, e)
        {

        }
    }
}

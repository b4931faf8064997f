/*
 * Implements an ASN.1 CHOICE whose only alternative, choice id 1, is an RDNSequence. Decoding
 * reads the next tag, rewinds, and lets RDNSequence decode the whole element. Encoding writes the
 * held RDNSequence with its own tag and throws for any other choice id. The print and getElemName
 * methods take their text from the labels array. The static constructor fills that array, so it is
 * ready before any instance method runs.
 */
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class Name : Asn1Choice
    {
        private const long serialVersionUID = 55L;

        public const byte _RDNSEQUENCE = 1;

        /// <summary>
        /// XOR key for DecodeLabel: character i of a label is combined with entry i mod 5, so the
        /// sixth character reuses the first entry.
        /// </summary>
        private static readonly int[] LabelKey = { 68, 114, 20, 87, 41 };

        private static string[] labels;

        public static void PlaceholderNoOp()
        {
        }

        public Name()
        {
        }

        public Name(byte choiceId_, Asn1Type element_)
        {
            setElement((sbyte)choiceId_, element_);
        }

        public virtual void set_rdnSequence(RDNSequence value)
        {
            setElement(_RDNSEQUENCE, value);
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            var tag = new Asn1Tag();
            // Marks the position before the tag so that reset can rewind to it, letting
            // RDNSequence read the same tag again as an explicit element.
            buffer.mark(8);
            int length = buffer.decodeTagAndLength(tag);
            int elemLength = length;
            int startCount = buffer.getByteCount();

            // Matches the universal, constructed tag number 16 (SEQUENCE). Any other tag is not a
            // valid alternative and raises an invalid-choice error.
            if (tag.equals((short)0, (short)32, 16))
            {
                buffer.reset();
                var rdnSequence = new RDNSequence();
                rdnSequence.decode(buffer, true, length);
                setElement(_RDNSEQUENCE, rdnSequence);
            }
            else
            {
                throw new Asn1InvalidChoiceOptionException(buffer, tag);
            }

            // Checks that the alternative consumed exactly the decoded length. The check is
            // skipped when the length read equals -9999.
            int consumed = buffer.getByteCount() - startCount;
            if (elemLength != -9999 && elemLength != consumed)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            if (choiceID == _RDNSEQUENCE)
            {
                var rdnSequence = (RDNSequence)(object)getElement();
                length += rdnSequence.encode(buffer, true);
                return length;
            }
            throw new Asn1InvalidChoiceOptionException();
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Appends labels[0] to the variable name to form the opening line. The element is
            // printed one level deeper, and the closing brace is printed at the original indent
            // level.
            _out.println(_varName + labels[0]);
            if ((object)element != null)
            {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        public override string getElemName()
        {
            if (choiceID == _RDNSEQUENCE)
            {
                return labels[1];
            }
            return labels[2];
        }

        /// <summary>
        /// Applies the XOR to each character with the cycled LabelKey and interns the result, so
        /// equal labels share one string instance.
        /// </summary>
        private static string DecodeLabel(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(chars[i] ^ LabelKey[i % LabelKey.Length]);
            }
            return string.Intern(new string(chars));
        }

        static Name()
        {
            labels = new string[]
            {
                DecodeLabel("d\t"),
                DecodeLabel(""),
                DecodeLabel("")
            };
            Asn1Type.setKey(EncodingKeys.meq);
        }

        protected Name(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}

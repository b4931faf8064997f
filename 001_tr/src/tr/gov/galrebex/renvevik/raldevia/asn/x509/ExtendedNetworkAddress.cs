/*
 * Models an ASN.1 CHOICE between two address forms and converts it to and from BER. Choice id 1
 * holds an ExtendedNetworkAddress_e163_4_address and is written with that type's own tag. Choice
 * id 2 holds a PresentationAddress under the context-specific constructed tag [0]. decode picks
 * the option from the first tag it reads, and encode picks it from choiceID. The static table of
 * element names is built from masked strings once, before any instance is used.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	using Asn1BerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer;
	using Asn1BerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer;
	using Asn1Choice = com.garlabex.asn1j.runtime.Asn1Choice;
	using Asn1InvalidChoiceOptionException = com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException;
	using Asn1InvalidLengthException = com.garlabex.asn1j.runtime.Asn1InvalidLengthException;
	using Asn1Tag = com.garlabex.asn1j.runtime.Asn1Tag;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	[Serializable]
    public class ExtendedNetworkAddress : Asn1Choice
    {
        private new const long SerialVersionUID = 55L;
        /// <summary>
        /// Choice ids stored in choiceID; decode, encode, getElemName and the setters all rely on
        /// these two values.
        /// </summary>
        public const byte _E163_4_ADDRESS = 1;
        public const byte _PSAP_ADDRESS = 2;
        private static readonly string[] Strings;

        static ExtendedNetworkAddress()
        {
            // Each entry is unmasked at type initialization, so print and getElemName only index
            // the finished table.
            Strings = new string[]
            {
                Unmask("r\u000C"),
                Unmask("7F\u0002\u0015Gf(UB| \u0012GU"),
                Unmask("\u00079pc^\u001B9qb"),
                Unmask("")
            };
            Asn1Type.setKey(EncodingKeys.meq);
        }

        /// <summary>
        /// Each character is XORed with a key that repeats every five positions, and the result is
        /// interned.
        /// </summary>
        private static string Unmask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(chars[i] ^ MaskAt(i));
            }
            return string.Intern(new string(chars));
        }

        private static int MaskAt(int index)
        {
            // For example, index 7 gives 7 % 5 = 2, so that character is XORed with 52.
            switch (index % 5)
            {
                case 0:
                    return 82;
                case 1:
                    return 119;
                case 2:
                    return 52;
                case 3:
                    return 38;
                default:
                    return 24;
            }
        }

        public ExtendedNetworkAddress()
        {
        }

        /// <summary>
        /// Stores the element under the given id without checking that its type matches the id.
        /// </summary>
        public ExtendedNetworkAddress(byte choiceId_, Asn1Type element_)
        {
            setElement(choiceId_, element_);
        }

        /// <summary>
        /// Any id other than 1 or 2, including an unset choice, falls through to the last return.
        /// </summary>
        public override string getElemName()
        {
            int num = choiceID;
            if (num == 1)
                return Strings[1];
            if (num == 2)
                return Strings[3];
            return Strings[2];
        }

        public virtual void set_e163_4_address(ExtendedNetworkAddress_e163_4_address value)
        {
            setElement(1, value);
        }

        public virtual void set_psap_address(PresentationAddress value)
        {
            setElement(2, value);
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            Asn1Tag tag = new Asn1Tag();
            // Marks the buffer before reading the tag, so the first option can rewind and let its
            // element read the tag itself.
            buffer.mark(8);
            int num = buffer.decodeTagAndLength(tag);
            int num2 = num;
            int num3 = buffer.getByteCount();
            // Universal constructed tag 16 is the ASN.1 SEQUENCE tag. The element decodes it
            // explicitly after the reset.
            if (tag.equals((short)0, (short)32, 16))
            {
                buffer.reset();
                ExtendedNetworkAddress_e163_4_address eNAe = new ExtendedNetworkAddress_e163_4_address();
                eNAe.decode(buffer, true, num);
                setElement(1, eNAe);
            }
            else if (tag.equals((short)128, (short)32, 0))
            {
                // The [0] tag has already been consumed here, so the address decodes implicitly
                // with the length just read.
                PresentationAddress pa = new PresentationAddress();
                pa.decode(buffer, false, num);
                setElement(2, pa);
            }
            else
            {
                throw new Asn1InvalidChoiceOptionException(buffer, tag);
            }
            int num4 = buffer.getByteCount() - num3;
            // The consumed byte count must match the decoded length, except when the length is
            // -9999.
            if (num2 != -9999 && num2 != num4)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = 0;
            int num2 = choiceID;
            int num3;
            if (num2 == 1)
            {
                ExtendedNetworkAddress_e163_4_address eNAe = (ExtendedNetworkAddress_e163_4_address)getElement();
                num3 = eNAe.encode(buffer, true);
                num += num3;
            }
            else if (num2 == 2)
            {
                PresentationAddress pa = (PresentationAddress)getElement();
                num3 = pa.encode(buffer, false);
                // The content is encoded first, because the [0] tag and its length cover it. For
                // example, 10 content bytes plus a 2-byte tag and length return 12.
                num3 += buffer.encodeTagAndLength((short)128, (short)32, 0, num3);
                num += num3;
            }
            else
            {
                throw new Asn1InvalidChoiceOptionException();
            }
            return num;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + Strings[0]);
            // With no element set, only the opening and closing lines are printed.
            if (element != null)
            {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        protected ExtendedNetworkAddress(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}

/*
 * Models an OCSP certificate status as an ASN.1 CHOICE with three alternatives: good and unknown
 * carry a NULL, and revoked carries a RevokedInfo. Each alternative uses a context-specific tag
 * with implicit tagging, and decode, encode and the setters all share the choice ids 1, 2 and 3.
 * The static constructor fills the Texts table that getElemName and print read, and it passes
 * OcspKeyData.KeyBytes to Asn1Type.setKey before the class is used.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
    [Serializable]
    public class CertStatus : Asn1Choice
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// The body is empty, so calling this changes no state.
        /// </summary>
        public static void ResetState()
        {
        }

        /// <summary>
        /// These ids are the values stored in choiceID by the setters and by decode, and they are
        /// the values encode switches on.
        /// </summary>
        public const byte _GOOD = 1;
        public const byte _REVOKED = 2;
        public const byte _UNKNOWN = 3;
        /// <summary>
        /// The static constructor fills all five entries, and nothing else writes to them
        /// afterwards.
        /// </summary>
        private static string[] Texts;

        /// <summary>
        /// Choice 1 maps to entry 2, choice 2 to entry 3 and choice 3 to entry 1, and any other id,
        /// including an unset choice, falls back to entry 0.
        /// </summary>
        public override string getElemName()
        {
            switch (this.choiceID)
            {
                case 1:
                    return CertStatus.Texts[2];
                case 2:
                    return CertStatus.Texts[3];
                case 3:
                    return CertStatus.Texts[1];
                default:
                    return CertStatus.Texts[0];
            }
        }

        public CertStatus()
            : base()
        {
        }

        public CertStatus(byte choiceId_, Asn1Type element_)
            : base()
        {
            // The choice ids 1 to 3 fit in an sbyte, so the cast leaves them unchanged.
            this.setElement((sbyte)choiceId_, element_);
        }

        public virtual void set_good()
        {
            this.setElement(1, Asn1Null.NullInstance);
        }

        public virtual void set_revoked(RevokedInfo value)
        {
            this.setElement(2, value);
        }

        public virtual void set_unknown()
        {
            this.setElement(3, Asn1Null.NullInstance);
        }

        /// <summary>
        /// The tag decides the alternative, and the element is then decoded implicitly with the
        /// length read from that tag.
        /// </summary>
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            Asn1Tag tag = new Asn1Tag();
            buffer.mark(8);
            int num = buffer.decodeTagAndLength(tag);
            int num2 = num;
            int byteCount = buffer.getByteCount();
            // Class 128 is context-specific, and form 32 is constructed, so only the revoked
            // alternative [1] is accepted as constructed, while [0] and [2] must be primitive
            // NULLs.
            if (tag.equals((short)128, (short)0, 0))
            {
                Asn1Null null_ = new Asn1Null();
                null_.decode(buffer, false, num);
                this.setElement(1, null_);
            }
            else if (tag.equals((short)128, (short)32, 1))
            {
                RevokedInfo revokedInfo = new RevokedInfo();
                revokedInfo.decode(buffer, false, num);
                this.setElement(2, revokedInfo);
            }
            else if (tag.equals((short)128, (short)0, 2))
            {
                Asn1Null null_2 = new Asn1Null();
                null_2.decode(buffer, false, num);
                this.setElement(3, null_2);
            }
            else
            {
                throw new Asn1InvalidChoiceOptionException(buffer, tag);
            }
            // The bytes consumed are measured from the count taken right after the tag, and they
            // must equal the declared length unless that length was the -9999 value.
            int num3 = buffer.getByteCount() - byteCount;
            if (num2 != -9999 && num2 != num3)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = 0;
            int num2;
            switch (this.choiceID)
            {
                case 1:
                    Asn1Null goodElement = (Asn1Null)this.getElement();
                    num2 = goodElement.encode(buffer, false);
                    num2 += buffer.encodeTagAndLength((short)128, (short)0, 0, num2);
                    num += num2;
                    break;
                case 2:
                    RevokedInfo revokedElement = (RevokedInfo)this.getElement();
                    num2 = revokedElement.encode(buffer, false);
                    num2 += buffer.encodeTagAndLength((short)128, (short)32, 1, num2);
                    num += num2;
                    break;
                case 3:
                    Asn1Null unknownElement = (Asn1Null)this.getElement();
                    num2 = unknownElement.encode(buffer, false);
                    num2 += buffer.encodeTagAndLength((short)128, (short)0, 2, num2);
                    num += num2;
                    break;
                default:
                    // An unset or unrecognised choiceID cannot be encoded, so it is rejected here.
                    throw new Asn1InvalidChoiceOptionException();
            }
            return num;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            // The variable name and Texts[4] open the block, the element is printed one level
            // deeper under its choice name, and a matching "}" at the original level closes it.
            _out.println(new java.lang.StringBuilder().append(_varName).append(CertStatus.Texts[4]).toString());
            if (this.element != null)
            {
                this.element.print(_out, this.getElemName(), _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        [HideFromJava]
        protected CertStatus(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The strings are decoded and interned once, and then the key is installed through
        /// Asn1Type.setKey.
        /// </summary>
        static CertStatus()
        {
            string[] array = new string[5];
            array[0] = CertStatus.DecodeText("");
            array[1] = CertStatus.DecodeText("\"\u001FS:g \u001F");
            array[2] = CertStatus.DecodeText("0\u001EW0");
            array[3] = CertStatus.DecodeText("%\u0014N;c2\u0015");
            array[4] = CertStatus.DecodeText("w\n");
            CertStatus.Texts = array;
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }

        private static string DecodeText(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Each character is XORed with a mask that repeats every five positions, so
                // position 5 reuses the mask of position 0.
                chars[i] = (char)(chars[i] ^ CertStatus.DecodeMask(i % 5));
            }
            return string.Intern(new string(chars));
        }

        private static int DecodeMask(int position)
        {
            switch (position)
            {
                case 0:
                    return 87;
                case 1:
                    return 113;
                case 2:
                    return 56;
                case 3:
                    return 84;
                default:
                    return 8;
            }
        }
    }
}

/*
 * Holds an issuer name and a serial number and converts the pair to and from BER. decode reads the
 * issuer and then an INTEGER serial within a bounded context, and encode writes both fields with
 * an optional outer tag. print dumps the fields as an indented block. decode and the no-argument
 * constructor clear the fields through init, and encode needs both fields set.
 */
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
    [System.Serializable]
    public class CertId : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// These are BER identifier bits: 128 (0x80) marks the context-specific class and 32 (0x20)
        /// the constructed form. Tag number 2 is the universal INTEGER.
        /// </summary>
        private const short ContextClass = 128;
        private const short UniversalClass = 0;
        private const short Constructed = 32;
        private const short Primitive = 0;
        private const int IntegerTagId = 2;

        public GeneralName issuer;
        public Asn1BigInteger serialNumber;

        public static int TagCheckMode;

        private static readonly string[] Literals;

        public static void InitializeStatics()
        {
        }

        static CertId()
        {
            // Index 0 labels serialNumber and index 1 labels issuer in errors and print output.
            // Index 2 follows the variable name on print's opening line.
            Literals = new string[]
            {
                Reveal("\0mA'T\u001FFF#W\u0016z"),
                Reveal("\u001A{@;P\u0001"),
                Reveal("Ss")
            };
            setKey(CrmfKeyMaterial.KeyBytes);
        }

        public CertId(GeneralName issuer_, Asn1BigInteger serialNumber_)
        {
            issuer = issuer_;
            serialNumber = serialNumber_;
        }

        public CertId()
        {
            init();
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging, the outer tag is matched and its content length is used;
            // otherwise the caller supplies the length.
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;

            init();

            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            if (context.expired())
            {
                throw new Asn1MissingRequiredException(buffer, Literals[1]);
            }

            Asn1Tag tag = buffer.peekTag();
            // Accepts the nine issuer alternatives, context tags 0 to 8. Tags 0, 3, 4 and 5 are
            // constructed and the rest are primitive; any other tag counts as a missing issuer.
            if (tag.equals(ContextClass, Constructed, 0)
                || tag.equals(ContextClass, Primitive, 1)
                || tag.equals(ContextClass, Primitive, 2)
                || tag.equals(ContextClass, Constructed, 3)
                || tag.equals(ContextClass, Constructed, 4)
                || tag.equals(ContextClass, Constructed, 5)
                || tag.equals(ContextClass, Primitive, 6)
                || tag.equals(ContextClass, Primitive, 7)
                || tag.equals(ContextClass, Primitive, 8))
            {
                issuer = new GeneralName();
                issuer.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Literals[1]);
            }

            // The serial must come next as a universal INTEGER, and matchElemTag fills elemLength
            // for its decode.
            if (context.matchElemTag(UniversalClass, Primitive, IntegerTagId, elemLength, false))
            {
                serialNumber = new Asn1BigInteger();
                serialNumber.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Literals[0]);
            }

            // Leftover content that starts with another INTEGER means the elements are out of
            // order, so decoding fails instead of ignoring it.
            if (!context.expired())
            {
                tag = buffer.peekTag();
                if (tag.equals(UniversalClass, Primitive, IntegerTagId))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;

            // Fields are written serialNumber first, the reverse of decode's read order. A null in
            // either field throws before any outer tag is added.
            if (serialNumber == null)
            {
                throw new Asn1MissingRequiredException(Literals[0]);
            }
            length += serialNumber.encode(buffer, true);

            if (issuer == null)
            {
                throw new Asn1MissingRequiredException(Literals[1]);
            }
            length += issuer.encode(buffer, true);

            if (@explicit)
            {
                // The outer tag covers the summed lengths of both fields, and its header size is
                // added to the returned total.
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }

            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + Literals[2]);

            // Null fields are skipped, so a partly filled object still prints, one level deeper.
            if (issuer != null)
            {
                issuer.print(_out, Literals[1], _level + 1);
            }

            if (serialNumber != null)
            {
                serialNumber.print(_out, Literals[0], _level + 1);
            }

            indent(_out, _level);
            _out.println("}");
        }

        public virtual void init()
        {
            issuer = null;
            serialNumber = null;
        }

        /// <summary>
        /// XORs each char with a mask that cycles through 115, 8, 51, 78 and 53 by index mod 5. For
        /// example, index 7 gives 7 mod 5 = 2, so mask 51. Applying it twice returns the input, and
        /// the result is interned.
        /// </summary>
        private static string Reveal(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 115;
                        break;
                    case 1:
                        mask = 8;
                        break;
                    case 2:
                        mask = 51;
                        break;
                    case 3:
                        mask = 78;
                        break;
                    default:
                        mask = 53;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}

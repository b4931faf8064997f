/*
 * Holds the two integer fields of an RSA public key and converts them to and from BER through the
 * Asn1Type contract. Decoding reads modulus and then publicExponent from a constructed element,
 * while encoding writes them in the opposite order and can add the outer tag and length. The
 * static constructor fills a shared table of field-name strings, used in error messages and
 * printing, and registers a key with Asn1Type before any instance is created. init clears both
 * fields; the default constructor and every decode call it first.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8
{
    [Serializable]
    public class RSAPublicKey : Asn1Type
    {
        private const long serialVersionUID = 55L;

        public Asn1BigInteger modulus;
        public Asn1BigInteger publicExponent;

        /// <summary>
        /// Index 0 names publicExponent and index 1 names modulus in decode, encode and print;
        /// print appends index 2 to the variable name.
        /// </summary>
        private static String[] Literals;

        static RSAPublicKey()
        {
            Literals = new String[3];
            Literals[0] = Unscramble("");
            Literals[1] = Unscramble("\u001C2FTK\u0004.");
            Literals[2] = Unscramble("Q&");
            Asn1Type.setKey(Pkcs1Pkcs8Table.Bytes);
        }

        /// <summary>
        /// XORs each character with one of five fixed masks chosen by its index modulo 5 (index 7
        /// gives 7 % 5 = 2, so mask 34), then interns the resulting string.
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
                        mask = 113;
                        break;
                    case 1:
                        mask = 93;
                        break;
                    case 2:
                        mask = 34;
                        break;
                    case 3:
                        mask = 33;
                        break;
                    default:
                        mask = 39;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// The body is empty; calling it only makes sure the static constructor has run.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        public virtual void init()
        {
            modulus = null;
            publicExponent = null;
        }

        public RSAPublicKey()
        {
            this.init();
        }

        /// <summary>
        /// Constructor to initialize all fields
        /// </summary>
        public RSAPublicKey(Asn1BigInteger modulus_, Asn1BigInteger publicExponent_)
        {
            // Unlike the default constructor, this one does not call init, and null arguments are
            // stored as given, which would make encode throw.
            this.modulus = modulus_;
            this.publicExponent = publicExponent_;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit is set, the outer tag is matched and its content length is used;
            // otherwise the caller supplies the length of content whose tag was already consumed.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Clearing first means a reused instance keeps no value from an earlier decode.
            this.init();
            Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, length);
            IntHolder intHolder = new IntHolder();

            // Looks for tag class 0, form 0, number 2, the ASN.1 INTEGER tag, and stores the
            // matched length in intHolder for the element decode.
            if (decodeContext.matchElemTag((short)0, (short)0, 2, intHolder, false))
            {
                modulus = new Asn1BigInteger();
                modulus.decode(buffer, true, intHolder.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Literals[1]);
            }

            if (decodeContext.matchElemTag((short)0, (short)0, 2, intHolder, false))
            {
                publicExponent = new Asn1BigInteger();
                publicExponent.decode(buffer, true, intHolder.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Literals[0]);
            }

            // If content remains and the next tag is another INTEGER, decoding throws an order
            // error; other trailing tags are not rejected here.
            if (!decodeContext.expired())
            {
                Asn1Tag asn1Tag = buffer.peekTag();
                if (asn1Tag.equals((short)0, (short)0, 2))
                    throw new Asn1SeqOrderException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = 0;
            // Encodes in reverse decode order, publicExponent before modulus, adding each returned
            // length to num.
            if (publicExponent != null)
                num += publicExponent.encode(buffer, true);
            else
                throw new Asn1MissingRequiredException(Literals[0]);

            if (modulus != null)
                num += modulus.encode(buffer, true);
            else
                throw new Asn1MissingRequiredException(Literals[1]);

            // The outer tag and length come last because they need num, the total content length.
            if (@explicit)
                num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
            return num;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(Literals[2]).toString());
            // Null fields are skipped, and children print one level deeper than the header and
            // closing brace.
            if (modulus != null)
                modulus.print(_out, Literals[1], _level + 1);
            if (publicExponent != null)
                publicExponent.print(_out, Literals[0], _level + 1);
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Deserialization is left entirely to the base constructor.
        /// </summary>
        protected RSAPublicKey(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

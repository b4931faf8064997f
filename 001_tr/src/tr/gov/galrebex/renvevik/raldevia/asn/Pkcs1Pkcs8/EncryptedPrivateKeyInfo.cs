/*
 * Holds an encrypted private key as two parts, an algorithm identifier and an octet string of
 * encrypted bytes, and reads, writes and prints them as a BER SEQUENCE through the asn1j runtime.
 * decode fills both fields in order, encode writes them back with an optional outer SEQUENCE
 * header, and print dumps them as an indented tree. The labels in Literals, built by Unscramble in
 * the static constructor, name the fields in exceptions and printed output.
 */
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8
{
    [System.Serializable]
    public class EncryptedPrivateKeyInfo : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        public AlgorithmIdentifier encryptionAlgorithm;
        public global::com.garlabex.asn1j.runtime.Asn1OctetString encryptedData;
        private static string[] Literals;

        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// Clears both fields; decode calls it first so that a reused instance keeps no values from
        /// an earlier decode.
        /// </summary>
        public virtual void init()
        {
            encryptionAlgorithm = null;
            encryptedData = null;
        }

        public EncryptedPrivateKeyInfo()
        {
            this.init();
        }

        public EncryptedPrivateKeyInfo(AlgorithmIdentifier encryptionAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString encryptedData_)
        {
            this.encryptionAlgorithm = encryptionAlgorithm_;
            this.encryptedData = encryptedData_;
        }

        /// <summary>
        /// Wraps the raw bytes in a new Asn1OctetString, so callers need not build one themselves.
        /// </summary>
        public EncryptedPrivateKeyInfo(AlgorithmIdentifier encryptionAlgorithm_, byte[] encryptedData_)
        {
            this.encryptionAlgorithm = encryptionAlgorithm_;
            this.encryptedData = new global::com.garlabex.asn1j.runtime.Asn1OctetString(encryptedData_);
        }

        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the outer tag is matched in the buffer and its length read;
            // otherwise the caller has already consumed the tag and supplies the content length.
            int length = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            this.init();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();

            // Expects class 0, form 32, number 16, the BER tag of a constructed SEQUENCE, for the
            // algorithm identifier; if it is absent, decoding throws with Literals[0] as the
            // missing field's name.
            if (!context.matchElemTag(0, 32, 16, elemLength, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Literals[0]);
            }
            this.encryptionAlgorithm = new AlgorithmIdentifier();
            this.encryptionAlgorithm.decode(buffer, true, elemLength.value);

            // The second element must be a universal primitive OCTET STRING (number 4); elemLength
            // carries its content length into the nested decode.
            if (!context.matchElemTag(0, 0, 4, elemLength, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Literals[1]);
            }
            this.encryptedData = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
            this.encryptedData.decode(buffer, true, elemLength.value);

            // If content remains inside the outer length and the next tag is again one of the two
            // element tags, a field is repeated or out of order and decoding fails; any other
            // trailing tag is not rejected here.
            if (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
                if (tag.equals(0, 32, 16) || tag.equals(0, 0, 4))
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }

        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Fields are encoded last first, the reverse of decode, and each call's byte count is
            // summed into length so the outer header can cover all content; a null field throws
            // before any outer header is written.
            int length = 0;
            if (this.encryptedData == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Literals[1]);
            }
            length += this.encryptedData.encode(buffer, true);
            if (this.encryptionAlgorithm == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Literals[0]);
            }
            length += this.encryptionAlgorithm.encode(buffer, true);
            if (@explicit)
            {
                // Only with explicit are the SEQUENCE tag and total length added, and the returned
                // length then includes that header.
                length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
            }
            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            // Prints the variable name followed by Literals[2], then each non-null field one level
            // deeper, and closes with a brace at the starting indent; null fields are left out.
            _out.println(new java.lang.StringBuilder().append(_varName).append(Literals[2]).toString());
            if (this.encryptionAlgorithm != null)
            {
                this.encryptionAlgorithm.print(_out, Literals[0], _level + 1);
            }
            if (this.encryptedData != null)
            {
                this.encryptedData.print(_out, Literals[1], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        static EncryptedPrivateKeyInfo()
        {
            // Index 0 labels the algorithm field and index 1 the data field, matching their use in
            // the exceptions and in print.
            Literals = new string[3];
            Literals[0] = Unscramble("H\u0010\u0001)B]\n\u000B4Ul\u0012\u00054ID\n\n6");
            Literals[1] = Unscramble("\u001eh\u0018#\u0008o\u0002 0h\u000c$\u001c:");
            Literals[2] = Unscramble("\r\u0005");
            // Passes the Pkcs1Pkcs8Table bytes to the base type's setKey when the class is first
            // used.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(Pkcs1Pkcs8Table.Bytes);
        }

        private static string Unscramble(string value)
        {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                // Each character is XORed with a key chosen by its position modulo 5 from a
                // repeating cycle of five values; for example, index 7 gives 7 % 5 = 2, so key 98,
                // and index 10 restarts the cycle at 45.
                switch (index % 5)
                {
                    case 0:
                        key = 45;
                        break;
                    case 1:
                        key = 126;
                        break;
                    case 2:
                        key = 98;
                        break;
                    case 3:
                        key = 91;
                        break;
                    default:
                        key = 59;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            // Interning makes equal labels share one string instance.
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Passes serialization data straight to the base constructor and sets no fields itself.
        /// </summary>
        protected EncryptedPrivateKeyInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
        {
        }
    }
}

/*
 * Represents an ASN.1 SEQUENCE of an object identifier (responseType) followed by an octet string
 * (response), and converts it to and from BER and a readable dump. decode and encode treat both
 * fields as required and raise Asn1MissingRequiredException when either is absent; both also raise
 * it whenever the shared _ocspValues.Initialized flag is set. The element names used in errors and
 * printing are built once in the static constructor by running Decrypt over stored strings.
 */
using System;

using j = java.io;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp {
    [Serializable]
    public class ResponseBytes : Asn1Type {
        const long serialVersionUID = 0x37L;
        public Asn1ObjectIdentifier responseType;
        public Asn1OctetString response;
        private static readonly string[] elementNames;

        public ResponseBytes(Asn1ObjectIdentifier responseType_, Asn1OctetString response_) {
            this.responseType = responseType_;
            this.response = response_;
        }

        public ResponseBytes() {
            this.init();
        }

        /// <summary>
        /// Matches universal primitive tag 6 (OBJECT IDENTIFIER) and then tag 4 (OCTET STRING), in
        /// that order, inside the sequence's length.
        /// </summary>
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            bool initialized = _ocspValues.Initialized;
            int tagLength = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            // Clears both fields so a reused instance cannot keep values from an earlier decode
            // and pass the required checks.
            this.init();
            Asn1BerDecodeContext berDecodeContext = new Asn1BerDecodeContext(buffer, tagLength);
            IntHolder elementLength = new IntHolder();
            if (berDecodeContext.matchElemTag(0, 0, 6, elementLength, false)) {
                this.responseType = new Asn1ObjectIdentifier();
                this.responseType.decode(buffer, true, elementLength.value);
            }
            if (this.responseType == null || initialized)
                throw new Asn1MissingRequiredException(buffer, elementNames[0]);
            if (berDecodeContext.matchElemTag(0, 0, 4, elementLength, false)) {
                this.response = new Asn1OctetString();
                this.response.decode(buffer, true, elementLength.value);
            }
            if (this.response == null || initialized)
                throw new Asn1MissingRequiredException(buffer, elementNames[1]);
            // If bytes remain in the sequence and the next tag is another OID or OCTET STRING, the
            // elements are repeated or out of order; any other trailing tag is left unread.
            if (!berDecodeContext.expired()) {
                Asn1Tag asn1Tag = buffer.peekTag();
                if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 0, 4))
                    throw new Asn1SeqOrderException();
            }
        }

        /// <summary>
        /// The fields are encoded last-to-first and the SEQUENCE header after them, because the
        /// header needs the total content length; the buffer is therefore filled from its end.
        /// </summary>
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
            bool initialized = _ocspValues.Initialized;
            int length = 0;
            if (this.response != null)
                length += this.response.encode(buffer, true);
            if (this.response == null || initialized)
                throw new Asn1MissingRequiredException(elementNames[1]);
            if (this.responseType != null)
                length += this.responseType.encode(buffer, true);
            if (this.responseType == null || initialized)
                throw new Asn1MissingRequiredException(elementNames[0]);
            if (@explicit)
                length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
            return length;
        }

        public override void print(j.PrintStream _out, string _varName, int _level) {
            this.indent(_out, _level);
            // elementNames[2] is appended to the variable name as the opening line, matched by the
            // closing brace printed at the end.
            _out.println(new java.lang.StringBuilder().append(_varName).append(elementNames[2]).toString());
            if (this.responseType != null)
                this.responseType.print(_out, elementNames[0], _level + 1);
            if (this.response != null)
                this.response.print(_out, elementNames[1], _level + 1);
            this.indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Sets both fields to null; the default constructor and decode rely on this to start from
        /// an empty value.
        /// </summary>
        public virtual void init()
        {
            this.responseType = null;
            this.response = null;
        }

        public ResponseBytes(int[] responseType_, byte[] response_)
        {
            this.responseType = new Asn1ObjectIdentifier(responseType_);
            this.response = new Asn1OctetString(response_);
        }

        static ResponseBytes()
        {
            // Index 0 names responseType and index 1 names response in errors and print output;
            // index 2 is the print header suffix.
            elementNames = new string[] {
                Decrypt("2$k\u0019j.2}=|0$"),
                Decrypt("2$k\u0019j.2}"),
                Decrypt("`:")
            };
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }

        /// <summary>
        /// XORs each character with a key chosen by its position modulo 5 (64, 65, 24, 105, 5); for
        /// example index 7 gives 7 % 5 = 2, so key 24. Applying it twice restores the input.
        /// </summary>
        private static string Decrypt(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                switch (i % 5) {
                    case 0:
                        key = 64;
                        break;
                    case 1:
                        key = 65;
                        break;
                    case 2:
                        key = 24;
                        break;
                    case 3:
                        key = 105;
                        break;
                    default:
                        key = 5;
                        break;
                }
                chars[i] = (char) (chars[i] ^ key);
            }
            // Interning makes equal results share one string instance.
            return string.Intern(new string(chars));
        }

        protected ResponseBytes(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
          : base(serializationInfo, streamingContext)
        {
        }
    }
}

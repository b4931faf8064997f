/*
 * Represents a three-way ASN.1 CHOICE that holds one alternative under a choice ID of 1, 2 or 3
 * and converts it to and from BER. The setters and decode store the alternative with setElement,
 * and encode, getElemName and print then read it back through choiceID and the element. A shared
 * Texts table of names is built once in the static constructor by XORing stored strings, and print
 * and getElemName index into it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {
    [System.Serializable]
    public class SMIMEEncryptionKeyPreference : global::com.garlabex.asn1j.runtime.Asn1Choice {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// These IDs match the numbers that the setters, decode and encode pass to setElement and
        /// switch on.
        /// </summary>
        public const byte _ISSUERANDSERIALNUMBER = 1;
        public const byte _RECEIPENTKEYID = 2;
        public const byte _SUBJECTALTKEYIDENTIFIER = 3;
        private static readonly string[] Texts;
        /// <summary>
        /// Maps the current choiceID to a name in Texts, so ID 1 gives Texts[4]; any other ID,
        /// including one never set, falls to Texts[2].
        /// </summary>
        public override string getElemName() {
            switch (choiceID) {
            case 1:
                return Texts[4];
            case 2:
                return Texts[3];
            case 3:
                return Texts[1];
            default:
                return Texts[2];
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SMIMEEncryptionKeyPreference() { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SMIMEEncryptionKeyPreference(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_) {
            setElement(choiceId_, element_);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_issuerAndSerialNumber(IssuerAndSerialNumber value) {
            setElement(1, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_receipentKeyId(RecipientKeyIdentifier value) {
            setElement(2, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_subjectAltKeyIdentifier(global::com.garlabex.asn1j.runtime.Asn1OctetString value) {
            setElement(3, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            global::com.garlabex.asn1j.runtime.Asn1Tag tag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
            // The position is marked before the tag is read, and the byte count is sampled after
            // the tag and length, so that consumed counts only content bytes.
            buffer.mark(8);
            int length = buffer.decodeTagAndLength(tag);
            int startCount = buffer.getByteCount();
            // BER tag class 128 is context-specific and 32 is the constructed form, so
            // alternatives 1 and 2 are constructed [0] and [1] while alternative 3 is primitive
            // [2].
            if (tag.equals((short)128, (short)32, 0)) {
                IssuerAndSerialNumber issuerAndSerialNumber = new IssuerAndSerialNumber();
                issuerAndSerialNumber.decode(buffer, false, length);
                setElement(1, issuerAndSerialNumber);
                // A length of -9999 is the runtime's marker for which no fixed length is given;
                // the code then calls matchTag with Asn1Tag.azk after the content and later skips
                // the length check.
                if (length == -9999) {
                    global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
                }
            }
            else if (tag.equals((short)128, (short)32, 1)) {
                RecipientKeyIdentifier recipientKeyId = new RecipientKeyIdentifier();
                recipientKeyId.decode(buffer, false, length);
                setElement(2, recipientKeyId);
                if (length == -9999) {
                    global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
                }
            }
            else if (tag.equals((short)128, (short)0, 2)) {
                global::com.garlabex.asn1j.runtime.Asn1OctetString subjectAltKeyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
                subjectAltKeyIdentifier.decode(buffer, false, length);
                setElement(3, subjectAltKeyIdentifier);
            }
            else {
                // An input tag that matches none of the three alternatives is rejected, and no
                // element is set.
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, tag);
            }
            // If the header declared 20 content bytes and the alternative consumed 18, the check
            // fails and throws; with -9999 the check is skipped.
            int consumed = buffer.getByteCount() - startCount;
            if (length != -9999 && length != consumed) {
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            int length;
            switch (choiceID) {
            case 1: {
                IssuerAndSerialNumber issuerAndSerialNumber = (IssuerAndSerialNumber)getElement();
                length = issuerAndSerialNumber.encode(buffer, false);
                // The content is encoded first because the tag-and-length header needs its byte
                // count, and the returned total is content bytes plus header bytes.
                length += buffer.encodeTagAndLength((short)128, (short)32, 0, length);
                break;
            }
            case 2: {
                RecipientKeyIdentifier recipientKeyId = (RecipientKeyIdentifier)getElement();
                length = recipientKeyId.encode(buffer, false);
                length += buffer.encodeTagAndLength((short)128, (short)32, 1, length);
                break;
            }
            case 3: {
                global::com.garlabex.asn1j.runtime.Asn1OctetString subjectAltKeyIdentifier = (global::com.garlabex.asn1j.runtime.Asn1OctetString)getElement();
                length = subjectAltKeyIdentifier.encode(buffer, false);
                length += buffer.encodeTagAndLength((short)128, (short)0, 2, length);
                break;
            }
            default:
                // Any choiceID outside 1–3 makes encoding fail instead of writing an empty choice.
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
            }
            return length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            // Prints the variable name with Texts[0], then the element one level deeper under its
            // getElemName name, then a closing brace at the original level; a null element prints
            // only the two outer lines.
            indent(_out, _level);
            _out.println(_varName + Texts[0]);
            if (element != null) {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
        /// <summary>
        /// XORs each character with a mask that repeats every five positions, then interns the
        /// result so equal strings share one instance.
        /// </summary>
        private static string Decode(string encoded) {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int mask;
                // For example, index 7 gives 7 % 5 = 2, so that character is XORed with 120.
                switch (index % 5) {
                case 0:
                    mask = 105;
                    break;
                case 1:
                    mask = 10;
                    break;
                case 2:
                    mask = 120;
                    break;
                case 3:
                    mask = 94;
                    break;
                default:
                    mask = 56;
                    break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        /// <summary>
        /// Runs once before the type is first used, so Texts is filled before getElemName or print
        /// can read it.
        /// </summary>
        static SMIMEEncryptionKeyPreference() {
            Texts = new string[] {
                Decode("Iq"),
                Decode("\u001A\u007F\u001A4]\n~92L\"o\u0001\u0017\\\u000Cd\u000C7^\0o\n"),
                Decode("<D<\u001B~ D=\u001A"),
                Decode("\u001Bo\u001B;Q\u0019o\u0016*s\u000Cs1:"),
                Decode("\0y\u000B+]\u001BK\u0016:k\u000Cx\u0011?T'\u007F\u0015<]\u001B")
            };
            // Passes CmsConstants.DefaultKey to the runtime's static setKey each time this type is
            // initialised.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmsConstants.DefaultKey);
        }
        /// <summary>
        /// This constructor is used by .NET serialization to rebuild the object and hands all state
        /// to the base class.
        /// </summary>
        [IKVM.Attributes.HideFromJavaAttribute]
        protected SMIMEEncryptionKeyPreference(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e)
          : base(d, e) { }
    }
}

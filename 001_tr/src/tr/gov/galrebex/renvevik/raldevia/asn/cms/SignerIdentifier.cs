/*
 * Reads and writes a choice that identifies a signer either by an IssuerAndSerialNumber structure
 * or by a subject key identifier octet string, using the asn1j runtime's BER buffers. decode looks
 * at the leading tag to pick the alternative, encode dispatches on the stored choice ID, and print
 * uses getElemName to label the held element. Choice IDs 1 and 2 tie together the constants,
 * setters, decode, encode and getElemName.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {
    [Serializable]
    public class SignerIdentifier : Asn1Choice {
    private const long serialVersionUID = 55L;
    public const byte _ISSUERANDSERIALNUMBER = 1;
    public const byte _SUBJECTKEYIDENTIFIER = 2;
    private static String[] Strings;

    public SignerIdentifier() {
    }

    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
        Asn1Tag tag = new Asn1Tag();
        // Marks the position so that, for the SEQUENCE case, the buffer can be rewound and
        // IssuerAndSerialNumber can read its own tag explicitly.
        buffer.mark(8);
        int length = buffer.decodeTagAndLength(tag);
        int startCount = buffer.getByteCount();
        // Universal class, constructed form, number 16 is the SEQUENCE tag; any tag other than
        // this or context-specific [0] is rejected.
        if (tag.equals((short)0, (short)32, 16)) {
            buffer.reset();
            IssuerAndSerialNumber issuerAndSerialNumber = new IssuerAndSerialNumber();
            issuerAndSerialNumber.decode(buffer, true, length);
            setElement(1, issuerAndSerialNumber);
        }
        else if (tag.equals((short)128, (short)0, 0)) {
            Asn1OctetString subjectKeyIdentifier = new Asn1OctetString();
            subjectKeyIdentifier.decode(buffer, false, length);
            setElement(2, subjectKeyIdentifier);
        }
        else {
            throw new Asn1InvalidChoiceOptionException(buffer, tag);
        }

        // The bytes read since the header are checked against the declared length, except when
        // that length is -9999.
        int consumed = buffer.getByteCount() - startCount;
        if (length != -9999 && length != consumed) {
            throw new Asn1InvalidLengthException();
        }
    }

    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
        int encodedLength = 0;
        switch (this.choiceID) {
            case 1:
                IssuerAndSerialNumber issuerAndSerialNumber = (IssuerAndSerialNumber)this.getElement();
                encodedLength += issuerAndSerialNumber.encode(buffer, true);
                break;
            case 2:
                Asn1OctetString subjectKeyIdentifier = (Asn1OctetString)this.getElement();
                int elementLength = subjectKeyIdentifier.encode(buffer, false);
                // The octet string is written without its own tag, then the [0] tag and content
                // length are added, and their size is counted in the returned total.
                elementLength += buffer.encodeTagAndLength((short)128, (short)0, 0, elementLength);
                encodedLength += elementLength;
                break;
            default:
                // Any choice ID other than 1 or 2 throws, including a choice that was never set.
                throw new Asn1InvalidChoiceOptionException();
        }
        return encodedLength;
    }

    public override void print(java.io.PrintStream _out, String _varName, int _level) {
        indent(_out, _level);
        // Prints the variable name followed by a fixed string from Strings, then the element one
        // level deeper, then a closing brace.
        _out.println((new java.lang.StringBuilder()).append(_varName).append(SignerIdentifier.Strings[3]).toString());
        if (this.element != null) {
            this.element.print(_out, this.getElemName(), _level + 1);
        }
        this.indent(_out, _level);
        _out.println("}");
    }

    public override string getElemName() {
        // Index 1 of Strings serves as the name for any choice ID other than 1 or 2.
        switch (this.choiceID) {
            case 1:
                return SignerIdentifier.Strings[2];
            case 2:
                return SignerIdentifier.Strings[0];
            default:
                return SignerIdentifier.Strings[1];
        }
    }

    public SignerIdentifier(byte choiceId_, Asn1Type element_) {
    // The byte ID is cast to sbyte, so values above 127 would wrap to negative.
    this.setElement((sbyte)choiceId_, element_);
    }

    public virtual void set_issuerAndSerialNumber(IssuerAndSerialNumber value) {
    this.setElement(1, value);
    }

    public virtual void set_subjectKeyIdentifier(Asn1OctetString value) {
    this.setElement(2, value);
    }

    /// <summary>
    /// Fills Strings once for the type and registers the CMS default key with Asn1Type before any
    /// instance is used.
    /// </summary>
    static SignerIdentifier() {
        SignerIdentifier.Strings = new String[] {
            Reveal("\u0005\\a]q\u0015]HRm?MfY`\u001FOjRf"),
            Reveal("#gGrR?gFs"),
            Reveal("\u001FZpBq\u0004hmSG\u0013[jVx8\\nUq\u0004"),
            Reveal("VR")
        };
        Asn1Type.setKey(CmsConstants.DefaultKey);
    }

    /// <summary>
    /// Each char is XORed with a mask chosen by its position modulo 5, from 118, 41, 3, 55, 20 in
    /// turn, and the result is interned.
    /// </summary>
    private static String Reveal(String text) {
        char[] chars = text.ToCharArray();
        for (int index = 0; index < chars.Length; index++) {
            int mask;
            switch (index % 5) {
                case 0:
                    mask = 118;
                    break;
                case 1:
                    mask = 41;
                    break;
                case 2:
                    mask = 3;
                    break;
                case 3:
                    mask = 55;
                    break;
                default:
                    mask = 20;
                    break;
            }
            chars[index] = (char)(chars[index] ^ mask);
        }
        return String.Intern(new String(chars));
    }

    /// <summary>
    /// Serialization constructor that only forwards to the base.
    /// </summary>
    protected SignerIdentifier(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
    }
    }
}

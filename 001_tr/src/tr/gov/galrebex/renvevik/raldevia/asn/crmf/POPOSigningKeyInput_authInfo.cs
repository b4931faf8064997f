/*
 * Holds one of two alternatives, a PKMACValue (choice 1) or a GeneralName (choice 2), and converts
 * it to and from BER. decode reads the leading tag to pick the alternative and stores it through
 * setElement; encode switches on choiceID to write the stored element back out; print and
 * getElemName label it from the Texts table. The static constructor fills Texts before any member
 * of the class runs, since the runtime executes it on first use. A choice is set only through
 * setElement, called by decode, the two setters or the two-argument constructor.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{

    [global::System.Serializable]
    public class POPOSigningKeyInput_authInfo : global::com.garlabex.asn1j.runtime.Asn1Choice
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// These values are the choice IDs passed to setElement and matched by encode: 1 for
        /// publicKeyMAC, 2 for sender.
        /// </summary>
        public const byte _PUBLICKEYMAC = (byte)1;
        public const byte _SENDER = (byte)2;
        /// <summary>
        /// Filled once by the static constructor; print reads index 0 and getElemName reads indexes
        /// 1 to 3.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static String[] Texts;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void Reserved() {
        }

        /// <summary>
        /// Leaves no alternative chosen, so encode throws Asn1InvalidChoiceOptionException until
        /// decode or a setter stores one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public POPOSigningKeyInput_authInfo()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new String[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
            // Marking before the header is read lets the SEQUENCE branch reset, so that PKMACValue
            // reads its own tag and length again.
            buffer.mark(8);
            int num = buffer.decodeTagAndLength(asn1Tag);
            int num2 = num;
            int byteCount = buffer.getByteCount();
            // A universal constructed SEQUENCE header selects PKMACValue, a context-specific
            // constructed [0] header selects GeneralName, and any other tag is rejected.
            if (asn1Tag.equals((short)0, (short)32, 16))
            {
                buffer.reset();
                PKMACValue pKMACValue = new PKMACValue();
                pKMACValue.decode(buffer, true, num);
                setElement(1, pKMACValue);
            }
            else if (asn1Tag.equals((short)128, (short)32, 0))
            {
                GeneralName generalName = new GeneralName();
                // GeneralName is decoded with explicit false because its [0] header has already
                // been consumed here.
                generalName.decode(buffer, false, num);
                setElement(2, generalName);
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, asn1Tag);
            }
            // Compares the bytes read since the header with the declared length; the check is
            // skipped when the decoded length is -9999.
            int num3 = buffer.getByteCount() - byteCount;
            if (num2 != -9999 && num2 != num3)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new String[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = 0;
            switch (choiceID)
            {
                case 1:
                    {
                        // PKMACValue is encoded with explicit true, so it writes its own tag and
                        // its returned count already covers the header.
                        int num2 = ((PKMACValue)getElement()).encode(buffer, true);
                        num += num2;
                        break;
                    }
                case 2:
                    {
                        int num2 = ((GeneralName)getElement()).encode(buffer, false);
                        // The header is written after the content because its length field needs
                        // the content byte count; the count returned is content plus header.
                        num2 += buffer.encodeTagAndLength((short)128, (short)32, 0, num2);
                        num += num2;
                        break;
                    }
                default:
                    // Reached when no alternative has been set, or when the ID matches neither
                    // choice.
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
            }
            return num;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, String _varName, int _level)
        {
            indent(_out, _level);
            _out.println(new global::java.lang.StringBuilder().append(_varName).append(Texts[0]).toString());
            // With no element chosen, only the opening and closing lines are printed.
            if (element != null)
            {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        public override String getElemName()
        {
            // Choice 1 maps to Texts[3], choice 2 to Texts[2], and any other ID, including no
            // choice, to Texts[1].
            switch (choiceID)
            {
                case 1:
                    return Texts[3];
                case 2:
                    return Texts[2];
                default:
                    return Texts[1];
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public POPOSigningKeyInput_authInfo(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_)
        {
            // The byte is read as signed, so IDs above 127 become negative, e.g. 200 gives -56,
            // and then match no alternative in encode.
            int num = (sbyte)choiceId_;
            this.setElement(num, element_);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_publicKeyMAC(PKMACValue value)
        {
            setElement(1, value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_sender(GeneralName value)
        {
            setElement(2, value);
        }

        private static String Unmask(String text)
        {
            // Each character is XORed with one of five key values picked by its index modulo 5,
            // e.g. index 7 uses 114. Applying the method twice returns the input. The result is
            // interned, so equal texts share one instance.
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 51;
                        break;
                    case 1:
                        key = 20;
                        break;
                    case 2:
                        key = 114;
                        break;
                    case 3:
                        key = 65;
                        break;
                    default:
                        key = 66;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return String.Intern(new String(chars));
        }

        static POPOSigningKeyInput_authInfo()
        {
            String[] array = new String[4];
            array[0] = Unmask("\u0013o");
            array[1] = Unmask("");
            array[2] = Unmask("@q\u001C%'A");
            array[3] = Unmask("");
            Texts = array;
            // Runs once, on first use of the class, after Texts is set.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
        }

        /// <summary>
        /// Hands deserialization to the base Asn1Choice constructor.
        /// </summary>
        [HideFromJava]
        protected POPOSigningKeyInput_authInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}

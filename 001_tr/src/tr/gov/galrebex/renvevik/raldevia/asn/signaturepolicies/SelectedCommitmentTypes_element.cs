/*
 * Represents an ASN.1 CHOICE with two alternatives, an empty NULL (choice 1) or a CommitmentType
 * (choice 2), and converts it to and from BER through the Asn1Choice base. decode reads the next
 * tag, rewinds, and hands the bytes to whichever alternative that tag matches. encode picks the
 * alternative from choiceID. print and getElemName render the chosen alternative using names from
 * the static table A, which the type initializer fills.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
    [Serializable]
    public class SelectedCommitmentTypes_element : Asn1Choice
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Choice identifiers passed to setElement; decode, encode and getElemName compare choiceID
        /// with these same values 1 and 2.
        /// </summary>
        public const byte _EMPTY = 1;

        public const byte _RECOGNIZEDCOMMITMENTTYPE = 2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeTypeData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectedCommitmentTypes_element()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // LoopGuard is read once, and the branches below count as a successful decode only
            // when it is zero.
            int num = SignPolExtensions.LoopGuard;
            Asn1Tag tag = new Asn1Tag();
            // Marks the buffer so the tag and length can be read to choose an alternative and then
            // rewound, letting the chosen type read its own header because it is called with
            // explicit set to true.
            buffer.mark(8);
            int num2 = buffer.decodeTagAndLength(tag);
            int num3 = num2;
            int byteCount = buffer.getByteCount();
            bool decoded = false;
            // Tag number 5 in primitive form (no 32 bit) selects the NULL alternative, choice 1.
            if (tag.equals((short)0, (short)0, 5))
            {
                buffer.reset();
                Asn1Null element = new Asn1Null();
                element.decode(buffer, true, num2);
                setElement(1, element);
                decoded = num == 0;
            }
            // Tag number 16 with the constructed bit 32 set selects CommitmentType, choice 2; any
            // other tag falls through to Asn1InvalidChoiceOptionException.
            if (!decoded && tag.equals((short)0, (short)32, 16))
            {
                buffer.reset();
                CommitmentType commitmentType = new CommitmentType();
                commitmentType.decode(buffer, true, num2);
                setElement(2, commitmentType);
                decoded = num == 0;
            }
            if (!decoded)
            {
                throw new Asn1InvalidChoiceOptionException(buffer, tag);
            }
            // Compares the bytes consumed since the header was read with the length taken from
            // that header; unless that length is -9999, a mismatch throws
            // Asn1InvalidLengthException.
            int num4 = buffer.getByteCount() - byteCount;
            if (num3 != -9999 && num3 != num4)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = SignPolExtensions.LoopGuard;
            int num2 = 0;
            // The result is the byte count returned by the chosen element's encoder; choice 1
            // writes the NULL and returns here.
            int num3 = choiceID;
            if (num3 == 1)
            {
                Asn1Null asn1Null = (Asn1Null)getElement();
                int num4 = asn1Null.encode(buffer, true);
                num2 += num4;
                if (num == 0)
                {
                    return num2;
                }
            }
            if (num3 == 1 || num3 == 2)
            {
                CommitmentType commitmentType = (CommitmentType)getElement();
                int num4 = commitmentType.encode(buffer, true);
                num2 += num4;
                if (num == 0)
                {
                    return num2;
                }
            }
            // Reached when choiceID is neither 1 nor 2.
            throw new Asn1InvalidChoiceOptionException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Prints the variable name followed by A[0], then the element one level deeper under
            // its alternative name, then a closing brace at the original level; with no element
            // set, only the two outer lines appear.
            _out.println(new StringBuilder().append(_varName).append(A[0]).toString());
            if (element != null)
            {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        public override string getElemName()
        {
            // Maps choice 1 to A[3], choice 2 to A[1] and any other value to A[2].
            int num = choiceID;
            switch (num)
            {
                case 1:
                    return A[3];
                case 2:
                    return A[1];
                default:
                    return A[2];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectedCommitmentTypes_element(byte choiceId_, Asn1Type element_)
        {
            // The byte id is cast to sbyte for setElement; ids 1 and 2 keep their value through
            // the cast.
            setElement((sbyte)choiceId_, element_);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void set_empty()
        {
            // Uses the shared Asn1Null.NullInstance instead of creating a new Asn1Null.
            setElement(1, Asn1Null.NullInstance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void set_recognizedCommitmentType(CommitmentType value)
        {
            setElement(2, value);
        }

        static SelectedCommitmentTypes_element()
        {
            // Fills the name table through DecodeString before any instance can print, then passes
            // SignaturePolicyConstants.EncodedData to Asn1Type.setKey.
            A = new string[]
            {
                DecodeString("\u001Aa"),
                DecodeString("H\u007FBhyTs[bzyuLjwNwDijncQb"),
                DecodeString("oTeBXsTdC"),
                DecodeString("_wQsg")
            };
            Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
        }

        private static string DecodeString(string value)
        {
            // XORs each character with one of five masks chosen by its index modulo 5, so index 0
            // and index 5 use the same mask; the result is interned, so equal names share one
            // string instance.
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 58;
                        break;
                    case 1:
                        mask = 26;
                        break;
                    case 2:
                        mask = 33;
                        break;
                    case 3:
                        mask = 7;
                        break;
                    default:
                        mask = 30;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Passes serialization data straight to the base constructor; this class declares no
        /// instance fields of its own to restore.
        /// </summary>
        [HideFromJava]
        protected SelectedCommitmentTypes_element(SerializationInfo _param1, StreamingContext _param2) : base(_param1, _param2)
        {
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] A;
    }
}

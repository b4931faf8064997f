/*
 * Holds an ASN.1 SEQUENCE OF SignPolExtn in the public array elements and converts it to and from
 * BER. decode reads the outer header when explicit is set, then decodes SignPolExtn items until
 * the decode context's length is used up. encode writes the items last to first and adds the outer
 * tag and length afterwards. print names each item by its index. The static LoopGuard declared
 * here is also read by SelectedCommitmentTypes_element.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
    [Serializable]
    public class SignPolExtensions : Asn1Type
    {
        private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStaticState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignPolExtensions()
        {
            // elements starts null, so it must be assigned or decoded before encode or getLength,
            // both of which read elements.Length.
            elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num = @explicit ? 1 : 0;
            int num2 = SignPolExtensions.LoopGuard;
            // With explicit set, matchTag checks for the Asn1Tag.azl tag and returns the content
            // length; otherwise the caller's implicitLength is used.
            int num3 = num != 0 ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Items are collected in a LinkedList because their count is known only once the
            // context expires; they are then copied into an array of exactly that size.
            LinkedList linkedList = new LinkedList();
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num3);
            int num4 = 0;
            do
            {
                // expired() ends the loop once the content length is used up, so empty content
                // yields a zero-length array.
                if (asn1BerDecodeContext.expired())
                {
                    break;
                }
                SignPolExtn signPolExtn = new SignPolExtn();
                signPolExtn.decode(buffer, true, num4);
                linkedList.add((object)signPolExtn);
            } while (num2 == 0);
            elements = new SignPolExtn[linkedList.size()];
            linkedList.toArray((object[])elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int index = SignPolExtensions.LoopGuard;
            int num = 0;
            // Encodes items from last to first and writes the tag and length after the contents,
            // which comes out in order because the buffer is filled from its end; num adds up
            // every byte written.
            for (int num2 = elements.Length - 1; num2 >= 0; num2 += -1)
            {
                int num3 = elements[num2].encode(buffer, true);
                num += num3;
                if (index == 0)
                    continue;

                break;
            }

            // The header uses the running total as its length, so three items of 5, 7 and 9 bytes
            // get a header with length 21, and the header's own size is then added to the result.
            if (@explicit)
                num += buffer.encodeTagAndLength(Asn1Tag.azl, num);

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            int num = SignPolExtensions.LoopGuard;
            if (elements != null)
            {
                // Each item prints at the same level under a name such as x[0] or x[1] built from
                // _varName; a null array prints nothing.
                for (int num2 = 0; num2 < elements.Length; num2++)
                {
                    string text = new StringBuilder().append(_varName).append("[").append(num2).append("]")
                        .toString();
                    elements[num2].print(_out, text, _level);
                    if (num == 0)
                    {
                        continue;
                    }

                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignPolExtensions(int numRecords)
        {
            // Creates numRecords null slots, which the caller must fill before encode or print.
            elements = new SignPolExtn[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignPolExtensions(SignPolExtn[] elements_)
        {
            elements = elements_;
        }

        /// <summary>
        /// Returns the item count, not a byte length.
        /// </summary>
        public override int getLength()
        {
            return elements.Length;
        }

        static SignPolExtensions()
        {
            // Runs once before the type is first used and passes
            // SignaturePolicyConstants.EncodedData to Asn1Type.setKey.
            Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
        }

        [HideFromJava]
        protected SignPolExtensions(SerializationInfo _param1, StreamingContext _param2) : base(_param1, _param2)
        {
        }

        public SignPolExtn[] elements;

        /// <summary>
        /// Public and static, and assigned in neither class, so its value comes from other code;
        /// the loops and branches here and in SelectedCommitmentTypes_element run normally only
        /// when it is zero.
        /// </summary>
        public static int LoopGuard;
    }
}

/*
 * Holds a list of SigPolicyQualifierInfo values in a public array and converts it to and from BER
 * as a SEQUENCE OF. decode reads one element after another until the content length is used up,
 * collecting them in a linked list before copying them into the array. encode writes the elements
 * from last to first and then adds the SEQUENCE header. Both directions reject a list with no
 * elements by throwing Asn1ConsVioException with elementsName and the count. Every loop reads the
 * static CMSVersion.ValidationFlag and stops after its first pass when the flag is nonzero.
 */
using java.io;
using java.lang;
using java.util;
using PrintStream = java.io.PrintStream;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Serialization;
using global::tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms{

    [global::System.Serializable]
    public class SignaturePolicyId_sigPolicyQualifiers : Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Null after the parameterless constructor; encode and getLength read its Length without a
        /// null check, so it has to be assigned before either is called, while print returns early
        /// on null.
        /// </summary>
        public SigPolicyQualifierInfo[] elements;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string elementsName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitPolicyQualifiers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignaturePolicyId_sigPolicyQualifiers()
        {
            SignaturePolicyId_sigPolicyQualifiers self = this;
            self.elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int explicitFlag = @explicit ? 1 : 0;
            int validationFlag = CMSVersion.ValidationFlag;
            int contentLength;
            // With explicit set, matchTag consumes the SEQUENCE tag and length and returns the
            // content length; otherwise the caller has already read the tag and supplies the
            // length.
            if (explicitFlag != 0)
            {
                contentLength = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE);
            }
            else
            {
                contentLength = implicitLength;
            }
            LinkedList linkedList = new LinkedList();
            // Limits the loop to contentLength bytes from the current position, so decoding stops
            // at the end of this SEQUENCE and not at the end of the buffer.
            Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, contentLength);
            int length = 0;
            while (!decodeContext.expired())
            {
                SigPolicyQualifierInfo sigPolicyQualifierInfo = new SigPolicyQualifierInfo();
                // Each element is decoded with explicit true, so it reads its own tag and length;
                // the zero goes in as its implicit length.
                sigPolicyQualifierInfo.decode(buffer, true, length);
                linkedList.add(sigPolicyQualifierInfo);
                // With a nonzero flag only the first qualifier is read.
                if (validationFlag != 0)
                {
                    break;
                }
            }
            this.elements = new SigPolicyQualifierInfo[linkedList.size()];
            linkedList.toArray(this.elements);
            // At least one element is required: an empty SEQUENCE gives a zero-length array and
            // throws with count 0.
            if (this.elements.Length < 1)
            {
                string str = elementsName;
                long count = (long)this.elements.Length;
                throw new Asn1ConsVioException(str, count);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int explicitFlag = @explicit ? 1 : 0;
            int validationFlag = CMSVersion.ValidationFlag;
            int totalLength = 0;
            if (this.elements.Length < 1)
            {
                string str = elementsName;
                long count = (long)this.elements.Length;
                throw new Asn1ConsVioException(str, count);
            }
            // The header is written after the content, so the buffer fills from the end; encoding
            // C, B, then A leaves A, B, C in order from the front.
            int index = this.elements.Length - 1;
            while (index >= 0)
            {
                int elementLength = this.elements[index].encode(buffer, true);
                totalLength += elementLength;
                index--;
                if (validationFlag != 0)
                {
                    break;
                }
            }
            if (explicitFlag != 0)
            {
                // Adds the SEQUENCE tag and length bytes to the returned total; with explicit
                // false only the content length is returned, for a caller that writes its own tag.
                totalLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
            }
            return totalLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            int validationFlag = CMSVersion.ValidationFlag;
            if (this.elements == null)
            {
                return;
            }
            int index = 0;
            while (index < this.elements.Length)
            {
                // Each element is printed under an indexed name at the same level: _varName "q"
                // gives "q[0]", "q[1]" and so on.
                string elementName = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
                this.elements[index].print(_out, elementName, _level);
                index++;
                if (validationFlag != 0)
                {
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignaturePolicyId_sigPolicyQualifiers(int numRecords)
        {
            SignaturePolicyId_sigPolicyQualifiers self = this;
            // Creates numRecords null slots, which must be filled before encode, since encode
            // calls encode on every element it reaches.
            this.elements = new SigPolicyQualifierInfo[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignaturePolicyId_sigPolicyQualifiers(SigPolicyQualifierInfo[] elements_)
        {
            SignaturePolicyId_sigPolicyQualifiers self = this;
            this.elements = elements_;
        }

        public override int getLength()
        {
            // Returns the element count, not a byte length.
            return this.elements.Length;
        }

        static SignaturePolicyId_sigPolicyQualifiers()
        {
            // Runs once before the type is first used, setting the label and then calling
            // Asn1Type.setKey.
            elementsName = DecodeName("/J\u000B`#$R\u001D#*/H\ty.");
            Asn1Type.setKey(SecondaryBlob.Data);
        }

        /// <summary>
        /// XORs each character with a mask picked by its index modulo 5 from the cycle 74, 38, 110,
        /// 13, 70; index 7 gives 7 % 5 = 2, so mask 110. The result is interned, so equal labels
        /// share one instance.
        /// </summary>
        private static string DecodeName(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 74;
                        break;
                    case 1:
                        mask = 38;
                        break;
                    case 2:
                        mask = 110;
                        break;
                    case 3:
                        mask = 13;
                        break;
                    default:
                        mask = 70;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        [HideFromJava]
        protected SignaturePolicyId_sigPolicyQualifiers(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

/*
 * Holds Attribute values in a public array and converts them to and from BER as a SET OF. decode
 * matches the SET tag and reads elements until the content length is used up, much like a SEQUENCE
 * OF. encode first encodes each attribute alone into a scratch DER buffer, keeps a copy of each
 * encoding as an Asn1OctetString, sorts the copies, and then writes their raw bytes into the
 * caller's buffer before the SET header. A list with no elements is rejected in both directions
 * with Asn1ConsVioException. Every loop stops after its first pass when CMSVersion.ValidationFlag
 * is nonzero.
 */
using global::java.io;
using global::java.lang;
using global::java.util;
using PrintStream = global::java.io.PrintStream;
using Attribute = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;
using global::com.garlabex.asn1j.runtime;
using global::IKVM.Attributes;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Serialization;
using global::tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms{

    [global::System.Serializable]
    public class SignedAttributes : Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Null after the parameterless constructor; encode reads its Length without a null check,
        /// so it must be assigned first, while print returns early on null.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string elementsName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitSignedAttributes()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignedAttributes()
        {
            SignedAttributes self = this;
            this.elements = null;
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
            // With explicit set, matchTag consumes the SET tag and returns the content length;
            // otherwise the caller's implicitLength is used.
            if (explicitFlag != 0)
            {
                contentLength = Asn1Type.matchTag(buffer, Asn1Tag.SET);
            }
            else
            {
                contentLength = implicitLength;
            }
            LinkedList linkedList = new LinkedList();
            // Bounds the loop to contentLength bytes, so decoding stops at the end of the SET.
            Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, contentLength);
            int length = 0;
            while (!decodeContext.expired())
            {
                Attribute attribute = new Attribute();
                attribute.decode(buffer, true, length);
                linkedList.add(attribute);
                // With a nonzero flag only the first attribute is read.
                if (validationFlag != 0)
                {
                    break;
                }
            }
            this.elements = new Attribute[linkedList.size()];
            linkedList.toArray(this.elements);
            // At least one attribute is required; an empty SET throws with count 0.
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
            // An empty array is rejected before any byte is written to either buffer.
            if (this.elements.Length < 1)
            {
                string str = elementsName;
                long count = (long)this.elements.Length;
                throw new Asn1ConsVioException(str, count);
            }
            Asn1BerEncodeBuffer outerBuffer = buffer;
            // Scratch buffer used to encode one attribute at a time, so each encoding can be taken
            // apart and compared by its bytes.
            Asn1BerEncodeBuffer derBuffer = new Asn1DerEncodeBuffer();
            Asn1OctetString[] encodings = new Asn1OctetString[this.elements.Length];
            int index = this.elements.Length - 1;
            while (index >= 0)
            {
                int elementLength = this.elements[index].encode(derBuffer, true);
                // The total is summed here, in the first pass; sorting only reorders the same
                // bytes, so the second pass does not need to add its return values.
                totalLength += elementLength;
                Asn1OctetString.Placeholder();
                // getMsgCopy takes the bytes of this attribute alone, and reset then empties the
                // scratch buffer; without the reset each copy would also hold the attributes
                // encoded before it.
                encodings[index] = new Asn1OctetString(derBuffer.getMsgCopy());
                derBuffer.reset();
                index--;
                if (validationFlag != 0)
                {
                    break;
                }
            }
            buffer = outerBuffer;
            // Orders the encodings by Asn1OctetString's own comparison, so the written SET OF
            // content comes out in sorted order, as DER requires for SET OF.
            Arrays.sort(encodings);
            index = this.elements.Length - 1;
            while (index >= 0)
            {
                // Passing false writes the stored bytes without an OCTET STRING tag, so the output
                // holds each attribute's own encoding; going from last to first leaves the
                // smallest encoding at the front, since the buffer fills from the end.
                encodings[index].encode(buffer, false);
                index--;
                if (validationFlag != 0)
                {
                    break;
                }
            }
            if (explicitFlag != 0)
            {
                // Adds the SET tag and length to the total when explicit; otherwise only the
                // content length is returned.
                totalLength += buffer.encodeTagAndLength(Asn1Tag.SET, totalLength);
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
                // Prints each attribute under an indexed name such as "a[0]", at the caller's
                // level.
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
        public SignedAttributes(int numRecords)
        {
            SignedAttributes self = this;
            // Creates numRecords null slots, which must be filled before encode.
            this.elements = new Attribute[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignedAttributes(Attribute[] elements_)
        {
            SignedAttributes self = this;
            this.elements = elements_;
        }

        static SignedAttributes()
        {
            // Runs once before the type is first used; this type passes PrimaryBlob.Data to
            // setKey.
            elementsName = DecodeName("`8ja\u0016k |\"\u001F`:hx\u001B");
            Asn1Type.setKey(PrimaryBlob.Data);
        }

        /// <summary>
        /// XORs each character with a mask chosen by index modulo 5 from the cycle 5, 84, 15, 12,
        /// 115; index 3 gives mask 12 and index 8 gives 8 % 5 = 3, the same mask. The result is
        /// interned.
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
                        mask = 5;
                        break;
                    case 1:
                        mask = 84;
                        break;
                    case 2:
                        mask = 15;
                        break;
                    case 3:
                        mask = 12;
                        break;
                    default:
                        mask = 115;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        [HideFromJava]
        protected SignedAttributes(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

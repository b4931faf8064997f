/*
 * Holds an ASN.1 sequence of octet strings as a plain array and moves it to and from BER through
 * the com.garlabex.asn1j runtime. decode collects elements into a LinkedList until the decode
 * context runs out, then copies them into the array. encode walks the array backwards, and print
 * names each element by its index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class PartialHashtree : Asn1Type
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Preload()
        {
        }
        
        private const long serialVersionUID = 55L;
        
        public Asn1OctetString[] elements;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartialHashtree()
        {
            elements = null;
        }
        
        /// <summary>
        /// Creates numRecords null slots; each slot must be filled before encode or print is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartialHashtree(int numRecords)
        {
            elements = new Asn1OctetString[numRecords];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartialHashtree(Asn1OctetString[] elements_)
        {
            elements = elements_;
        }
        
        /// <summary>
        /// Requires elements to be non-null; the count is the array length, including any null
        /// slots.
        /// </summary>
        public override int getLength()
        {
            return elements.Length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            LinkedList linkedList = new LinkedList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            int elemLength = 0;
            // Each element is decoded with explicit set to true, so it reads its own tag and
            // length and the elemLength argument of 0 is not used.
            while (!context.expired())
            {
                Asn1OctetString asn1OctetString = new Asn1OctetString();
                asn1OctetString.decode(buffer, true, elemLength);
                _ = linkedList.add(asn1OctetString);
            }
            // Copying into an exactly sized array keeps getLength equal to the number of elements
            // decoded. Empty content gives a zero-length array, not null.
            elements = new Asn1OctetString[linkedList.size()];
            _ = linkedList.toArray(elements);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            // The loop runs from the last index down to the first, matching the last-to-first
            // order used by OtherSigningCertificate.encode. The returned length sums every
            // element, plus the outer tag and length when explicit.
            for (int index = elements.Length - 1; index >= 0; index--)
            {
                int elemLength = elements[index].encode(buffer, true);
                length += elemLength;
            }
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, String _varName, int _level)
        {
            // A null array prints nothing. Otherwise each element is printed at the same level
            // under names such as certs[0] and certs[1], with no header or closing brace.
            if (elements != null)
            {
                for (int index = 0; index < elements.Length; index++)
                {
                    String text = new java.lang.StringBuilder().append(_varName).append("[").append(index).append("]").toString();
                    elements[index].print(_out, text, _level);
                }
            }
        }
        
        /// <summary>
        /// Runs setKey once, before first use of the type.
        /// </summary>
        static PartialHashtree()
        {
            Asn1Type.setKey(SecondaryBlob.Data);
        }
        
        [IKVM.Attributes.HideFromJava]
        protected PartialHashtree(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

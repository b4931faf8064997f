/*
 * Holds a sequence of ASN.1 integers and converts it to and from BER through the asn1j runtime.
 * Decode collects integers until the enclosing length runs out and stores them as a new array.
 * Encode returns the byte count it added, counting the outer tag and length only when explicit is
 * true. Encode and getLength use elements without a null check, so a decode or an array-taking
 * constructor must come before them. The static constructor passes CmpKeyHolder.Key2 to the
 * runtime once, before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using java.io;
using System.Runtime.Serialization;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    
    
    [System.Serializable]
    public class POPODecKeyRespContent : com.garlabex.asn1j.runtime.Asn1Type
    {
        
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Stays null until decode or a non-default constructor assigns it.
        /// </summary>
        public com.garlabex.asn1j.runtime.Asn1Integer[] elements;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TouchKeyRespContent()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POPODecKeyRespContent()
        {
            
            
            this.elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num = @explicit ? 1 : 0;
            // When explicit is false, no tag is read here and the caller-supplied length is used
            // as is.
            int num1 = (num == 0 ? implicitLength : com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl));
            LinkedList linkedLists = new LinkedList();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num1);
            int num2 = 0;
            // Loops until the decode context reports that its length is consumed. An empty body
            // gives an empty array.
            while (!asn1BerDecodeContext.expired())
            {
                com.garlabex.asn1j.runtime.Asn1Integer asn1Integer = new com.garlabex.asn1j.runtime.Asn1Integer();
                // Each integer is decoded with its own tag. The zero in num2 is only passed along.
                asn1Integer.decode(buffer, true, num2);
                linkedLists.add(asn1Integer);
            }
            this.elements = new com.garlabex.asn1j.runtime.Asn1Integer[linkedLists.size()];
            linkedLists.toArray(this.elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = @explicit ? 1 : 0;
            int length = 0;
            // The loop walks the array backwards and adds the tag last, so the total content
            // length is known before the header is encoded.
            for (int num1 = this.elements.Length - 1; num1 >= 0; num1--)
            {
                length = length + this.elements[num1].encode(buffer, true);
            }
            if (num != 0)
            {
                // Example: three integers of 3 bytes each give 9; a 2-byte header would make the
                // result 11.
                length = length + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
            }
            return length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POPODecKeyRespContent(int numRecords)
        {
            
            
            // Creates numRecords null slots. Encode fails on any slot left unset.
            this.elements = new com.garlabex.asn1j.runtime.Asn1Integer[numRecords];
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POPODecKeyRespContent(com.garlabex.asn1j.runtime.Asn1Integer[] elements_)
        {
            
            
            // Shares the given array rather than copying it.
            this.elements = elements_;
        }
        
        public override int getLength()
        {
            // Returns the element count, not a byte length.
            return this.elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            // A null array prints nothing instead of throwing.
            if (this.elements != null)
            {
                for (int num = 0; num < this.elements.Length; num++)
                {
                    this.elements[num].print(_out, new StringBuilder().append(_varName).append("[").append(num).append("]").toString(), _level);
                }
            }
        }
                
        static POPODecKeyRespContent()
        {
            com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        [HideFromJava]
        protected POPODecKeyRespContent(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}

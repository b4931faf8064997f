/*
 * Holds a sequence of PollRepContent_element values for BER encoding and decoding with the asn1j
 * runtime. Decode reads element after element within the outer length, then swaps in a fresh
 * array. Encode sums the bytes written by each element, adding an outer tag and length when
 * explicit is set. Because encode and getLength dereference elements directly, one of the
 * array-setting paths must run before them. The static constructor sends CmpKeyHolder.Key2 to the
 * runtime before the class is first used.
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
    public class PollRepContent : com.garlabex.asn1j.runtime.Asn1Type
    {
        
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Null from the parameterless constructor, and non-null once decode finishes, even for
        /// empty contents.
        /// </summary>
        public PollRepContent_element[] elements;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TouchPollRepContent()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PollRepContent(PollRepContent_element[] elements_)
        {
            
            
            // The reference is stored directly, so the caller and this object share one array.
            this.elements = elements_;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PollRepContent()
        {
            
            
            this.elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num = @explicit ? 1 : 0;
            // The outer tag is only matched under explicit tagging. In the implicit case,
            // implicitLength alone sets how far the contents reach.
            int num1 = (num == 0 ? implicitLength : com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl));
            LinkedList linkedLists = new LinkedList();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num1);
            int num2 = 0;
            // Stops once the context has consumed the bytes covered by that length.
            while (!asn1BerDecodeContext.expired())
            {
                PollRepContent_element pollRepContentElement = new PollRepContent_element();
                // Each element is decoded with explicit tagging. num2 is always 0 here.
                pollRepContentElement.decode(buffer, true, num2);
                linkedLists.add(pollRepContentElement);
            }
            // Copies the collected elements into an array sized to their count. Any earlier array
            // is discarded.
            this.elements = new PollRepContent_element[linkedLists.size()];
            linkedLists.toArray(this.elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = @explicit ? 1 : 0;
            int length = 0;
            // Encoding runs from the highest index down, and the header follows, because the
            // content length is only known after all elements are summed.
            for (int num1 = this.elements.Length - 1; num1 >= 0; num1--)
            {
                length = length + this.elements[num1].encode(buffer, true);
            }
            if (num != 0)
            {
                // Example: one element of 15 bytes gives 15; with a 2-byte tag and length the
                // method returns 17.
                length = length + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
            }
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PollRepContent(int numRecords)
        {
            
            
            // The slots start empty and each one needs a value before encode.
            this.elements = new PollRepContent_element[numRecords];
        }
        
        public override int getLength()
        {
            return this.elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            if (this.elements != null)
            {
                for (int num = 0; num < this.elements.Length; num++)
                {
                    // Prints each element under its indexed name, such as name[1], passing the
                    // level unchanged.
                    this.elements[num].print(_out, new StringBuilder().append(_varName).append("[").append(num).append("]").toString(), _level);
                }
            }
        }
                
        static PollRepContent()
        {
            com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        [HideFromJava]
        protected PollRepContent(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}

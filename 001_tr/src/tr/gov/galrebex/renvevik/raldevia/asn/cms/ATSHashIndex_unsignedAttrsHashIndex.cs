/*
 * Holds a list of octet strings as one ASN.1 value under the azl tag and converts it to and from
 * BER. Decoding gathers nested octet strings in a linked list until the decode context over the
 * content length expires, then copies them into the public elements array. Encoding writes that
 * array from its final entry back to its first and returns the total bytes written. The elements
 * array is the only instance state; the no-argument constructor leaves it null, so it must be
 * assigned or decoded before encode or getLength, though print accepts null.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    using System;
    using System.Runtime.Serialization;
    using com.garlabex.asn1j.runtime;
    using global::java.io;
    using global::java.util;
    
    [Serializable]
    public class ATSHashIndex_unsignedAttrsHashIndex : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Items in wire order; none may be null at encode time, since encode is called on each
        /// entry.
        /// </summary>
        public Asn1OctetString[] elements;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_unsignedAttrsHashIndex()
        {
            this.elements = null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception",
                "java.io.IOException"})]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // If explicit is true the azl tag is matched and its length read here; otherwise the
            // caller consumed the tag and passes the content length as implicitLength.
            int len = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            global::java.util.LinkedList tmpList = new global::java.util.LinkedList();
            // The context limits reading to len bytes of content, ending the loop there; a zero
            // length results in an empty array, not null.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
            int i = 0;
            while (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1OctetString tmp = new Asn1OctetString();
                // Items are decoded with explicit set, so each supplies its own tag and length
                // from the buffer.
                tmp.decode(buffer, true, i);
                tmpList.add(tmp);
            }
            // Sizing the array from the list makes elements.Length match the number of items read.
            this.elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[tmpList.size()];
            tmpList.toArray(this.elements);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int totalLen = 0;
            // Encoding runs from the last item to the first: the tag and length are written after
            // the content yet come before it, so the buffer fills from the end and this order
            // keeps the array order on the wire. Example: items of 4 and 6 bytes give totalLen 10.
            int i = this.elements.Length - 1;
            while (i >= 0)
            {
                int lenof_0 = this.elements[i].encode(buffer, true);
                totalLen += lenof_0;
                i += -1;
            }
            if (@explicit)
            {
                // The tag and length bytes join the total; if 2 were written in the example, 12 is
                // returned, and without explicit just the 10 content bytes are.
                totalLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLen);
            }
            return totalLen;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(PrintStream @out, string varName, int level)
        {
            // Nothing prints for a null array; each entry gets its index appended, so varName "a"
            // yields "a[0]", "a[1]" at the same level.
            if ((((object)(this.elements)) != null))
            {
                int i = 0;
                while (i < this.elements.Length)
                {
                    string newVarName = new global::java.lang.StringBuilder().append(varName).append("[").append(i).append("]").toString();
                    this.elements[i].print(@out, newVarName, level);
                    i++;
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_unsignedAttrsHashIndex(int numRecords)
        {
            // Gives numRecords unset slots, which must all be filled before encode.
            this.elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[numRecords];
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_unsignedAttrsHashIndex(global::com.garlabex.asn1j.runtime.Asn1OctetString[] elements_)
        {
            this.elements = elements_;
        }
        
        /// <summary>
        /// Returns how many items there are, not a byte length, and throws if elements is null.
        /// </summary>
        public override int getLength()
        {
            return this.elements.Length;
        }
        
        /// <summary>
        /// Runs once before the type is first used, passing SecondaryBlob.Data to Asn1Type.setKey.
        /// </summary>
        static ATSHashIndex_unsignedAttrsHashIndex()
        {
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
        }
        
        /// <summary>
        /// Serialization constructor; restoring is left entirely to the base class.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected ATSHashIndex_unsignedAttrsHashIndex(
            SerializationInfo p0, 
            global::System.Runtime.Serialization.StreamingContext p1
        ) : 
                base(p0, p1)
        {
        }
    }
}

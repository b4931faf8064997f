/*
 * Holds a list of octet strings as one ASN.1 value under the azl tag and converts it to and from
 * BER. Decoding reads nested octet strings into a linked list until the decode context over the
 * content length expires, then copies the list into the public elements array. Encoding walks that
 * array from its last entry to its first and returns the number of bytes written. The elements
 * array is the only instance state: the no-argument constructor leaves it null, so it must be set
 * or decoded before encode or getLength, while print tolerates null.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    using System;
    using System.Runtime.Serialization;
    using com.garlabex.asn1j.runtime;
    using global::java.io;
    using global::java.util;
    
    [Serializable]
    public class ATSHashIndex_certificatesHashIndex : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Items in wire order; every entry must be non-null before encode, which calls encode on
        /// each one.
        /// </summary>
        public Asn1OctetString[] elements;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_certificatesHashIndex()
        {
            this.elements = null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception",
                "java.io.IOException"})]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the azl tag is matched and its length read from the buffer;
            // otherwise the caller has already consumed the tag and passes the content length in
            // implicitLength.
            int len = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            global::java.util.LinkedList tmpList = new global::java.util.LinkedList();
            // The context is bounded by len, so reading stops once the content is consumed; a zero
            // length yields an empty array, not null.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
            int i = 0;
            while (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1OctetString tmp = new Asn1OctetString();
                // Each item is read with explicit set, so it brings its own tag and length from
                // the buffer.
                tmp.decode(buffer, true, i);
                tmpList.add(tmp);
            }
            // An exactly sized array makes elements.Length equal the number of decoded items.
            this.elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[tmpList.size()];
            tmpList.toArray(this.elements);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int totalLen = 0;
            // Items go out last to first: the tag and length are written after the content yet
            // must precede it, so the buffer fills from the end, and this order keeps the array
            // order on the wire. Example: items of 5 and 7 bytes give totalLen 12 before any tag.
            int i = this.elements.Length - 1;
            while (i >= 0)
            {
                int lenof_0 = this.elements[i].encode(buffer, true);
                totalLen += lenof_0;
                i += -1;
            }
            if (@explicit)
            {
                // The tag and length bytes are counted too; if encodeTagAndLength wrote 2 bytes in
                // the example above, the result is 14, while without explicit only the 12 content
                // bytes are reported.
                totalLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLen);
            }
            return totalLen;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(PrintStream @out, string varName, int level)
        {
            // Nothing is printed when elements is null; each entry is labelled with its index, so
            // varName "x" gives "x[0]", "x[1]" at the same level.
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
        public ATSHashIndex_certificatesHashIndex(int numRecords)
        {
            // Allocates numRecords null slots, each of which must be assigned before encode.
            this.elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[numRecords];
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_certificatesHashIndex(global::com.garlabex.asn1j.runtime.Asn1OctetString[] elements_)
        {
            this.elements = elements_;
        }
        
        /// <summary>
        /// Returns the item count, not a byte length, and throws if elements is null.
        /// </summary>
        public override int getLength()
        {
            return this.elements.Length;
        }
        
        /// <summary>
        /// Runs once, before the type is first used, passing SecondaryBlob.Data to Asn1Type.setKey.
        /// </summary>
        static ATSHashIndex_certificatesHashIndex()
        {
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
        }
        
        /// <summary>
        /// Serialization constructor; all restoring is left to the base class.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected ATSHashIndex_certificatesHashIndex(
            SerializationInfo p0, 
            global::System.Runtime.Serialization.StreamingContext p1
        ) : 
                base(p0, p1)
        {
        }
    }
}

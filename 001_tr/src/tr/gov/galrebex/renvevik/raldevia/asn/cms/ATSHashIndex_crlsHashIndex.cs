/*
 * Holds a list of octet strings as a single ASN.1 value under the azl tag and converts it to and
 * from BER. Decoding reads nested octet strings into a linked list until the decode context over
 * the content length expires, then copies them into the public elements array. Encoding writes
 * that array from its last entry to its first and returns the byte count. The elements array is
 * the only instance state and starts null with the no-argument constructor, so it must be set or
 * decoded before encode or getLength, whereas print skips a null array.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    using System;
    using System.Runtime.Serialization;
    using com.garlabex.asn1j.runtime;
    using global::java.io;
    using global::java.util;
    
    [Serializable]
    public class ATSHashIndex_crlsHashIndex : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Items in wire order; encode calls encode on every entry, so none may be null by then.
        /// </summary>
        public Asn1OctetString[] elements;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_crlsHashIndex()
        {
            this.elements = null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception",
                "java.io.IOException"})]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit is true the azl tag is matched and its length taken from the buffer;
            // when false the tag was already read by the caller, who supplies the content length.
            int len = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            global::java.util.LinkedList tmpList = new global::java.util.LinkedList();
            // Bounding the context by len stops the loop at the end of this value's content; an
            // empty content gives a zero-length array rather than null.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
            int i = 0;
            while (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1OctetString tmp = new Asn1OctetString();
                // Each item is decoded with explicit set, so its own tag and length come from the
                // buffer.
                tmp.decode(buffer, true, i);
                tmpList.add(tmp);
            }
            // The array is sized from the list, so elements.Length equals the decoded item count.
            this.elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[tmpList.size()];
            tmpList.toArray(this.elements);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int totalLen = 0;
            // Items are written back to front because the tag and length are added after the
            // content but precede it, meaning the buffer fills from its end; this keeps array
            // order on the wire. Example: items of 3 and 9 bytes give totalLen 12.
            int i = this.elements.Length - 1;
            while (i >= 0)
            {
                int lenof_0 = this.elements[i].encode(buffer, true);
                totalLen += lenof_0;
                i += -1;
            }
            if (@explicit)
            {
                // Tag and length bytes are added to the total; if 2 were written in the example,
                // 14 is returned, while without explicit only 12 is.
                totalLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLen);
            }
            return totalLen;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(PrintStream @out, string varName, int level)
        {
            // A null array prints nothing; entries are labelled by index, so varName "v" gives
            // "v[0]", "v[1]" at the unchanged level.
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
        public ATSHashIndex_crlsHashIndex(int numRecords)
        {
            // Creates numRecords empty slots that must all be filled before encode.
            this.elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[numRecords];
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ATSHashIndex_crlsHashIndex(global::com.garlabex.asn1j.runtime.Asn1OctetString[] elements_)
        {
            this.elements = elements_;
        }
        
        /// <summary>
        /// Counts items, not bytes, and throws when elements is null.
        /// </summary>
        public override int getLength()
        {
            return this.elements.Length;
        }
        
        /// <summary>
        /// Runs once before first use of the type, passing SecondaryBlob.Data to Asn1Type.setKey.
        /// </summary>
        static ATSHashIndex_crlsHashIndex()
        {
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
        }
        
        /// <summary>
        /// Serialization constructor that leaves all restoring to the base class.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected ATSHashIndex_crlsHashIndex(
            SerializationInfo p0, 
            global::System.Runtime.Serialization.StreamingContext p1
        ) : 
                base(p0, p1)
        {
        }
    }
}

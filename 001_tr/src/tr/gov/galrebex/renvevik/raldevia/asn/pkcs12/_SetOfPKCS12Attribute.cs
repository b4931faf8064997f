/*
 * Holds an array of PKCS12Attribute values and converts it to and from a BER SET. Decode reads
 * attributes until its length context runs out, encode writes them back with an optional SET tag,
 * and print dumps each element under an indexed name. The elements array is the only instance
 * state. The three constructors set it to a given array, to null, or to a null-filled array of a
 * given size. A static constructor passes Pkcs12ByteData.Bytes to Asn1Type.setKey once, before the
 * type is first used.
 */
#pragma warning disable 109
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
    [global::System.Serializable]
    public class _SetOfPKCS12Attribute : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Public and unchecked: decode replaces it, encode and print read it, and the array
        /// constructor stores the caller's array itself rather than a copy.
        /// </summary>
        public PKCS12Attribute[] elements;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void Placeholder()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SetOfPKCS12Attribute(PKCS12Attribute[] elements_) : base()
        {
            elements = elements_;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SetOfPKCS12Attribute() : base()
        {
            elements = null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int lengthVar;
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext _octs;
            int expectedEOC_Length;
            // With explicit true the SET tag is read here and its length is used; otherwise the
            // caller has already consumed the tag and supplies implicitLength.
            if (@explicit)
            {
                lengthVar = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SET);
            }
            else
            {
                lengthVar = implicitLength;
            }
            // Attributes are gathered in a list because their count is unknown until the context
            // expires, then copied into a new array.
            java.util.LinkedList elems = new java.util.LinkedList();
            _octs = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, lengthVar);
            expectedEOC_Length = 0;
            while (true){
                // The context tracks bytes consumed against lengthVar, so an empty SET leaves
                // elements as a zero-length array, not null.
                if (_octs.expired())
                {
                    break;
                }
                PKCS12Attribute element;
                element = new tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.PKCS12Attribute();
                // Each attribute reads its own tag and length, with 0 passed as the implicit
                // length.
                element.decode(buffer, true, expectedEOC_Length);
                elems.add(element);
            }

            elements = new PKCS12Attribute[elems.size()];
            elems.toArray(elements);
            // When explicit decoding produced the length value -9999, an EOC tag must follow the
            // last attribute and is matched here.
            if (@explicit && lengthVar == -9999)
            {
                com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int totalEncodedLength;
            totalEncodedLength = 0;
            // Elements are encoded last to first and the SET header after them, so
            // totalEncodedLength first counts only content bytes. For example, attributes of 10
            // and 12 bytes give 22, and the header then adds its own bytes.
            for (int currLength__ = elements.Length - 1; currLength__ >= 0; currLength__-- )
            {
                int encodedLength = elements[currLength__].encode(buffer, true);
                totalEncodedLength += encodedLength;
            }
;
            if (@explicit)
            {
                totalEncodedLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SET, totalEncodedLength);
            }
;
            return totalEncodedLength;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (this.elements != null)
            {
                for (int __length_0__ = 0; __length_0__ < elements.Length; __length_0__++)
                {
                    // Names are built as varName[i], such as attrs[0] and attrs[1], and each
                    // element prints at the same level.
                    string new_name = new java.lang.StringBuilder().append(_varName).append("[").append(__length_0__).append("]").toString();
                    elements[__length_0__].print(_out, new_name, _level);
                }
;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SetOfPKCS12Attribute(int numRecords) : base()
        {
            // Slots start null, so each must be filled before encode or print, which call methods
            // on every element.
            elements = new PKCS12Attribute[numRecords];
        }

        static _SetOfPKCS12Attribute()
        {
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.Pkcs12ByteData.Bytes);
        }

        /// <summary>
        /// Used for serialization; all state comes from the base constructor.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected _SetOfPKCS12Attribute(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}

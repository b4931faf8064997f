/*
 * Holds a list of revocation entries as an array and converts it to and from BER through the asn1j
 * runtime. Decode reads elements one after another until the enclosing length is used up. Encode
 * writes them back and adds an outer tag when asked. The public elements array is the only state,
 * shared by decode, encode, print, equals and hashCode; decode replaces it wholesale, and the
 * constructors can leave it null or holding null slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class _SeqOfTBSCertList_revokedCertificates_element : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        /// <summary>
        /// Runs once before the type is first used and hands EncodingKeys.meq to the runtime's
        /// setKey.
        /// </summary>
        static _SeqOfTBSCertList_revokedCertificates_element()
        {
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys.meq);
        }

        public override int getLength()
        {
            return elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit is false, the caller has already consumed the tag and supplies the
            // content length. Otherwise matchTag reads the outer tag and its result becomes the
            // bound.
            int length2 = implicitLength;
            if (@explicit)
            {
                length2 = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
            }
            java.util.LinkedList linkedList = new java.util.LinkedList();
            // The context is built over length2, so the loop below ends when that much content has
            // been read rather than at the end of the whole buffer.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length2);
            int num2 = 0;
            while (!asn1BerDecodeContext.expired())
            {
                TBSCertList_revokedCertificates_element tBSCertList_revokedCertificates_element = new TBSCertList_revokedCertificates_element();
                // Each element is decoded with explicit set to true, so it reads its own tag
                // before its content.
                tBSCertList_revokedCertificates_element.decode(buffer, true, num2);
                linkedList.add(tBSCertList_revokedCertificates_element);
            }
            // The list is copied into a new array sized to the count read, so empty content yields
            // an empty array rather than null.
            elements = new TBSCertList_revokedCertificates_element[linkedList.size()];
            linkedList.toArray(elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = 0;
            // Elements are walked from last to first, and the tag and length are added only after
            // the content, because encodeTagAndLength needs the finished content length in num.
            // The returned total counts every byte written, tag included.
            for (int num2 = elements.Length - 1; num2 >= 0; num2--)
            {
                int num3 = elements[num2].encode(buffer, true);
                num += num3;
            }
            if (@explicit)
            {
                num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            // Each element prints under an indexed name such as list[0], then list[1], at the same
            // level. A null array prints nothing.
            if (this.elements != null)
            {
                for (int num = 0; num < this.elements.Length; num++)
                {
                    string text = new java.lang.StringBuilder().append(_varName).append("[").append(num).append("]").toString();
                    this.elements[num].print(_out, text, _level);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is _SeqOfTBSCertList_revokedCertificates_element))
            {
                return false;
            }
            _SeqOfTBSCertList_revokedCertificates_element seqOfTBSCertList_revokedCertificates_element = (_SeqOfTBSCertList_revokedCertificates_element)obj;
            TBSCertList_revokedCertificates_element[] array = seqOfTBSCertList_revokedCertificates_element.elements;
            // Two null arrays are equal, while a null array and a non-null array are not. After
            // that the lengths must match, and each slot must be null in both arrays or equal by
            // equals.
            if (this.elements == null)
            {
                return array == null;
            }
            if (array == null)
            {
                return false;
            }
            if (this.elements.Length != array.Length)
            {
                return false;
            }
            for (int num = 0; num < this.elements.Length; num++)
            {
                if (this.elements[num] == null)
                {
                    if (array[num] != null)
                    {
                        return false;
                    }
                }
                else if (array[num] == null || !this.elements[num].equals(array[num]))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Element hashes are folded as num = 31*num + h, and null slots are skipped. For
            // element hashes 5 and 7 the value goes 1, then 36, then 1123.
            int num = 1;
            if (this.elements != null)
            {
                for (int num2 = 0; num2 < this.elements.Length; num2++)
                {
                    if (this.elements[num2] != null)
                    {
                        num = 31 * num + this.elements[num2].hashCode();
                    }
                }
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public _SeqOfTBSCertList_revokedCertificates_element(TBSCertList_revokedCertificates_element[] elements_)
        {
            this.elements = elements_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public _SeqOfTBSCertList_revokedCertificates_element(int numRecords)
        {
            // Every slot starts null until the caller fills it.
            elements = new TBSCertList_revokedCertificates_element[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public _SeqOfTBSCertList_revokedCertificates_element()
        {
            // Leaves elements null until decode or the caller assigns an array.
            elements = null;
        }

        /// <summary>
        /// The serialization constructor only forwards its arguments to the base type.
        /// </summary>
        [HideFromJava]
        protected _SeqOfTBSCertList_revokedCertificates_element(SerializationInfo arg0, StreamingContext arg1) : base(arg0, arg1)
        {
        }

        private const long serialVersionUID = 55L;

        /// <summary>
        /// Elements are kept in document order; decode replaces this array wholesale and encode
        /// reads it.
        /// </summary>
        public TBSCertList_revokedCertificates_element[] elements;
    }
}

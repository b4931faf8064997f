/*
 * Holds a list of Asn1GeneralString values in the public elements array and converts it to and
 * from BER through the asn1j runtime buffers. decode reads elements until the enclosing length is
 * used up, and encode writes them back with an optional tag and length. equals, hashCode and print
 * walk the same array by index, so every member shares that one piece of state.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class _SeqOfKerberosString : com.garlabex.asn1j.runtime.Asn1Type {
        private const long serialVersionUID = 55L;

        public com.garlabex.asn1j.runtime.Asn1GeneralString[] elements;

        static _SeqOfKerberosString()
        {
            // Runs once, before the type is first used, and hands BinaryData.EncodedBytes to the
            // base type's setKey.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(BinaryData.EncodedBytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // A null array hashes to 1.
            int hash = 1;
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    // Null slots are skipped rather than mixed in, so an array with nulls can hash
                    // like a shorter one.
                    if ((object)elements[i] != null)
                    {
                        // Example: element hashes 2 and 5 give 31*1+2 = 33, then 31*33+5 = 1028.
                        hash = 31 * hash + elements[i].hashCode();
                    }
                }
            }
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public _SeqOfKerberosString()
        {
            elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer asn1BerDecodeBuffer, bool ExplicitTag, int implicitLength)
        {
            // With an explicit tag, matchTag reads the Asn1Tag.azl tag and returns the content
            // length; otherwise the caller has already consumed the tag and passes that length in.
            int length = ExplicitTag
                             ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(asn1BerDecodeBuffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
                             : implicitLength;
            // The element count isn't known until the content is used up, so elements are gathered
            // in a list first.
            java.util.LinkedList records = new java.util.LinkedList();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(
                asn1BerDecodeBuffer, length);
            // The context stops the loop once the bytes read reach the length given above.
            while (!context.expired())
            {
                com.garlabex.asn1j.runtime.Asn1GeneralString element = new com.garlabex.asn1j.runtime.Asn1GeneralString();
                // Each element carries its own tag, so it is decoded with ExplicitTag set.
                element.decode(asn1BerDecodeBuffer, true, 0);
                records.add(element);
            }
            // Empty content leaves a zero-length array, not null.
            elements = new com.garlabex.asn1j.runtime.Asn1GeneralString[records.size()];
            records.toArray(elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer asn1BerEncodeBuffer,
                                   bool ExplicitTag)
        {
            int length = 0;
            // Content goes in before the tag and length, last element first, which fits a buffer
            // filled back to front and keeps the elements in array order.
            for (int i = elements.Length - 1; i >= 0; i--)
            {
                length += elements[i].encode(asn1BerEncodeBuffer, true);
            }
            if (ExplicitTag)
            {
                // The content byte count is passed in, and the returned total then also counts the
                // tag and length bytes.
                length += asn1BerEncodeBuffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
            }
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    // Each element is printed under an indexed name such as "name[0]".
                    string name = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
                    elements[i].print(_out, name, _level);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public _SeqOfKerberosString(int numRecords)
        {
            // Every slot starts null and is filled by the caller.
            elements = new com.garlabex.asn1j.runtime.Asn1GeneralString[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public _SeqOfKerberosString(
            com.garlabex.asn1j.runtime.Asn1GeneralString[] elements_)
        {
            // Keeps the caller's array reference, so changes made through either reference are
            // seen by both.
            elements = elements_;
        }

        public override int getLength()
        {
            // Returns the number of elements, not an encoded byte count.
            return elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if ((object)this == obj)
                return true;
            if (!(obj is _SeqOfKerberosString))
                return false;
            _SeqOfKerberosString other = (_SeqOfKerberosString) obj;
            com.garlabex.asn1j.runtime.Asn1GeneralString[] otherElements = other.elements;
            if (elements == null || otherElements == null)
                return elements == null && otherElements == null;
            if (elements.Length != otherElements.Length)
                return false;
            for (int i = 0; i < elements.Length; i++)
            {
                if ((object)elements[i] == null || (object)otherElements[i] == null)
                {
                    // A null slot matches only a null slot at the same index.
                    if ((object)elements[i] != (object)otherElements[i])
                        return false;
                    continue;
                }
                if (!elements[i].equals(otherElements[i]))
                    return false;
            }
            return true;
        }

        [IKVM.Attributes.HideFromJava]
        protected _SeqOfKerberosString(SerializationInfo info, StreamingContext context ) : base ( info, context )
        {
        }
    }
}

/*
 * Models an ASN.1 SEQUENCE of RelativeDistinguishedName values held in a public array, with BER
 * decoding and encoding, value equality, hashing and printing. decode reads elements until the
 * content length is used up and replaces any earlier array. encode writes elements from last to
 * first and then adds the SEQUENCE tag and length. The static constructor passes a key to setKey
 * before the type is first used.
 */
using com.garlabex.asn1j.runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {

    [Serializable]
    public class RDNSequence : Asn1Type {
        private const long serialVersionUID = 55;
        /// <summary>
        /// Null after the parameterless constructor; equals, hashCode and print check for null,
        /// while encode and getLength read its Length directly.
        /// </summary>
        public RelativeDistinguishedName[] elements;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeRdnMetadata() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RDNSequence(RelativeDistinguishedName[] elements_) {
            elements = elements_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RDNSequence() {
            elements = null;
        }

        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num;
            // When explicit, the SEQUENCE tag is matched and its length comes from the buffer;
            // otherwise the caller supplies the content length.
            if (@explicit)
                num = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE);
            else
                num = implicitLength;

            LinkedList list = new LinkedList();
            // The context is bounded by num bytes, and each element's decode advances the buffer,
            // so the loop ends once the content is consumed; a length of zero yields an empty
            // array.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, num);
            int num3 = 0;
            while (!context.expired())
            {
                RelativeDistinguishedName name = new RelativeDistinguishedName();
                name.decode(buffer, true, num3);
                list.add(name);
            }

            elements = new RelativeDistinguishedName[list.size()];
            list.toArray(elements);
        }

        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num1 = 0;
            // Elements are walked from last to first, and num1 sums the byte counts that each
            // encode returns.
            int index = elements.Length - 1;

            while (index >= 0)
            {
                int num2 = elements[index].encode(buffer, true);
                num1 += num2;
                index += -1;
            }

            if (@explicit)
            {
                // The header is added only when explicit, and its size is included in the returned
                // total: two elements of 10 and 12 bytes give 22 content bytes plus the tag and
                // length bytes.
                num1 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num1);
            }

            return num1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RDNSequence(int numRecords)
        {
            elements = new RelativeDistinguishedName[numRecords];
        }

        /// <summary>
        /// Returns the number of elements, not an encoded byte length.
        /// </summary>
        public override int getLength()
        {
            return elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if ((object) this == obj)
                return true;
            if (!(obj is RDNSequence))
                return false;

            RDNSequence sequence = (RDNSequence) obj;
            RelativeDistinguishedName[] name = sequence.elements;
            if (elements == null)
                return name == null;
            if (name == null)
                return false;
            if (elements.Length != name.Length)
                return false;

            // Arrays match only when they have equal length and match position by position; a null
            // entry matches only a null entry.
            int index = 0;
            while (index < elements.Length)
            {
                if (elements[index] == null)
                {
                    if (name[index] != null)
                        return false;
                }
                else if (name[index] == null)
                {
                    return false;
                }
                else if (!elements[index].equals(name[index]))
                {
                    return false;
                }
                index++;
            }
            return true;
        }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int hashCode()
    {
        // Starts at 1 and folds in each non-null element as 31 * hash + elementHash, so element
        // hashes 2 and 3 give 31*1+2 = 33, then 31*33+3 = 1026; null entries leave the hash
        // unchanged.
        int num2 = 1;
        if (elements != null)
		{
			int index = 0;
			while (index < elements.Length)
			{
				if (elements[index] != null)
					num2 = 31 * num2 + elements[index].hashCode();
            	index++;
        	}
    	}
        return num2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(PrintStream _out, string _varName, int _level)
	{
		if (elements != null)
		{
			int index = 0;
			while (index < elements.Length)
			{
				// Each element is printed under an indexed label such as name[0], at the same
				// level as the sequence.
				string str = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
				elements[index].print(_out, str, _level);
            	index++;
			}
		}
	}

    [HideFromJava]
    protected RDNSequence(SerializationInfo info, StreamingContext context) :
      base(info, context)
    {
    }

    static RDNSequence()
    {
      setKey(EncodingKeys.RdnSequenceKey);
    }
  }
}

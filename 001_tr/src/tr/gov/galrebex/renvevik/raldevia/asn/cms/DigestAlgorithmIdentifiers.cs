/*
 * Holds a list of AlgorithmIdentifier values and moves it to and from BER through the runtime's
 * buffers: decode replaces elements, encode writes them back and returns the byte count, and print
 * dumps each entry. The static constructor passes CmsConstants.ConstantBytes to Asn1Type.setKey.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class DigestAlgorithmIdentifiers : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Constructors leave this null, allocate numRecords empty slots, or store the caller's
        /// array without copying it.
        /// </summary>
        public AlgorithmIdentifier[] elements;

        static DigestAlgorithmIdentifiers()
        {
            Asn1Type.setKey(CmsConstants.ConstantBytes);
        }

        public DigestAlgorithmIdentifiers()
        {
            elements = null;
        }

        public DigestAlgorithmIdentifiers(int numRecords)
        {
            elements = new AlgorithmIdentifier[numRecords];
        }

        public DigestAlgorithmIdentifiers(AlgorithmIdentifier[] elements_)
        {
            elements = elements_;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // Explicit tagging takes the length from matching tag azm; otherwise the caller's
            // implicitLength bounds the content.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azm) : implicitLength;

            java.util.LinkedList records = new java.util.LinkedList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);

            // Elements are decoded one by one, each with its own tag, until the content is used
            // up; empty content gives an empty array.
            while (!context.expired())
            {
                AlgorithmIdentifier element = new AlgorithmIdentifier();
                element.decode(buffer, true, 0);
                records.@add(element);
            }

            elements = new AlgorithmIdentifier[records.size()];
            records.toArray(elements);

            // If matchTag returned -9999, tag azk is matched after the elements.
            if (@explicit && length == -9999)
            {
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            // Element sizes are summed last to first, so the outer tag and length written
            // afterwards cover all of them.
            for (int i = elements.Length - 1; i >= 0; i--)
            {
                length += elements[i].encode(buffer, true);
            }

            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azm, length);
            }

            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    // For _varName "d", entries print as "d[0]", "d[1]" and so on, all at the same
                    // level.
                    string name = _varName + "[" + i + "]";
                    elements[i].print(_out, name, _level);
                }
            }
        }
    }
}

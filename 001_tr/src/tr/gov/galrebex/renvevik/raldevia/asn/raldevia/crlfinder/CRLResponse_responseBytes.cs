/*
 * Models a BER SEQUENCE OF OCTET STRING whose elements are kept in a public array. decode gathers
 * the OCTET STRINGs into a linked list and copies them into that array. encode writes the array
 * back out, and print writes each entry under an indexed name. A static constructor passes
 * CrlFinderTables.Table to Asn1Type.setKey before the type is first used.
 */
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using IKVM.Attributes;
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder
{
    [Serializable]
    public class CRLResponse_responseBytes : Asn1Type
    {
        private const long serialVersionUID = 0x37L;

        /// <summary>
        /// Holds value of type Asn1OctetString
        /// </summary>
        public Asn1OctetString[] elements;

        public CRLResponse_responseBytes() {
            elements = null;
        }

        /// <summary>
        /// Decodes the PDU from the specified buffer.
        /// </summary>
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            bool flag = @explicit;
            bool singlePass = CRLResponseStatus.Enabled;
            // When explicit, matchTag reads the SEQUENCE OF tag and yields the content length.
            // Otherwise the caller supplies that length as implicitLength.
            int num = flag ? matchTag(buffer, Asn1Tag.UNIVERSAL_SEQUENCEOF) : implicitLength;
            int expectedEocLen = num;
            LinkedList linkedList = new LinkedList();
            // The context is given the expected content length, and expired() reports when the
            // elements have been read.
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, expectedEocLen);
            int implicitLength2 = 0;
            do
            {
                if (asn1BerDecodeContext.expired())
                {
                    break;
                }
                Asn1OctetString asn1OctetString = new Asn1OctetString();
                // Each element is decoded with explicit set, so it reads its own tag and length;
                // implicitLength2 stays 0.
                asn1OctetString.decode(buffer, true, implicitLength2);
                linkedList.add(asn1OctetString);
            }
            while (!singlePass);
            // The list is sized only now because the element count is unknown until decoding ends.
            elements = new Asn1OctetString[linkedList.size()];
            linkedList.toArray(elements);
        }

        /// <summary>
        /// Encodes the current PDU into the specified buffer.
        /// </summary>
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool flag = @explicit;
            bool singlePass = CRLResponseStatus.Enabled;
            int num = 0;
            // Elements go from last to first, and the tag and length come after the contents, so
            // num already holds the content length when the header is written. For elements of 7
            // and 5 bytes, num is 12 before the header.
            int num2 = elements.Length - 1;
            do
            {
                if (num2 < 0)
                {
                    break;
                }
                num += elements[num2].encode(buffer, true);
                num2--;
            }
            while (!singlePass);
            if (flag)
            {
                // The returned count includes the header bytes only when explicit is true.
                num += buffer.encodeTagAndLength(Asn1Tag.UNIVERSAL_SEQUENCEOF, num);
            }
            return num;
        }

        /// <summary>
        /// Prints out the value of the current PDU to the specified output stream.
        /// </summary>
        public override void print(PrintStream out_Renamed, string varName, int level)
        {
            bool singlePass = CRLResponseStatus.Enabled;
            if (elements != null)
            {
                int num = 0;
                do
                {
                    if (num >= elements.Length)
                    {
                        break;
                    }
                    // Entries print as varName[0], varName[1] and so on.
                    string varName2 = new StringBuilder().append(varName).append("[").append(num)
                                    .append("]")
                                    .toString();
                    elements[num].print(out_Renamed, varName2, level);
                    num++;
                }
                while (!singlePass);
            }
        }

        /// <summary>
        /// Constructs the sequence and allocates memory for the given number of records.
        /// </summary>
        /// <param name="numRecords">
        /// The number of records in the sequence
        /// </param>
        public CRLResponse_responseBytes(int numRecords)
        {
            // The slots start as null and must be filled before encode or print.
            elements = new Asn1OctetString[numRecords];
        }

        public CRLResponse_responseBytes(Asn1OctetString[] elements_)
        {
            // The array is stored by reference, so later changes by the caller show up here.
            elements = elements_;
        }

        public override int getLength()
        {
            // Returns the number of elements, not a byte length.
            return elements.Length;
        }

        static CRLResponse_responseBytes() {
            Asn1Type.setKey(CrlFinderTables.Table);
        }

        [IKVM.Attributes.HideFromJava]
        protected CRLResponse_responseBytes(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
        }
    }
}

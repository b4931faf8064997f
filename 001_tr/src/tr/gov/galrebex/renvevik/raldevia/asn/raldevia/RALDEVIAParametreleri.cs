/*
 * Holds an ordered sequence of RALDEVIAParametre values and converts it to and from BER through
 * the asn1j runtime. decode reads elements until the decode context reports its length used up,
 * gathering them in a linked list before copying them into elements. encode walks elements from
 * the last to the first, summing each element's encoded length and, when explicit, adding the tag
 * and total length. print hands each element an indexed name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    [Serializable]
    public class RALDEVIAParametreleri : Asn1Type
    {
        private const long serialVersionUID = 55L;
        public RALDEVIAParametre[] elements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RALDEVIAParametreleri()
        {
            elements = (RALDEVIAParametre[])null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With an explicit tag, the content length comes from matching Asn1Tag.azl in the
            // buffer; otherwise the caller's implicitLength is used.
            int decodeLength = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            LinkedList linkedList = new LinkedList();
            Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, decodeLength);
            int implicitLength1 = 0;
            do
            {
                // An empty content length ends the loop at once, leaving elements as a zero-length
                // array.
                if (decodeContext.expired())
                    break;
                RALDEVIAParametre raldeviaParametre = new RALDEVIAParametre();
                // Each element reads its own tag, so the implicit length of 0 is not used.
                raldeviaParametre.decode(buffer, true, implicitLength1);
                linkedList.add((object)raldeviaParametre);
            }
            while (!RALDEVIASertifikaIptalTalep_islemTipi.StopLoop);
            this.elements = new RALDEVIAParametre[linkedList.size()];
            linkedList.toArray((object[])this.elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int encodedLength = 0;
            int index = this.elements.Length - 1;
            do
            {
                if (index < 0)
                    break;
                // Each element encodes its own tag; its returned byte count adds to the content
                // length, e.g. 10 and 12 give 22.
                int num3 = this.elements[index].encode(buffer, true);
                encodedLength += num3;
                index += -1;
            }
            while (!RALDEVIASertifikaIptalTalep_islemTipi.StopLoop);
            if (@explicit)
                encodedLength += buffer.encodeTagAndLength(Asn1Tag.azl, encodedLength);
            return encodedLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            if (this.elements != null)
            {
                int index = 0;
                do
                {
                    if (index >= this.elements.Length)
                        break;
                    // For _varName "p" this gives "p[0]", "p[1]" and so on.
                    string str = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
                    this.elements[index].print(_out, str, _level);
                    ++index;
                }
                while (!RALDEVIASertifikaIptalTalep_islemTipi.StopLoop);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RALDEVIAParametreleri(int numRecords)
        {
            // Every slot starts as null until the caller fills it.
            elements = new RALDEVIAParametre[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RALDEVIAParametreleri(RALDEVIAParametre[] elements_)
        {
            // Stores the given array reference, so later changes to that array show here.
            elements = elements_;
        }

        public override int getLength()
        {
            // Counts elements, not encoded bytes.
            return elements.Length;
        }

        static RALDEVIAParametreleri()
        {
            // Runs once, when the type is first initialized.
            Asn1Type.setKey(ByteTable.Data);
        }

        [HideFromJava]
        protected RALDEVIAParametreleri(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

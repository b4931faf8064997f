/*
 * Holds a list of RALDEVIAKartAnahtar entries and converts it to and from BER. Decoding reads the
 * outer constructed context tag 1 when explicit, or takes the length the caller passes, then
 * decodes entries one after another until that length is used up. Encoding writes the entries from
 * last to first and then adds the tag and length, so the returned total covers both content and
 * header. The static constructor calls Asn1Type.setKey once, before any instance is used.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    /// <summary>
    /// List of RALDEVIAKartAnahtar entries. When explicit, the content is wrapped in a constructed
    /// context tag 1.
    /// </summary>
    [global::System.Serializable()]
    public class RALDEVIAKartAnahtarlari : Asn1Type
    {

        private const long serialVersionUID = 55;
        /// <summary>
        /// Null after the parameterless constructor until decode or a caller assigns it; getLength,
        /// encode and print all read it.
        /// </summary>
        public RALDEVIAKartAnahtar[] elements;

        public RALDEVIAKartAnahtarlari()
            : base()
        {

            this.elements = null;
        }

        public RALDEVIAKartAnahtarlari(int numRecords)
            : base()
        {

            // Every slot starts as null and must be filled before encode, which calls encode on
            // each entry.
            this.elements = new RALDEVIAKartAnahtar[numRecords];
        }

        public RALDEVIAKartAnahtarlari(RALDEVIAKartAnahtar[] elements_)
            : base()
        {

            this.elements = elements_;
        }

        public override int getLength()
        {
            // Counts array slots, not encoded bytes.
            return this.elements.Length;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int @implicit = (@explicit ? 1 : 0);
            bool imp = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop;

            int length;
            if (@implicit != 0)
            {
                length = Asn1Type.matchTag(buffer, Asn1Tag.CONTEXT__CONS__1);
            }
            else
            {
                length = implicitLength;
            }
            int total = length;
            // Entries go into a linked list first because their count is unknown until the content
            // ends; the array is sized from the list afterwards.
            java.util.LinkedList list = new java.util.LinkedList();
            // The context tracks how much of total has been read, so expired() marks the end of
            // the list.
            Asn1BerDecodeContext subCtxt = new Asn1BerDecodeContext(buffer, total);
            int elemCount = 0;
            do
            {
                if (!subCtxt.expired())
                {
                    RALDEVIAKartAnahtar elem = new RALDEVIAKartAnahtar();
                    // Each entry is decoded with explicit set to true, so it reads its own tag and
                    // length from the buffer.
                    elem.decode(buffer, true, elemCount);
                    list.add(elem);
                }
                else
                {
                    break;
                }
            } while (!imp);
            elements = new RALDEVIAKartAnahtar[list.size()];
            list.toArray(elements);
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int @implicit = (@explicit ? 1 : 0);
            bool imp = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop;

            int dataLen = 0;
            int i;
            // The entries go from last to first and the header comes after them, because the
            // length field needs the finished content size.
            for (i = elements.Length - 1; i >= 0; i--)
            {
                int sizeOrPduLen = elements[i].encode(buffer, true);
                dataLen += sizeOrPduLen;
                if (imp)
                {
                    break;
                }
            }
            if (@implicit != 0)
            {
                // Adds the header bytes to the count; for example 3 entries of 10 bytes give
                // dataLen 30, and a one-byte tag plus a one-byte short-form length make 32 in all.
                dataLen += buffer.encodeTagAndLength(Asn1Tag.CONTEXT__CONS__1, dataLen);
            }
            return dataLen;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            bool imp = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop;
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    // Each entry is printed under an indexed name such as list[0], list[1], at the
                    // same indent level as the list.
                    string name = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
                    elements[i].print(_out, name, _level);
                    if (imp)
                    {
                        break;
                    }
                }
            }
        }

        static RALDEVIAKartAnahtarlari()
        {

            Asn1Type.setKey(ByteTable.Data);
        }

        protected RALDEVIAKartAnahtarlari(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

    }
}

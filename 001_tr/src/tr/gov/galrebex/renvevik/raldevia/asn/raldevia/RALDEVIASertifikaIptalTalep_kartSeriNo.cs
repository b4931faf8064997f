/*
 * Holds a sequence of ASN.1 octet strings in the public elements array and reads and writes it as
 * BER, using the Asn1Tag.azl tag when explicit tagging is requested. decode collects items into a
 * linked list until the decode context reports its length used up, then copies them into elements.
 * encode walks elements from last to first and sums their lengths before adding the outer tag, and
 * print lists each item with its index. Every loop also reads the static
 * RALDEVIASertifikaIptalTalep_islemTipi.StopLoop flag, so that class's state governs these loops
 * too.
 */
#pragma warning disable 1717
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{

    [System.Serializable()]
    public class RALDEVIASertifikaIptalTalep_kartSeriNo : com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// This stays null after the no-argument constructor until decode or a caller fills it.
        /// print checks for null, while encode and getLength read Length directly and so need it
        /// set.
        /// </summary>
        public com.garlabex.asn1j.runtime.Asn1OctetString[] elements;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RALDEVIASertifikaIptalTalep_kartSeriNo()
        {
            elements = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int explicitTag = @explicit ? 1 : 0;
            // With StopLoop false, the loop ends only at the break once the context expires; with
            // it true, at most one item is decoded.
            int stop = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.StopLoop ? 1 : 0;
            int length;
            // With explicit tagging, the outer tag is matched and the content length comes from
            // it; otherwise the caller's implicitLength bounds the content.
            if (explicitTag != 0)
            {
                length = matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl);
            }
            else
            {
                length = implicitLength;
            }
            java.util.LinkedList records = new java.util.LinkedList();
            // The context tracks how much of length has been consumed, and expired() ends the
            // loop. Empty content therefore yields a zero-length elements array.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            int elementLength = 0;
            do
            {
                if (context.expired())
                {
                    break;
                }
                global::com.garlabex.asn1j.runtime.Asn1OctetString record = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
                // Each item is decoded with explicit set to true, so it reads its own tag; the 0
                // is only passed as the implicit length argument.
                record.decode(buffer, true, elementLength);
                records.add((object)record);
            }
            while (stop == 0);
            elements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[records.size()];
            records.toArray((object[])elements);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int explicitTag = @explicit ? 1 : 0;
            int stop = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.StopLoop ? 1 : 0;
            int totalLength = 0;
            // Walks backward from the last element. Items encoding to 5, 7 and 9 bytes give a
            // totalLength of 21 before the outer tag, and an empty array gives 0.
            int index = elements.Length - 1;
            do
            {
                if (index < 0)
                {
                    break;
                }
                int elementLength = elements[index].encode(buffer, true);
                totalLength += elementLength;
                index += -1;
            }
            while (stop == 0);
            if (explicitTag != 0)
            {
                // The outer tag and length are written after the content, using the summed content
                // length, and the bytes they take are added to the returned total.
                totalLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
            }
            return totalLength;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, global::System.String _varName, int _level)
        {
            int stop = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.StopLoop ? 1 : 0;
            if (elements != null)
            {
                int index = 0;
                do
                {
                    if (index >= elements.Length)
                    {
                        break;
                    }
                    // Names each item by its position, for example items[0] and items[1] for a
                    // variable named items, all printed at the same level.
                    global::System.String elementName = _varName + "[" + index + "]";
                    elements[index].print(_out, elementName, _level);
                    index++;
                }
                while (stop == 0);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RALDEVIASertifikaIptalTalep_kartSeriNo(int numRecords)
        {
            // Allocates numRecords empty slots, which the caller fills before encoding.
            elements = new com.garlabex.asn1j.runtime.Asn1OctetString[numRecords];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RALDEVIASertifikaIptalTalep_kartSeriNo(com.garlabex.asn1j.runtime.Asn1OctetString[] elements_)
        {
            // Keeps a reference to the caller's array, so later changes to that array show up in
            // this object.
            elements = elements_;
        }

        /// <summary>
        /// Returns the number of items, not a byte length.
        /// </summary>
        public override int getLength()
        {
            return elements.Length;
        }

        static RALDEVIASertifikaIptalTalep_kartSeriNo()
        {
            // Passes ByteTable.Data to Asn1Type.setKey once, when the class is first used.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
        }

        [IKVM.Attributes.HideFromJavaAttribute()]
        protected RALDEVIASertifikaIptalTalep_kartSeriNo(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
        {
        }
    }

}

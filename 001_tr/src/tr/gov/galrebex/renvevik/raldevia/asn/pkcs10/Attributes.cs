/*
 * Holds a PKCS#10 Attributes value, an ASN.1 SET OF x509 Attribute kept as an array, and converts
 * it to and from BER. decode mirrors the sequence types but expects a SET tag. encode first
 * encodes each attribute into its own DER buffer, keeps the bytes as octet strings, sorts them,
 * and only then writes them to the real buffer. This gives the sorted element order that DER
 * requires for SET OF. The public static StopAfterFirst acts as the loop key: when non-zero,
 * decode, encode and print each handle just one element.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.IO;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs10 { 
using com.garlabex.asn1j.runtime;





[Serializable]
public class Attributes : Asn1Type {

        private const long serialVersionUID = 55L;


    public tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements ;

    /// <summary>
    /// Shared by all instances; default 0 lets every loop run over all elements, and any non-zero
    /// value limits each loop to one element.
    /// </summary>
    public static int StopAfterFirst;





        protected Attributes(SerializationInfo _info, StreamingContext _context) : base(_info, _context) { }
        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeMetadata()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Attributes()
        {
            elements = null;


        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Attributes(int numRecords)
        {
            elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[numRecords];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Attributes(tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements_)
        {
            elements = elements_;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)  ////throws com.garlabex.asn1j.runtime.Asn1Exception, java.io.IOException
        {
            // key is read once per call, so changing StopAfterFirst during a decode does not
            // affect that decode.
            int key = StopAfterFirst;
            int nullLen;

            if (@explicit)
            {
                // An explicit encoding must start with a SET tag, not SEQUENCE; its length bounds
                // the decode context.
                nullLen = Asn1Type.matchTag(buffer, Asn1Tag.SET);
            }
            else
            {
                nullLen = implicitLength;
            }

            java.util.LinkedList _list = new java.util.LinkedList();

            Asn1BerDecodeContext ctx = new Asn1BerDecodeContext(buffer, nullLen);
            int cnt = 0;

            do
            {
                if (ctx.expired())
                {
                    break;
                }

                tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute();
                // Each Attribute is decoded with its own tag; cnt stays 0 and is passed as the
                // implicit length.
                element.decode(buffer, true, cnt);
                _list.add(element);
            } while (key == 0);


            // Decoded order is kept as received; no sorting happens on decode.
            elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[_list.size()];
            _list.toArray(elements);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) ////throws com.garlabex.asn1j.runtime.Asn1Exception
        {
            int key = StopAfterFirst;
            int enclen = 0;
            Asn1BerEncodeBuffer valuebuffer = buffer;
            // The temporary DER buffer isolates each attribute's bytes so that they can be
            // compared before any reach the output buffer.
            Asn1DerEncodeBuffer tmpbuffer = new Asn1DerEncodeBuffer();

            Asn1OctetString[] valarray = new Asn1OctetString[elements.Length];


            for (int index = elements.Length - 1; index >= 0 ; index += -1) 
            {
                // enclen is summed in this first pass; the writes to buffer below do not add to
                // it.
                int encodingLength = elements[index].encode(tmpbuffer, true);
                enclen += encodingLength;

                // getMsgCopy takes this attribute's bytes and reset clears the temporary buffer,
                // so each valarray entry holds exactly one attribute.
                valarray[index] = new Asn1OctetString(tmpbuffer.getMsgCopy());
                tmpbuffer.reset();

                if (!(key == 0))
                break;
            }

            buffer = valuebuffer;

            // Sorting the byte strings fixes the element order in the output. Example: encodings
            // whose leading bytes are 0x30 0x0C and 0x30 0x0A are ordered by comparing those octet
            // strings.
            java.util.Arrays.sort(valarray);

            for (int valcnt = elements.Length - 1; valcnt >= 0 ; valcnt += -1) 
            {
                // explicit false writes the stored bytes without an OCTET STRING tag, so the
                // output holds the attributes' own encodings.
                valarray[valcnt].encode(buffer,false);
                if (!(key == 0))
                break;
            }

            if (@explicit)
            {
                // The SET tag and length cover the enclen content bytes summed earlier, and the
                // header's size is added to the result.
                enclen += buffer.encodeTagAndLength(Asn1Tag.SET, enclen);
            }

            return enclen;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            int key = StopAfterFirst;
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i += 1)
                {
                    {
                        string text;
                        // Each attribute prints under a name such as attrs[0] at the same level.
                        text = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
                        elements[i].print(_out, text, _level);
                    }
                    if (!(key == 0))
                    break;
                }
            }
        }

        static Attributes()
        {
            // The key registered here comes from Pkcs10Constants.DataBlock, not from the ocsp key
            // data.
            Asn1Type.setKey(Pkcs10Constants.DataBlock);
        }
}
}

/*
 * Represents an ASN.1 SEQUENCE OF SingleResponse backed by a public array, with BER decode, encode
 * and print through the asn1j runtime. decode takes its length bound from a matched SEQUENCE
 * header or from the caller. It reads responses until that bound runs out, buffering them in a
 * linked list before sizing elements. encode emits responses last-first, accumulates their byte
 * counts, and optionally adds the SEQUENCE header size. All three methods read
 * _ocspValues.Initialized as a key that, when true, cuts their loops to a single element.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.IO;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp { 
using com.garlabex.asn1j.runtime;





[Serializable]
public class _SeqOfSingleResponse : Asn1Type {

    private const long serialVersionUID = 55L;


    /// <summary>
    /// Set by the array or count constructor, or rebuilt by decode; the parameterless constructor
    /// leaves it null, and encode and getLength then cannot run.
    /// </summary>
    public SingleResponse[] elements ;




        protected _SeqOfSingleResponse(SerializationInfo _info, StreamingContext _context) : base(_info, _context) { }
        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeMetadata()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfSingleResponse(SingleResponse[] elements_)
        {
            elements = elements_;
        }

        /// <summary>
        /// Reports how many responses the array holds.
        /// </summary>
        public override  int getLength()
        {
        return elements.Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfSingleResponse()
        {
            elements = null;


        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)  ////throws com.garlabex.asn1j.runtime.Asn1Exception, java.io.IOException
        {
            // Initialized true gives key 1, so the do-while exits after its first pass; key 0
            // keeps reading until the context expires.
            int key = _ocspValues.Initialized ? 1 : 0;
            int nullLen;

            if (@explicit)
            {
                // An explicit SEQUENCE tag is checked here and its length becomes the context
                // bound; the implicit case trusts implicitLength instead.
                nullLen = Asn1Type.matchTag(buffer, Asn1Tag.SEQ);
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

                SingleResponse element = new SingleResponse();
                // Each SingleResponse decodes with its own tag, and cnt, which stays 0, is handed
                // over as the implicit length.
                element.decode(buffer, true, cnt);
                _list.add(element);
            } while (key == 0);


            // elements is replaced by a new array of exactly the decoded count, possibly zero.
            elements = new SingleResponse[_list.size()];
            _list.toArray(elements);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) ////throws com.garlabex.asn1j.runtime.Asn1Exception
        {
            int key = _ocspValues.Initialized ? 1 : 0;
            int enclen = 0;


            // Example with key 0: four responses of 30 bytes each give enclen 120 before any
            // header.
            for (int index = elements.Length - 1; index >= 0 ; index += -1) 
            {
                int encodingLength = elements[index].encode(buffer, true);
                enclen += encodingLength;
                if (!(key == 0))
                break;
            }

            if (@explicit)
            {
                // The SEQUENCE header is written after the contents with enclen as its length, and
                // the header's size is added to the total returned.
                enclen += buffer.encodeTagAndLength(Asn1Tag.SEQ, enclen);
            }

            return enclen;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            int key = _ocspValues.Initialized ? 1 : 0;
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i += 1)
                {
                    {
                        string text;
                        // Builds names such as responses[0] and passes the same level to each
                        // element's print.
                        text = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
                        elements[i].print(_out, text, _level);
                    }
                    if (!(key == 0))
                    break;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfSingleResponse(int numRecords)
        {
            // Slots start out null; encode and print need every slot filled first.
            elements = new SingleResponse[numRecords];
        }

        static _SeqOfSingleResponse()
        {
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }
}
}

/*
 * Keeps an ASN.1 SEQUENCE OF Request as an array and moves it between that array and BER bytes. On
 * decode, the header length (or a supplied implicit length) limits a context. Requests are read
 * one by one into a linked list, and the list is then turned into elements. On encode, requests go
 * out from the highest index down, their sizes are summed, and an optional SEQUENCE header is
 * counted on top. A key taken from _ocspValues.Initialized limits decode, encode and print to one
 * element when it is true.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.IO;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp { 
using com.garlabex.asn1j.runtime;





[Serializable]
public class _SeqOfRequest : Asn1Type {

    private const long serialVersionUID = 55L;


    /// <summary>
    /// Null until set by a constructor or by decode; encode and getLength dereference it directly.
    /// </summary>
    public Request[] elements ;



        protected _SeqOfRequest(SerializationInfo _info, StreamingContext _context) : base(_info, _context) { }
        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeMetadata()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfRequest(Request[] elements_)
        {
            elements = elements_;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfRequest()
        {
            elements = null;


        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)  ////throws com.garlabex.asn1j.runtime.Asn1Exception, java.io.IOException
        {
            // With key 1 the loop body runs once, so at most one Request is read even if more
            // content follows.
            int key = _ocspValues.Initialized ? 1 : 0;
            int nullLen;

            if (@explicit)
            {
                // matchTag requires a SEQUENCE tag here; its returned length is what the context
                // later counts down.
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

                Request element = new Request();
                // cnt is never advanced, so every Request gets explicit tagging and 0 as its
                // implicit length.
                element.decode(buffer, true, cnt);
                _list.add(element);
            } while (key == 0);


            // An empty SEQUENCE yields a zero-length array; a non-empty one keeps the decode
            // order.
            elements = new Request[_list.size()];
            _list.toArray(elements);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) ////throws com.garlabex.asn1j.runtime.Asn1Exception
        {
            int key = _ocspValues.Initialized ? 1 : 0;
            int enclen = 0;


            // Example: requests of 15 and 25 bytes give enclen 40; with key 1 only the last
            // request is written and enclen is 25.
            for (int index = elements.Length - 1; index >= 0 ; index += -1) 
            {
                int encodingLength = elements[index].encode(buffer, true);
                enclen += encodingLength;
                if (!(key == 0))
                break;
            }

            if (@explicit)
            {
                // Only when explicit is set does the SEQUENCE tag and length get encoded, and
                // their size is added to enclen.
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
                        // Names the entry after the parent variable plus its index, e.g.
                        // requests[2].
                        text = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
                        elements[i].print(_out, text, _level);
                    }
                    if (!(key == 0))
                    break;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfRequest(int numRecords)
        {
            // Creates numRecords null slots; each must be filled before encode or print.
            elements = new Request[numRecords];
        }

        /// <summary>
        /// Element count, not a byte length; this throws if elements is still null.
        /// </summary>
        public override  int getLength()
        {
        return elements.Length;
        }

        static _SeqOfRequest()
        {
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }
}
}

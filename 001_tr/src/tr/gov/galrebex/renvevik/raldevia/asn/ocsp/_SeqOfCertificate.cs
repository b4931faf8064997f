/*
 * Holds an ASN.1 SEQUENCE OF x509 Certificate as a plain array and converts it to and from BER
 * with the asn1j runtime. decode reads the SEQUENCE header, or takes a length from the caller. It
 * gathers decoded certificates in a linked list and then copies them into elements. encode walks
 * elements from last to first, sums each certificate's encoded length, and then adds the SEQUENCE
 * tag and length. decode, encode and print all read a key from _ocspValues.Initialized; when it is
 * true, each of their loops stops after one element.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.IO;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp { 
using com.garlabex.asn1j.runtime;





[Serializable]
public class _SeqOfCertificate : Asn1Type {

    private const long serialVersionUID = 55L;


    /// <summary>
    /// Null after the parameterless constructor and filled by decode; encode and getLength read
    /// elements.Length, so it must be non-null before either is called.
    /// </summary>
    public tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] elements ;




        protected _SeqOfCertificate(SerializationInfo _info, StreamingContext _context) : base(_info, _context) { }
        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeMetadata()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfCertificate(tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] elements_)
        {
            elements = elements_;
        }

        /// <summary>
        /// Returns the count of certificates, not a length in bytes.
        /// </summary>
        public override  int getLength()
        {
        return elements.Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfCertificate()
        {
            elements = null;


        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)  ////throws com.garlabex.asn1j.runtime.Asn1Exception, java.io.IOException
        {
            // key is 1 when _ocspValues.Initialized is true, and the do-while below then ends
            // after at most one certificate; with key 0 it runs until the decode context is used
            // up.
            int key = _ocspValues.Initialized ? 1 : 0;
            int nullLen;

            if (@explicit)
            {
                // With an explicit tag, the SEQUENCE tag must match and the length it yields
                // bounds the context; otherwise the caller's implicitLength is used.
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

                tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate();
                // Each certificate is decoded with its own tag (explicit true); cnt stays 0 and is
                // passed as the implicit length.
                element.decode(buffer, true, cnt);
                _list.add(element);
            } while (key == 0);


            // The list size fixes the array size, so empty content gives a zero-length array, not
            // null.
            elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[_list.size()];
            _list.toArray(elements);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) ////throws com.garlabex.asn1j.runtime.Asn1Exception
        {
            int key = _ocspValues.Initialized ? 1 : 0;
            int enclen = 0;


            // Example with key 0: three certificates that encode to 10, 20 and 30 bytes are
            // written from index 2 down to 0, and enclen reaches 60 before the header is added.
            for (int index = elements.Length - 1; index >= 0 ; index += -1) 
            {
                int encodingLength = elements[index].encode(buffer, true);
                enclen += encodingLength;
                if (!(key == 0))
                break;
            }

            if (@explicit)
            {
                // The header is encoded after the contents, with enclen as the content length, and
                // the header's own size is added to the returned total.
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
                        // Each entry is printed under a name such as certs[0], certs[1], at the
                        // same level as the sequence itself.
                        text = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
                        elements[i].print(_out, text, _level);
                    }
                    if (!(key == 0))
                    break;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _SeqOfCertificate(int numRecords)
        {
            // All entries start as null and must be set before encode or print touches them.
            elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[numRecords];
        }

        static _SeqOfCertificate()
        {
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }
}
}

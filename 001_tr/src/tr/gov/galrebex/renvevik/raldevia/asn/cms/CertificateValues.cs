using System;

using com.garlabex.asn1j.runtime;
using System.Collections;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class CertificateValues : Asn1Type
    {
        private const long serialVersionUID = 55L;
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] elements;
        public CertificateValues() {
            this.elements = null;
        }
        public CertificateValues(int numRecords) {
            elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[numRecords];
        }
        public CertificateValues(tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] elements_) {
            this.elements = elements_;
        }
        /// <summary>
        /// Returns the number of certificates, not a byte count; while elements is still null from
        /// the parameterless constructor this throws.
        /// </summary>
        public override int getLength() {
            return elements.Length;
        }
        public override void decode(Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)  {
            int tlvByteCount;
            if (_explicit)
            {
                tlvByteCount = matchTag(buffer, Asn1Tag.SEQUENCE);
            }
            else {
                tlvByteCount = implicitLength;
            }
        
            int content_length = tlvByteCount;
            ArrayList values = new ArrayList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, content_length);
            int i = 0;
            tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate element;
            while (true) {
                if (context.expired()) {
                    break;
                }
            
                element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate();
                element.decode(buffer, true, i);
                values.Add(element);
            }
        
            // An indefinite-length SEQUENCE ends with an end-of-contents marker, and it must be
            // consumed here so the caller's next read starts after this value.
            if (_explicit && tlvByteCount == INDEFINITE_LENGTH) {
                matchTag(buffer, Asn1Tag.EOC);
            }
        
            // Copying the list into an array sized to values.Count gives an exact-length array,
            // empty when no certificate was present.
            elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[values.Count];
            values.CopyTo(elements);
        }
        public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)  {
            int totLen = 0;
            for (int i = elements.Length - 1; i >= 0; i--) {
                int elementLen = elements[i].encode(buffer, true);
                totLen += elementLen;
            }
        
            // With explicit false an enclosing type supplies its own tag, and the return counts
            // only the certificates; certificates of 300 and 400 bytes give 700, and with explicit
            // the header adds one tag byte plus a three-byte long-form length, returning 704.
            if (_explicit) {
                totLen += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totLen);
            }
            return totLen;
        }
        public override void print(java.io.PrintStream out_Renamed, string _varName, int _level) {
            if (elements != null) {
                for (int i = 0; i < elements.Length; i++) {
                    string tmpName = _varName + "[" + i + "]";
                    elements[i].print(out_Renamed, tmpName, _level);
                }
            }
        }
        static CertificateValues() {
            setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
        }
        protected CertificateValues(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)         {
        }
    }
}

/*
 * Holds a BER SET of CertificateChoices values as a plain array and converts it to and from bytes.
 * decode reads the SET tag, or takes the caller's implicit length, then decodes items one after
 * another until that content is used up; encode writes the items last to first and then the SET
 * header; print walks the array in order. All three share the elements field, so it must be filled
 * by a constructor or by decode before encode is called.
 */
using System;

using com.garlabex.asn1j.runtime;
using System.Collections;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{

    [Serializable]
    public class CertificateSet : Asn1Type
    {
        private const long serialVersionUID = 55L;
        public CertificateChoices[] elements;
        public CertificateSet() {
            this.elements = null;
        }
        public CertificateSet(int numRecords) {
            // Every slot starts null and must be assigned before encode, which calls encode on
            // each entry.
            elements = new CertificateChoices[numRecords];
        }
        public CertificateSet(CertificateChoices[] elements_) {
            this.elements = elements_;
        }
        public override void decode(Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)  {
            int tlvByteCount;
            if (_explicit)
            {
                tlvByteCount = matchTag(buffer, Asn1Tag.SET);
            }
            else {
                tlvByteCount = implicitLength;
            }
        
            int content_length = tlvByteCount;
            ArrayList values = new ArrayList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, content_length);
            int i = 0;
            CertificateChoices element;
            // Each pass decodes one explicitly tagged CertificateChoices at the current buffer
            // position; an empty SET body ends the loop at once and leaves a zero-length array.
            while (true) {
                if (context.expired()) {
                    break;
                }
            
                element = new CertificateChoices();
                element.decode(buffer, true, i);
                values.Add(element);
            }
        
            elements = new CertificateChoices[values.Count];
            values.CopyTo(elements);
            if (_explicit && content_length == -9999) {
                matchTag(buffer, Asn1Tag.EOC);
            }
        }
        public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)  {
            int totLen = 0;
            // Encoding the last element first and adding the tag afterwards means the buffer is
            // filled back to front; items of 10, 20 and 5 bytes give totLen 35, and the SET header
            // then adds 2 bytes, returning 37.
            for (int i = elements.Length - 1; i >= 0; i--) {
                int elementLen = elements[i].encode(buffer, true);
                totLen += elementLen;
            }
        
            if (_explicit) {
                totLen += buffer.encodeTagAndLength(Asn1Tag.SET, totLen);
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
        static CertificateSet() {
            setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
        }
        protected CertificateSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)         {
        }
    }
}

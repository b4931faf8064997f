/*
 * Reads and writes a three-part ASN.1 SEQUENCE (an AttributeCertificateInfoV1, an
 * AlgorithmIdentifier and a BIT STRING signature) through the asn1j runtime's BER buffers. decode
 * clears all fields, then matches and decodes each component in that fixed order, throwing when
 * one is absent. encode writes the components in reverse order and adds the outer tag only when
 * explicit is true. ElementNames is filled once by the static constructor and supplies the labels
 * used by missing-element errors and by print.
 */
using System;
using System.IO;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert 
{
    [Serializable]
    public  class AttributeCertificateV1 : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        public  tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateInfoV1 acInfo;
        public  tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm;
        public  global::com.garlabex.asn1j.runtime.Asn1BitString signature;
        /// <summary>
        /// By usage, index 0 labels acInfo, 1 labels signature, 2 labels signatureAlgorithm, and 3
        /// is appended to the variable name on print's header line.
        /// </summary>
        private static readonly string[] ElementNames;

        /// <summary>
        /// Runs once before the type is first used, so the labels exist before any decode, encode
        /// or print call needs them.
        /// </summary>
        static AttributeCertificateV1()
        {
            ElementNames = new string[] { Reveal(""), Reveal(""), Reveal(""), Reveal("b\u001D") };
            // Passes the AttrCertByteData byte table to the shared Asn1Type.setKey.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
        }

        /// <summary>
        /// XORs each character with a value picked by its position and returns the interned result,
        /// so equal outputs share one string instance.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                // The mask repeats every five characters: positions 0, 5, 10 use the first value,
                // positions 1, 6, 11 use the second, and so on.
                switch (index % 5)
                {
                    case 0:
                        mask = 66;
                        break;
                    case 1:
                        mask = 102;
                        break;
                    case 2:
                        mask = 88;
                        break;
                    case 3:
                        mask = 54;
                        break;
                    default:
                        mask = 118;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Both the parameterless constructor and decode call this, so decode never keeps values
        /// from an earlier decode.
        /// </summary>
        public virtual void ClearFields()
        {
            this.acInfo = null;
            this.signatureAlgorithm = null;
            this.signature = null;
        }
        public AttributeCertificateV1()
        {
            this.ClearFields();
        }
        /// <summary>
        /// Stores the given references as they are, without null checks; a null here surfaces only
        /// when encode throws Asn1MissingRequiredException.
        /// </summary>
        public AttributeCertificateV1(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateInfoV1 acInfo_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1BitString signature_)
        {
            this.acInfo = acInfo_;
            this.signatureAlgorithm = signatureAlgorithm_;
            this.signature = signature_;
        }
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int bufType;
            // With explicit set, the outer tag must be present and its length is read from the
            // buffer; otherwise the caller has already consumed the tag and passes its length.
            if (@explicit) {
                bufType = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
            }else {
                bufType = implicitLength;
            }

            this.ClearFields();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext decodeCtxt;
            decodeCtxt = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, bufType);
            global::com.garlabex.asn1j.runtime.IntHolder elemLen;
            elemLen = new global::com.garlabex.asn1j.runtime.IntHolder();
            // Class 0, form 32, id 16 is the universal constructed SEQUENCE tag, which both of the
            // first two components must carry.
            if (!decodeCtxt.matchElemTag(0, 32, 16, elemLen, false)) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
            }

            this.acInfo = new global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateInfoV1();
            this.acInfo.decode(buffer, true, elemLen.value);

            if (!decodeCtxt.matchElemTag(0, 32, 16, elemLen, false)) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[2]);
            }

            this.signatureAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
            this.signatureAlgorithm.decode(buffer, true, elemLen.value);

            // Class 0, form 0, id 3 is the universal primitive BIT STRING tag.
            if (!decodeCtxt.matchElemTag(0, 0, 3, elemLen, false)) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[1]);
            }

            this.signature = new global::com.garlabex.asn1j.runtime.Asn1BitString();
            this.signature.decode(buffer, true, elemLen.value);

            // If content remains after the three components and the next tag is another SEQUENCE
            // or BIT STRING, the elements are out of order and decoding fails; any other trailing
            // tag passes without error.
            if (!decodeCtxt.expired()) {
                global::com.garlabex.asn1j.runtime.Asn1Tag tag;
                tag = buffer.peekTag();
                if (tag.equals(0, 32, 16) || tag.equals(0, 0, 3)) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }

        }
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int encLen;
            encLen = 0;
            // Components are encoded in the reverse of the order decode reads them, which fits a
            // buffer filled from its end toward its start. encLen accumulates each returned
            // length, so the outer length covers all three.
            if (null != this.signature) {
                encLen += this.signature.encode(buffer, true);
            }
            else {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[1]);
            }

            if (null != this.signatureAlgorithm) {
                encLen += this.signatureAlgorithm.encode(buffer, true);
            }
            else {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[2]);
            }

            if (null != this.acInfo) {
                encLen += this.acInfo.encode(buffer, true);
            }
            else {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
            }

            // The outer tag and length are written last, placing them in front of the already
            // written content.
            if (@explicit) {
                encLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, encLen);
            }

            return encLen;
        }
        /// <summary>
        /// Prints a header line, then each non-null component one indent level deeper, then a
        /// closing brace at the original level.
        /// </summary>
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            _out.println(_varName + ElementNames[3]);
            if (null != this.acInfo) {
                this.acInfo.print(_out, ElementNames[0], _level + 1);
            }

            if (null != this.signatureAlgorithm) {
                this.signatureAlgorithm.print(_out, ElementNames[2], _level + 1);
            }

            if (null != this.signature) {
                this.signature.print(_out, ElementNames[1], _level + 1);
            }

            this.indent(_out, _level);
            _out.println("}");
        }
        /// <summary>
        /// Hands the serialization data to the base constructor; this body restores no fields
        /// itself.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected AttributeCertificateV1(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}

/*
 * Holds an ASN.1 SEQUENCE of a required enumerated status and an optional context-tagged [0]
 * element, and converts it to and from BER through the asn1j runtime base type. decode reads the
 * status and then the optional element within the bounds of the sequence length, encode writes the
 * same fields last-first and adds the sequence header at the end, and print renders them as an
 * indented tree. Field labels come from a static string table that Reveal builds when the class is
 * first used, and the same static constructor passes key bytes to the runtime.
 */
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
    [Serializable]
    public class OCSPResponse : com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Required: encode throws when this is null.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponseStatus responseStatus;
        /// <summary>
        /// Optional: encode writes it only when non-null.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.ocsp.ResponseBytes responseBytes;
        private static readonly string[] Strings;

        public OCSPResponse()
        {
            this.responseStatus = null;
            // init clears both fields, so a default-built instance starts empty.
            this.init();
        }

        public OCSPResponse(tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponseStatus responseStatus_)
        {
            this.responseStatus = null;
            this.responseStatus = responseStatus_;
        }

        public OCSPResponse(tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponseStatus responseStatus_,
            tr.gov.galrebex.renvevik.raldevia.asn.ocsp.ResponseBytes responseBytes_)
        {
            this.responseStatus = null;
            this.responseStatus = responseStatus_;
            this.responseBytes = responseBytes_;
        }

        public virtual void init()
        {
            this.responseStatus = null;
            this.responseBytes = null;
        }

        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit,
            int implicitLength)
        {
            // With explicit tagging the SEQUENCE tag is matched here and its length is used;
            // otherwise the caller supplies the length of the implicitly tagged content.
            int length = @explicit
                ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE)
                : implicitLength;
            // Clears fields left from an earlier decode, so an absent optional element reads back
            // as null.
            this.init();

            var decodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            var intHolder = new com.garlabex.asn1j.runtime.IntHolder();

            // Tag class 0, form 0, number 10 is the universal ENUMERATED tag that decodeEnumValue
            // reads.
            if (decodeContext.matchElemTag(0, 0, 10, intHolder, false))
            {
                var enumValue = buffer.decodeEnumValue(com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true,
                    intHolder.value);
                this.responseStatus = tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponseStatus.valueOf(enumValue);
                if (_ocspValues.Initialized)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, OCSPResponse.Strings[0]);
                }
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, OCSPResponse.Strings[0]);
            }

            // Class 128 with form 32 is a context-specific constructed tag, here number [0].
            if (decodeContext.matchElemTag(128, 32, 0, intHolder, true))
            {
                var startCount = buffer.getByteCount();
                this.responseBytes = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.ResponseBytes();
                this.responseBytes.decode(buffer, true, intHolder.value);
                // The bytes read by the nested decode are compared with the declared length, so a
                // nested element that is shorter or longer than its header says is rejected.
                var consumed = buffer.getByteCount() - startCount;

                if (consumed != intHolder.value && intHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }

            // Data left in the sequence that starts with one of this type's own tags means a
            // repeated or out-of-order field.
            if (!decodeContext.expired())
            {
                var tag = buffer.peekTag();
                if (tag.equals(0, 0, 10) || tag.equals(128, 32, 0))
                {
                    throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }

        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            var num = 0;
            // Fields are written last-first, and each tag and length after its contents, so the
            // sequence header comes last and num ends as the total byte count.
            if (this.responseBytes != null)
            {
                var num2 = this.responseBytes.encode(buffer, true);
                // Wraps the nested encoding in the [0] context tag, adding the header bytes to its
                // count.
                num2 += buffer.encodeTagAndLength(128, 32, 0, num2);
                num += num2;
            }

            if (this.responseStatus == null)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(OCSPResponse.Strings[0]);
            }

            var num3 = this.responseStatus.encode(buffer, true);
            num += num3;
            if (_ocspValues.Initialized)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(OCSPResponse.Strings[0]);
            }

            if (@explicit)
            {
                num += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, num);
            }

            return num;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            // Prints a header line, the non-null fields one level deeper, then a closing brace at
            // the original level.
            _out.println(new java.lang.StringBuilder().append(_varName).append(OCSPResponse.Strings[1]).toString());

            if (this.responseStatus != null)
            {
                this.responseStatus.print(_out, OCSPResponse.Strings[0], _level + 1);
            }

            if (this.responseBytes != null)
            {
                this.responseBytes.print(_out, OCSPResponse.Strings[2], _level + 1);
            }

            this.indent(_out, _level);
            _out.println("}");
        }

        static OCSPResponse()
        {
            var strings = new string[3];
            // Labels: entry 0 names the status field and is used in missing-field exceptions,
            // entry 1 follows the variable name in print's header, entry 2 labels the optional
            // element.
            strings[0] = Reveal("");
            strings[1] = Reveal("M\u0011");
            strings[2] = Reveal("");
            OCSPResponse.Strings = strings;
            com.garlabex.asn1j.runtime.Asn1Type.setKey(OcspKeyData.KeyBytes);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its position modulo 5, cycling through five
        /// fixed values, and interns the result.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 109;
                        break;
                    case 1:
                        mask = 106;
                        break;
                    case 2:
                        mask = 24;
                        break;
                    case 3:
                        mask = 96;
                        break;
                    default:
                        mask = 77;
                        break;
                }

                chars[index] = (char)(chars[index] ^ mask);
            }

            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Serialization constructor that hands all state restoration to the base type.
        /// </summary>
        protected OCSPResponse(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

/*
 * Maps a SEQUENCE of three optional fields to public fields that start null. Each field is wrapped
 * in an explicit context-specific constructed tag [0], [1] or [2]. decode reads the fields in tag
 * order, checks each wrapper's length and rejects a known tag that appears out of order. encode
 * writes the fields last to first, each content before its tag, and returns the total byte count.
 * print dumps only the non-null fields.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class SignerLocation : Asn1Type
    {
        private const long serialVersionUID = 55L;

        public DirectoryString countryName;
        public DirectoryString localityName;
        public PostalAddress postalAdddress;

        static SignerLocation()
        {
            setKey(SecondaryBlob.TimestampKey);
        }

        public SignerLocation()
        {
            init();
        }

        public SignerLocation(DirectoryString countryName_, DirectoryString localityName_, PostalAddress postalAdddress_)
        {
            countryName = countryName_;
            localityName = localityName_;
            postalAdddress = postalAdddress_;
        }

        protected SignerLocation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public virtual void init()
        {
            countryName = null;
            localityName = null;
            postalAdddress = null;
        }

        /// <summary>
        /// When explicit is false, the caller has already read the sequence tag and passes the
        /// sequence length as implicitLength.
        /// </summary>
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            var explicit1 = @explicit ? 1 : 0;
            var len = explicit1 != 0 ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            // Clears earlier values so any field missing from the input stays null.
            init();
            var asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, len);
            var intHolder = new IntHolder();
            // Tag class 128 (context-specific) plus 32 (constructed) with number 0 gives the byte
            // 0xA0; on a match, intHolder receives the wrapper's length.
            if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
            {
                var byteCount = buffer.getByteCount();
                countryName = new DirectoryString();
                countryName.decode(buffer, true, intHolder.value);
                // A length of -9999 makes the code expect an end-of-contents marker closing the
                // wrapper, and the length check below is skipped for that case.
                if (intHolder.value == -9999) matchTag(buffer, Asn1Tag.EOC);
                var elemLength = buffer.getByteCount() - byteCount;
                // For a definite length, the inner decode must consume exactly the declared bytes;
                // for example, a wrapper of length 7 must advance the byte count by 7.
                if (elemLength != intHolder.value && intHolder.value != -9999)
                    throw new Asn1InvalidLengthException();
            }

            if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
            {
                var byteCount = buffer.getByteCount();
                localityName = new DirectoryString();
                localityName.decode(buffer, true, intHolder.value);
                if (intHolder.value == -9999) matchTag(buffer, Asn1Tag.EOC);
                var elemLength2 = buffer.getByteCount() - byteCount;
                if (elemLength2 != intHolder.value && intHolder.value != -9999)
                    throw new Asn1InvalidLengthException();
            }

            if (asn1BerDecodeContext.matchElemTag(128, 32, 2, intHolder, true))
            {
                var byteCount = buffer.getByteCount();
                postalAdddress = new PostalAddress();
                postalAdddress.decode(buffer, true, intHolder.value);
                if (intHolder.value == -9999) matchTag(buffer, Asn1Tag.EOC);
                var elemLength3 = buffer.getByteCount() - byteCount;
                if (elemLength3 != intHolder.value && intHolder.value != -9999)
                    throw new Asn1InvalidLengthException();
            }

            // Once the sequence contents are used up, an outer indefinite-length sequence still
            // needs its own end-of-contents marker consumed.
            if (asn1BerDecodeContext.expired())
            {
                if (explicit1 != 0 && len == -9999) matchTag(buffer, Asn1Tag.EOC);
                return;
            }
            // A field tag still present here came after a later field, for example [0] after [1],
            // so the order is rejected.
            var asn1Tag = buffer.peekTag();
            if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2))
                throw new Asn1SeqOrderException();
        }

        /// <summary>
        /// Null fields are skipped. For example, a countryName with 5 content bytes adds those 5
        /// plus 2 bytes for tag 0xA0 and length 5, giving 7.
        /// </summary>
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            var explicit1 = @explicit ? 1 : 0;
            var num = 0;
            if (postalAdddress != null)
            {
                var num2 = postalAdddress.encode(buffer, true);
                num2 += buffer.encodeTagAndLength(128, 32, 2, num2);
                num += num2;
            }

            if (localityName != null)
            {
                var num3 = localityName.encode(buffer, true);
                num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
                num += num3;
            }

            if (countryName != null)
            {
                var num4 = countryName.encode(buffer, true);
                num4 += buffer.encodeTagAndLength(128, 32, 0, num4);
                num += num4;
            }

            // The SEQUENCE header covers the sum of all written fields and is added only for
            // explicit encoding.
            if (explicit1 != 0) num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
            return num;
        }

        /// <summary>
        /// Nested fields print one indent level deeper, and absent fields print nothing.
        /// </summary>
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + " SEQUENCE {");
            if (countryName != null)
                countryName.print(_out, "countryName", _level + 1);

            if (localityName != null)
                localityName.print(_out, "localityName", _level + 1);

            if (postalAdddress != null)
                postalAdddress.print(_out, "postalAdddress", _level + 1);

            indent(_out, _level);
            _out.println("}");
        }
    }
}

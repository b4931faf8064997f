/*
 * Represents a pair of a printable-string name and an octet-string value, and converts it to and
 * from BER as a sequence under constructed context tag 1 when explicit. Decoding requires the name
 * (universal tag 19) and then the value (universal tag 4) in that order, and throws when either is
 * missing. Encoding writes the value first and the name second, then the header, so the output has
 * the same order decode expects. Field labels for errors and printing come from a static string
 * array that Unmask builds when the type loads.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    [global::System.Serializable()]
    public class RALDEVIAParametre : Asn1Type
    {

        private const long serialVersionUID = 55;
        /// <summary>
        /// Class and form codes passed with tag numbers 19 and 4 to matchElemTag and
        /// Asn1Tag.equals, selecting universal primitive PrintableString and OCTET STRING.
        /// </summary>
        private const short UniversalClass = 0;
        private const short PrimitiveForm = 0;
        /// <summary>
        /// Index 0 labels paramValue, index 1 labels paramName, and index 2 is appended to the
        /// variable name in print; filled once by the static constructor.
        /// </summary>
        private static readonly string[] texts;
        public Asn1PrintableString paramName;
        public Asn1OctetString paramValue;

        public RALDEVIAParametre()
            : base()
        {

            this.init();
        }

        public RALDEVIAParametre(string paramName_, byte[] paramValue_)
            : base()
        {

            // Wraps the plain string and bytes in their ASN.1 types so encode and print can call
            // them directly.
            this.paramName = new Asn1PrintableString(paramName_);
            this.paramValue = new Asn1OctetString(paramValue_);
        }

        public virtual void init()
        {
            // Decode calls this first, so no field from an earlier decode survives; if decoding
            // throws partway, fields already read stay set and the rest stay null.
            this.paramName = null;
            this.paramValue = null;
        }

        public RALDEVIAParametre(Asn1PrintableString paramName_, Asn1OctetString paramValue_)
            : base()
        {

            this.paramName = paramName_;
            this.paramValue = paramValue_;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int @implicit = (@explicit ? 1 : 0);
            bool imp = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop;

            int length;
            if (@implicit != 0)
            {
                length = Asn1Type.matchTag(buffer, Asn1Tag.CONTEXT__CONS__1);
            }
            else
            {
                length = implicitLength;
            }
            int total = length;
            {
                this.init();
                Asn1BerDecodeContext subCtxt = new Asn1BerDecodeContext(buffer, total);
                IntHolder lenHolder = new IntHolder();

                // The name must come first; on a match lenHolder holds that element's length,
                // which the following decode receives.
                if (!subCtxt.matchElemTag(UniversalClass, PrimitiveForm, 19, lenHolder, false))
                {
                    throw new Asn1MissingRequiredException(buffer, texts[1]);
                }
                this.paramName = new Asn1PrintableString();
                this.paramName.decode(buffer, true, lenHolder.value);
                if (imp)
                {
                    throw new Asn1MissingRequiredException(buffer, texts[1]);
                }

                // The value must follow the name; a missing tag 4 raises the error labelled with
                // texts[0].
                if (!subCtxt.matchElemTag(UniversalClass, PrimitiveForm, 4, lenHolder, false))
                {
                    throw new Asn1MissingRequiredException(buffer, texts[0]);
                }
                this.paramValue = new Asn1OctetString();
                this.paramValue.decode(buffer, true, lenHolder.value);
                if (imp)
                {
                    throw new Asn1MissingRequiredException(buffer, texts[0]);
                }

                // If content remains and the next tag is another name or value, the field is
                // repeated or out of order; this code checks no other trailing tag.
                if (!subCtxt.expired())
                {
                    Asn1Tag otherTag_ = buffer.peekTag();
                    if (otherTag_.equals(UniversalClass, PrimitiveForm, 19) || otherTag_.equals(UniversalClass, PrimitiveForm, 4))
                    {
                        throw new Asn1SeqOrderException();
                    }
                }
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int @implicit = (@explicit ? 1 : 0);
            bool imp = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop;
            int dataLen = 0;
            int sizeOrPduLen;

            // The value goes into the buffer before the name, the reverse of decode, because the
            // tag and length of the whole sequence are added only after both fields are written.
            if (this.paramValue == null)
            {
                throw new Asn1MissingRequiredException(texts[0]);
            }
            sizeOrPduLen = this.paramValue.encode(buffer, true);
            dataLen += sizeOrPduLen;
            if (imp)
            {
                throw new Asn1MissingRequiredException(texts[0]);
            }

            if (this.paramName == null)
            {
                throw new Asn1MissingRequiredException(texts[1]);
            }
            sizeOrPduLen = this.paramName.encode(buffer, true);
            dataLen += sizeOrPduLen;
            if (imp)
            {
                throw new Asn1MissingRequiredException(texts[1]);
            }

            if (@implicit != 0)
            {
                // The returned total counts the header plus both fields.
                dataLen += buffer.encodeTagAndLength(Asn1Tag.CONTEXT__CONS__1, dataLen);
            }
            return dataLen;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            // Prints a header of the variable name plus texts[2], then each present field one
            // level deeper, then a closing brace at the starting level; null fields are skipped.
            _out.println(new java.lang.StringBuilder().append(_varName).append(texts[2]).toString());
            if (this.paramName != null)
            {
                this.paramName.print(_out, texts[1], _level + 1);
            }
            if (this.paramValue != null)
            {
                this.paramValue.print(_out, texts[0], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        static RALDEVIAParametre()
        {
            string[] key = new string[3];
            // Each label is produced by Unmask from its literal and stored once for all instances.
            key[0] = Unmask("~jz\u001E%Xjd\n-");
            key[1] = Unmask("~jz\u001E%@je\u001A");
            key[2] = Unmask(".p");
            texts = key;
            Asn1Type.setKey(ByteTable.Data);
        }

        private static string Unmask(string value)
        {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                // The masks repeat every five characters: index 0 uses 14, 1 uses 11, 2 uses 8, 3
                // uses 127 and 4 uses 72, then index 5 starts again with 14, so index 7 uses 8.
                switch (index % 5)
                {
                    case 0:
                        mask = 14;
                        break;
                    case 1:
                        mask = 11;
                        break;
                    case 2:
                        mask = 8;
                        break;
                    case 3:
                        mask = 127;
                        break;
                    default:
                        mask = 72;
                        break;
                }
                // XOR is its own inverse, so running the same mask sequence twice gives back the
                // input; the length never changes.
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning makes equal results share one string instance.
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Only forwards to the base serialization constructor when the runtime rebuilds an
        /// instance.
        /// </summary>
        protected RALDEVIAParametre(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

    }
}

/*
 * Represents a three-part ASN.1 SEQUENCE of a currency code, an amount and an exponent, all
 * required, and converts it to and from BER. decode reads the SEQUENCE header if asked, resets the
 * fields with init, then reads the elements in order within the bounds of a decode context,
 * throwing when one is absent. encode writes the elements last to first and then the header,
 * returning the byte count, and print writes the fields as an indented tree. The static
 * constructor fills the shared Names labels that all three methods use when they name an element.
 */
using tr.gov.galrebex.renvevik.raldevia.asn.etsiqc;

using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.etsiqc
{
    [Serializable]
    public class MonetaryValue : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Decoded when the next tag is universal INTEGER (2) or PrintableString (19), so both
        /// forms are accepted here.
        /// </summary>
        public Iso4217CurrencyCode currency;
        public Asn1Integer amount;
        public Asn1Integer exponent;

        /// <summary>
        /// Labels indexed 0 to 3, filled once by the static constructor. Indices 1, 3 and 0 label
        /// currency, amount and exponent in exceptions and print, and index 2 is appended to the
        /// variable name in print.
        /// </summary>
        private static string[] Names;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitStatics()
        {
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonetaryValue(Iso4217CurrencyCode currency_, long amount_, long exponent_)
        {
            this.currency = currency_;
            this.amount = new Asn1Integer(amount_);
            this.exponent = new Asn1Integer(exponent_);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonetaryValue() : base()
        {
            // Leaves all three fields null, so encode throws until each one is set.
            this.init();
        }

        public virtual void init()
        {
            this.currency = null;
            this.amount = null;
            this.exponent = null;
            return;
        }

        /// <param name="exponent_">
        ///          Required SEQUENCE element.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonetaryValue(Iso4217CurrencyCode currency_, Asn1Integer amount_, Asn1Integer exponent_)
        {
            this.currency = currency_;
            this.amount = amount_;
            this.exponent = exponent_;
        }

        /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
        ///          Exception due to an error in the encoding rules or the
        ///          ASN.1 data (e.g., ASN.1 value constraint violation).
        /// </exception>
        /// <exception cref="System.IO.IOException">
        ///          An I/O exception from the underlying
        ///          <see cref="com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer"/>
        ///          call.
        /// </exception>
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            bool explicit_1 = @explicit;
            int implicitLength_2;
            // When explicit is set, matchTag consumes the SEQUENCE tag and length and returns the
            // content length. Otherwise the caller has already read them and supplies the length.
            if (explicit_1 == true)
            {
                implicitLength_2 = Asn1Type.matchTag(buffer, Asn1Tag.SEQ);
            }
            else
            {
                implicitLength_2 = implicitLength;
            }
            // Clears earlier values so a reused instance carries nothing over from a previous
            // decode.
            this.init();
            // Limits element reads to implicitLength_2 bytes, and expired() becomes true once they
            // are used up.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, implicitLength_2);
            IntHolder lenHolder = new IntHolder();
            Asn1Tag tag;
            if (!context.expired())
            {
                tag = buffer.peekTag();
                // Class 0 and form 0 mean universal primitive. For example, a PrintableString tag
                // gives id 19 and passes, while a context-tagged or constructed element fails and
                // is reported missing.
                if (tag.equals((short)0, (short)0, 2) || tag.equals((short)0, (short)0, 19))
                {
                    this.currency = new Iso4217CurrencyCode();
                    // Decoded with explicit set to true, so the element reads its own tag and
                    // length.
                    this.currency.decode(buffer, true, lenHolder.value);
                }
                else
                {
                    throw new Asn1MissingRequiredException(buffer, Names[1]);
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Names[1]);
            }

            // Amount and then exponent must each follow as a universal INTEGER. The first mismatch
            // reports that element as missing.
            if (context.matchElemTag((short)0, (short)0, 2, lenHolder, false))
            {
                this.amount = new Asn1Integer();
                this.amount.decode(buffer, true, lenHolder.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Names[3]);
            }

            if (context.matchElemTag((short)0, (short)0, 2, lenHolder, false))
            {
                this.exponent = new Asn1Integer();
                this.exponent.decode(buffer, true, lenHolder.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Names[0]);
            }

            // An INTEGER left after exponent means elements are out of order or repeated. Other
            // trailing tags are not checked here.
            if (!context.expired())
            {
                tag = buffer.peekTag();
                if (tag.equals((short)0, (short)0, 2))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int len = 0;
            int elemLen;

            // The elements are written as exponent, amount, currency, with the header last. This
            // puts them in wire order only when the buffer fills from its end toward its start.
            if (this.exponent != null)
            {
                elemLen = this.exponent.encode(buffer, true);
                len += elemLen;
            }
            else
            {
                throw new Asn1MissingRequiredException(Names[0]);
            }

            if (this.amount != null)
            {
                elemLen = this.amount.encode(buffer, true);
                len += elemLen;
            }
            else
            {
                throw new Asn1MissingRequiredException(Names[3]);
            }

            if (this.currency != null)
            {
                elemLen = this.currency.encode(buffer, true);
                len += elemLen;
            }
            else
            {
                throw new Asn1MissingRequiredException(Names[1]);
            }

            // At this point len covers only the content, so the header length equals the sum of
            // the three element lengths.
            if (@explicit)
            {
                len += buffer.encodeTagAndLength(Asn1Tag.SEQ, len);
            }
            // Returns the total bytes written, including the header when explicit is set.
            return len;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream out_x, string varName, int level)
        {
            this.indent(out_x, level);
            // Child fields are printed one level deeper, and null fields are skipped rather than
            // causing a failure.
            out_x.println(varName + Names[2]);
            if (this.currency != null)
            {
                this.currency.print(out_x, Names[1], level + 1);
            }
            if (this.amount != null)
            {
                this.amount.print(out_x, Names[3], level + 1);
            }
            if (this.exponent != null)
            {
                this.exponent.print(out_x, Names[0], level + 1);
            }
            this.indent(out_x, level);
            out_x.println("}");
        }

        static MonetaryValue()
        {
            string[] array = new string[4];
            array[0] = Unscramble(":V%H\u001A:@!");
            array[1] = Unscramble("<['U\u00111M,");
            array[2] = Unscramble("\u007FU");
            array[3] = Unscramble(">C:R\u001A+");
            Names = array;
            // Passes the shared encoded bytes to the runtime once, when the type is first used.
            Asn1Type.setKey(EncodedBytesHolder.EncodedBytes);
        }

        /// <summary>
        /// XORs each character with a key chosen by index mod 5, then interns the result so equal
        /// labels share one instance. For example, index 7 gives 7 % 5 = 2 and key 85.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 95;
                        break;
                    case 1:
                        key = 46;
                        break;
                    case 2:
                        key = 85;
                        break;
                    case 3:
                        key = 39;
                        break;
                    default:
                        key = 116;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Used by .NET serialization. It forwards info and context to Asn1Type and reads no fields
        /// itself.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected MonetaryValue(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

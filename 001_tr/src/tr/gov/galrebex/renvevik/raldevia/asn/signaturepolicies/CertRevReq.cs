/*
 * Holds two RevReq values as an ASN.1 SEQUENCE and converts it to and from BER. decode reads the
 * first element under a universal SEQUENCE tag and the second inside a constructed context tag
 * [0], and both are required. encode writes them in reverse order, adds the [0] wrapper, and adds
 * the outer header last when explicit is set. print dumps both with indentation. The static
 * constructor fills the Names table that print and the missing-element exceptions read from.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
    [Serializable]
    public class CertRevReq : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// First element of the sequence, encoded under its own SEQUENCE tag with no extra wrapper.
        /// </summary>
        public RevReq endCertRevReq;

        /// <summary>
        /// Second element, carried inside a constructed context-specific [0] tag.
        /// </summary>
        public RevReq caCerts;

        /// <summary>
        /// Index 0 and 1 label the two elements in exceptions and print, and index 2 is appended
        /// after the variable name in print.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] Names;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CertRevReq()
        {
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit, the outer SEQUENCE tag is consumed here and its length bounds the
            // context. Otherwise the caller has already read the tag and passes its length.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            // Clears both fields so that a reused instance keeps nothing from an earlier decode.
            init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            // Matches tag class 0, form 32, id 16 with the last flag false. A missing first
            // element is fatal.
            if (!context.matchElemTag(0, 32, 16, elemLength, false))
            {
                throw new Asn1MissingRequiredException(buffer, Names[0]);
            }
            this.endCertRevReq = new RevReq();
            this.endCertRevReq.decode(buffer, true, elemLength.value);

            // Matches the constructed [0] wrapper with the last flag true. elemLength then holds
            // the wrapper's content length.
            if (!context.matchElemTag(128, 32, 0, elemLength, true))
            {
                throw new Asn1MissingRequiredException(buffer, Names[1]);
            }
            // The byte count taken before and after the inner decode measures what it consumed.
            // For example, a wrapper of 12 bytes with 10 consumed throws. The check is skipped
            // when the length is -9999.
            int startCount = buffer.getByteCount();
            this.caCerts = new RevReq();
            this.caCerts.decode(buffer, true, elemLength.value);
            int consumed = buffer.getByteCount() - startCount;
            if (consumed != elemLength.value && elemLength.value != -9999)
            {
                throw new Asn1InvalidLengthException();
            }

            // If bytes remain and the next tag repeats either element's tag, the input is rejected
            // as out of order. Any other trailing tag is left unread.
            if (!context.expired())
            {
                Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(0, 32, 16) || nextTag.equals(128, 32, 0))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            if (this.caCerts == null)
            {
                throw new Asn1MissingRequiredException(Names[1]);
            }
            // caCerts is written first, then its [0] header. For example, 20 content bytes plus a
            // 2-byte header adds 22 to length.
            int elemLength = this.caCerts.encode(buffer, true);
            elemLength += buffer.encodeTagAndLength(128, 32, 0, elemLength);
            length += elemLength;

            if (this.endCertRevReq == null)
            {
                throw new Asn1MissingRequiredException(Names[0]);
            }
            // No wrapper is added here, which mirrors how decode reads this element directly.
            elemLength = this.endCertRevReq.encode(buffer, true);
            length += elemLength;

            // The SEQUENCE header is written last, so its length covers both elements.
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
            }
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            _out.println(new StringBuilder().append(_varName).append(Names[2]).toString());
            if (this.endCertRevReq != null)
            {
                this.endCertRevReq.print(_out, Names[0], _level + 1);
            }
            if (this.caCerts != null)
            {
                this.caCerts.print(_out, Names[1], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        public virtual void init()
        {
            this.endCertRevReq = null;
            this.caCerts = null;
        }

        /// <summary>
        /// Stores the arguments as given, including nulls. A null argument surfaces only when
        /// encode throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CertRevReq(RevReq endCertRevReq_, RevReq caCerts_)
        {
            this.endCertRevReq = endCertRevReq_;
            this.caCerts = caCerts_;
        }

        [HideFromJava]
        protected CertRevReq(SerializationInfo obj, StreamingContext obj2) : base(obj, obj2)
        {
        }

        static CertRevReq()
        {
            string[] names = new string[3];
            names[0] = Unmask("D}\u0001StSg7ugsv\u0014");
            names[1] = Unmask("Br&ucU`");
            names[2] = Unmask("\u0001h");
            Names = names;
            // Runs once, when the type is first used, after Names is set.
            Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its position mod 5 (33, 19, 101, 16, 17), so
        /// position 5 reuses position 0's mask. The result is interned.
        /// </summary>
        private static string Unmask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 33;
                        break;
                    case 1:
                        mask = 19;
                        break;
                    case 2:
                        mask = 101;
                        break;
                    case 3:
                        mask = 16;
                        break;
                    default:
                        mask = 17;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}

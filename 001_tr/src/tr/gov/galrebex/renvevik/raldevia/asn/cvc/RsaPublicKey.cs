/*
 * Models a public key made of a modulus and exponent, plus optional oid and algRef elements, as a
 * BER-encoded ASN.1 sequence of octet strings held in public fields. decode reads the elements
 * from an Asn1BerDecodeBuffer in the order oid, algRef, modulus, exponent, checking each element's
 * consumed byte count against its declared length. encode writes them in reverse so that the
 * back-to-front buffer ends up in that same order. Both methods read the shared static
 * SelfDescCVC.RequiredCheckMode and the static ElementNames table. The static constructor fills
 * that table before any use, and it also labels print output and missing-element errors.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
    [System.Serializable]
    public class RsaPublicKey : com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Outer tag for the whole sequence, set in the static constructor. decode matches it, and
        /// encode writes it only when explicit is true.
        /// </summary>
        internal static com.garlabex.asn1j.runtime.Asn1Tag ClassTag;
        public com.garlabex.asn1j.runtime.Asn1OctetString oid;
        public com.garlabex.asn1j.runtime.Asn1OctetString algRef;
        public com.garlabex.asn1j.runtime.Asn1OctetString modulus;
        public com.garlabex.asn1j.runtime.Asn1OctetString exponent;
        /// <summary>
        /// Labels by index as used below: [0] for the exponent, [1] for the modulus, [2] for oid,
        /// [3] as the print header suffix and [4] for algRef.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] ElementNames;

        /// <summary>
        /// Runs once before the type is first used, so ElementNames and ClassTag are ready before
        /// any decode, encode or print. It also passes EncodedKeyData.KeyBlob to the base class's
        /// static setKey.
        /// </summary>
        static RsaPublicKey()
        {
            string[] names = new string[5];
            names[0] = DecodeName("vzg8tvlc");
            names[1] = DecodeName("~ms\"vfq");
            names[2] = DecodeName("|ks");
            names[3] = DecodeName("3y");
            names[4] = DecodeName("rnp\u0005\u007Fu");
            RsaPublicKey.ElementNames = names;
            // Class 64 and form 32 are the BER application-class and constructed bits, and the tag
            // number is 73.
            RsaPublicKey.ClassTag = new com.garlabex.asn1j.runtime.Asn1Tag(64, 32, 73);
            com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodedKeyData.KeyBlob);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its position modulo 5, cycling 19, 2, 23, 87,
        /// 26. For example, the character at index 7 uses 7 % 5 = 2, so mask 23. The result is
        /// interned, so equal labels share one string instance.
        /// </summary>
        private static string DecodeName(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 19;
                        break;
                    case 1:
                        mask = 2;
                        break;
                    case 2:
                        mask = 23;
                        break;
                    case 3:
                        mask = 87;
                        break;
                    default:
                        mask = 26;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static com.garlabex.asn1j.runtime.Asn1Tag TAG
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ClassTag;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaPublicKey()
        {
            this.init();
        }

        /// <summary>
        /// Clears all four elements. decode calls it first, so a reused instance keeps no values
        /// from an earlier decode.
        /// </summary>
        public virtual void init()
        {
            this.oid = null;
            this.algRef = null;
            this.modulus = null;
            this.exponent = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaPublicKey(com.garlabex.asn1j.runtime.Asn1OctetString oid_, com.garlabex.asn1j.runtime.Asn1OctetString algRef_, com.garlabex.asn1j.runtime.Asn1OctetString modulus_, com.garlabex.asn1j.runtime.Asn1OctetString exponent_)
        {
            this.oid = oid_;
            this.algRef = algRef_;
            this.modulus = modulus_;
            this.exponent = exponent_;
        }

        /// <summary>
        /// Leaves oid and algRef null, so encode omits them and print skips them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaPublicKey(com.garlabex.asn1j.runtime.Asn1OctetString modulus_, com.garlabex.asn1j.runtime.Asn1OctetString exponent_)
        {
            this.modulus = modulus_;
            this.exponent = exponent_;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaPublicKey(byte[] oid_, byte[] algRef_, byte[] modulus_, byte[] exponent_)
        {
            // Each array is wrapped in its own new Asn1OctetString.
            this.oid = new com.garlabex.asn1j.runtime.Asn1OctetString(oid_);
            this.algRef = new com.garlabex.asn1j.runtime.Asn1OctetString(algRef_);
            this.modulus = new com.garlabex.asn1j.runtime.Asn1OctetString(modulus_);
            this.exponent = new com.garlabex.asn1j.runtime.Asn1OctetString(exponent_);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaPublicKey(byte[] modulus_, byte[] exponent_)
        {
            this.modulus = new com.garlabex.asn1j.runtime.Asn1OctetString(modulus_);
            this.exponent = new com.garlabex.asn1j.runtime.Asn1OctetString(exponent_);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception", 
            "java.io.IOException"
        })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When RequiredCheckMode is nonzero, the required-element checks below throw even when
            // modulus and exponent are present. The same holds in encode.
            bool flag = tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.RequiredCheckMode != 0;
            int implicitLength2;
            // With explicit set, the outer ClassTag is read here and its length is used for the
            // element context. Otherwise the caller has already consumed the tag and passes the
            // length in.
            if (@explicit)
            {
                implicitLength2 = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ClassTag);
            }
            else
            {
                implicitLength2 = implicitLength;
            }
            this.init();
            // The context limits element matching to implicitLength2 bytes, and expired() later
            // reports whether that content is used up.
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength2);
            com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
            // Optional element under universal tag 6, with its length left in intHolder. After
            // decoding, the consumed bytes must equal that length unless it is the special value
            // -9999. For example, a length of 5 with 4 bytes consumed throws
            // Asn1InvalidLengthException.
            if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, true))
            {
                int byteCount = buffer.getByteCount();
                this.oid = new com.garlabex.asn1j.runtime.Asn1OctetString();
                this.oid.decode(buffer, false, intHolder.value);
                int num2 = buffer.getByteCount() - byteCount;
                if (num2 != intHolder.value && intHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            // Optional algRef under context-specific class 128, tag 0, with the same length check.
            if (asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true))
            {
                int byteCount = buffer.getByteCount();
                this.algRef = new com.garlabex.asn1j.runtime.Asn1OctetString();
                this.algRef.decode(buffer, false, intHolder.value);
                int num2 = buffer.getByteCount() - byteCount;
                if (num2 != intHolder.value && intHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            bool modulusFound = asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true);
            if (modulusFound)
            {
                int byteCount = buffer.getByteCount();
                this.modulus = new com.garlabex.asn1j.runtime.Asn1OctetString();
                this.modulus.decode(buffer, false, intHolder.value);
                int num2 = buffer.getByteCount() - byteCount;
                if (num2 != intHolder.value && intHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            // The modulus under context tag 1 is required. If it is absent, the decode stops with
            // Asn1MissingRequiredException labelled ElementNames[1].
            if (!modulusFound || flag)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[1]);
            }
            bool exponentFound = asn1BerDecodeContext.matchElemTag(128, 0, 2, intHolder, true);
            if (exponentFound)
            {
                int byteCount = buffer.getByteCount();
                this.exponent = new com.garlabex.asn1j.runtime.Asn1OctetString();
                this.exponent.decode(buffer, false, intHolder.value);
                int num2 = buffer.getByteCount() - byteCount;
                if (num2 != intHolder.value && intHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            // The exponent under context tag 2 is required in the same way and is labelled
            // ElementNames[0].
            if (!exponentFound || flag)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[0]);
            }
            // If content remains and the next tag is one of the four element tags, an element came
            // out of order or was repeated, so Asn1SeqOrderException is thrown. Other trailing
            // tags are left unread.
            if (!asn1BerDecodeContext.expired())
            {
                com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(0, 0, 6) || nextTag.equals(128, 0, 0) || nextTag.equals(128, 0, 1) || nextTag.equals(128, 0, 2))
                {
                    throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
            // When the outer length was -9999, one more tag, Asn1Tag.azk, is matched after the
            // elements.
            if (@explicit && implicitLength2 == -9999)
            {
                com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azk);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool flag = tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.RequiredCheckMode != 0;
            // num2 totals the bytes written. Each element adds its content length plus its
            // tag-and-length header. For example, a 3-byte exponent adds 3 + 2 = 5 with a one-byte
            // tag and a one-byte length.
            int num2 = 0;
            // Contents are written before their tag and length, so the buffer fills from back to
            // front. The elements therefore go in reverse, exponent first, which gives oid,
            // algRef, modulus, exponent in the output.
            if (this.exponent != null)
            {
                int num3 = this.exponent.encode(buffer, false);
                num3 += buffer.encodeTagAndLength(128, 0, 2, num3);
                num2 += num3;
            }
            // A null exponent throws before anything is written. A null modulus throws after the
            // exponent bytes are already in the buffer.
            if (this.exponent == null || flag)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[0]);
            }
            if (this.modulus != null)
            {
                int num3 = this.modulus.encode(buffer, false);
                num3 += buffer.encodeTagAndLength(128, 0, 1, num3);
                num2 += num3;
            }
            if (this.modulus == null || flag)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[1]);
            }
            // algRef and oid are optional, so a null field is skipped without error.
            if (this.algRef != null)
            {
                int num3 = this.algRef.encode(buffer, false);
                num3 += buffer.encodeTagAndLength(128, 0, 0, num3);
                num2 += num3;
            }
            if (this.oid != null)
            {
                int num3 = this.oid.encode(buffer, false);
                num3 += buffer.encodeTagAndLength(0, 0, 6, num3);
                num2 += num3;
            }
            // The outer header is added only when explicit is true, using num2 as its length. The
            // returned count then includes it.
            if (@explicit)
            {
                num2 += buffer.encodeTagAndLength(tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ClassTag, num2);
            }
            return num2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            _out.println(_varName + tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[3]);
            if (this.oid != null)
            {
                this.oid.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[2], _level + 1);
            }
            if (this.algRef != null)
            {
                this.algRef.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[4], _level + 1);
            }
            if (this.modulus != null)
            {
                this.modulus.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[1], _level + 1);
            }
            if (this.exponent != null)
            {
                this.exponent.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.RsaPublicKey.ElementNames[0], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Does nothing. The statics set in the static constructor stay as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ResetStatics()
        {
        }

        /// <summary>
        /// Hands the serialization data to the base class and sets no field here.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected RsaPublicKey(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}

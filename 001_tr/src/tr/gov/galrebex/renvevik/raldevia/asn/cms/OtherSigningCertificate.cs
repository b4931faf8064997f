/*
 * Represents an ASN.1 SEQUENCE with a required certs component and an optional policies component,
 * and reads, writes and prints it through the com.garlabex.asn1j BER runtime. decode resets the
 * fields with init, then fills them in order from the buffer; encode writes them back; print
 * writes an indented text dump. The static array A holds the component names used in error
 * messages and in print. The static constructor fills A and calls Asn1Type.setKey before any
 * instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class OtherSigningCertificate : Asn1Type
    {
        /// <summary>
        /// Empty body; calling it forces the static constructor to run, so A is filled and setKey
        /// has been called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Touch()
        {
        }
        
        private const long serialVersionUID = 55L;
        
        public _SeqOfOtherCertID certs;
        
        public _SeqOfPolicyInformation policies;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] A;
        
        /// <summary>
        /// Clears both components. decode calls this first so a reused instance drops a policies
        /// value from an earlier decode when the new input has none.
        /// </summary>
        public virtual void init()
        {
            certs = null;
            policies = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OtherSigningCertificate()
        {
            init();
        }
        
        /// <summary>
        /// Does not call init; both arguments are stored as given, and a null certs makes encode
        /// throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OtherSigningCertificate(_SeqOfOtherCertID certs_, _SeqOfPolicyInformation policies_)
        {
            certs = certs_;
            policies = policies_;
        }
        
        /// <summary>
        /// policies stays at its default null, so encode writes only certs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OtherSigningCertificate(_SeqOfOtherCertID certs_)
        {
            certs = certs_;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit, this reads the outer tag and takes the length from it; otherwise the
            // caller has already consumed the tag and passes the length in.
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();
            // Tag class 0, constructed flag 32 and number 16 is the universal SEQUENCE tag. Both
            // components use it, so the first such element is taken as certs.
            if (context.matchElemTag(0, 32, 16, elemLength, false))
            {
                certs = new _SeqOfOtherCertID();
                certs.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, A[0]);
            }
            // A second SEQUENCE element, if present, becomes policies; if it is absent, policies
            // stays null from init.
            if (context.matchElemTag(0, 32, 16, elemLength, false))
            {
                policies = new _SeqOfPolicyInformation();
                policies.decode(buffer, true, elemLength.value);
            }
            // Content left over that begins with a third SEQUENCE tag is reported as an order
            // error rather than skipped.
            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                if (tag.equals(0, 32, 16))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // An indefinite-length encoding ends with an end-of-contents marker, which must be
            // consumed here so the caller's buffer position is correct.
            if (@explicit && length == Asn1Type.INDEFINITE_LENGTH)
            {
                matchTag(buffer, Asn1Tag.EOC);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            int result;
            // Components are encoded last to first, so policies goes before certs; the running
            // length is needed before the outer tag can be written.
            if (policies != null)
            {
                result = policies.encode(buffer, true);
                length += result;
            }
            if (certs != null)
            {
                result = certs.encode(buffer, true);
                length += result;
            }
            else
            {
                // certs is required, so encoding fails even if policies was already written to the
                // buffer.
                throw new Asn1MissingRequiredException(A[0]);
            }
            // The outer tag and length are added only when explicit. For example, content of 40
            // bytes plus a 2-byte tag and length gives a return value of 42.
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, String _varName, int _level)
        {
            indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(A[2]).toString());
            if (certs != null)
            {
                certs.print(_out, A[0], _level + 1);
            }
            if (policies != null)
            {
                policies.print(_out, A[1], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
        
        [IKVM.Attributes.HideFromJava]
        protected OtherSigningCertificate(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        
        /// <summary>
        /// XORs each character with one of five masks picked by index mod 5, so index 5 reuses the
        /// mask of index 0. The result is interned so that equal strings share one instance.
        /// </summary>
        private static string Unscramble(string value)
        {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 24;
                        break;
                    case 1:
                        mask = 119;
                        break;
                    case 2:
                        mask = 23;
                        break;
                    case 3:
                        mask = 96;
                        break;
                    default:
                        mask = 116;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        static OtherSigningCertificate()
        {
            string[] strings = new string[3];
            strings[0] = Unscramble("");
            strings[1] = Unscramble("");
            strings[2] = Unscramble("8\u000C");
            A = strings;
            Asn1Type.setKey(SecondaryBlob.Data);
        }
    }
}

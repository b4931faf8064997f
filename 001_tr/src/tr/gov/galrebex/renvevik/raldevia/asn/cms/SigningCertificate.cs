/*
 * Models an ASN.1 structure with a required certs sequence and an optional policies sequence, and
 * converts it to and from BER through the asn1j runtime. decode clears both fields with init,
 * reads certs, then reads policies if the next element matches, and rejects any further matching
 * element. encode writes policies before certs and returns the summed byte count. print and the
 * error paths label elements with strings held in Names, which the static constructor builds once.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [global::System.Serializable()]
    public class SigningCertificate : Asn1Type
    {
        private const long serialVersionUID = 55L;
        public _SeqOfESSCertID certs;
        public _SeqOfPolicyInformation policies;

        /// <summary>
        /// Element labels: index 0 names certs in the missing-element errors and in print, index 1
        /// names policies, and index 2 is appended to the variable name on print's opening line.
        /// </summary>
        private static string[] Names;

        static SigningCertificate()
        {
            Names = new string[]
            {
                Reveal(",\0 Gg"),
                Reveal("?\n>Zw&\0!"),
                Reveal("o\u001E")
            };
            // Called once, when the type is first initialized, after Names has been filled.
            Asn1Type.setKey(CmsConstants.ConstantBytes);
        }

        /// <summary>
        /// Each character is XORed with KeyAt(index % 5), so the key repeats every five characters;
        /// for example, index 7 uses position 2, value 82. The result is interned.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(chars[index] ^ KeyAt(index % 5));
            }
            return string.Intern(new string(chars));
        }

        private static int KeyAt(int position)
        {
            switch (position)
            {
                case 0:
                    return 79;
                case 1:
                    return 101;
                case 2:
                    return 82;
                case 3:
                    return 51;
                default:
                    return 20;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SigningCertificate()
        {
            init();
        }

        public virtual void init()
        {
            certs = null;
            policies = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SigningCertificate(_SeqOfESSCertID certs_, _SeqOfPolicyInformation policies_)
        {
            certs = certs_;
            policies = policies_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SigningCertificate(_SeqOfESSCertID certs_)
        {
            certs = certs_;
        }

        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging the outer tag is read from the buffer and its length is used;
            // otherwise the caller's implicitLength bounds the content.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Clears both fields so that a policies value from an earlier decode on this instance
            // cannot survive when the new input has none.
            init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();
            // certs is required: if the first element inside the content does not match this tag,
            // decoding fails with the certs label.
            if (!context.matchElemTag((short)0, (short)32, 16, elemLength, false))
            {
                throw new Asn1MissingRequiredException(buffer, Names[0]);
            }
            certs = new _SeqOfESSCertID();
            certs.decode(buffer, true, elemLength.value);
            // policies is optional and is read only when the next element carries the same tag
            // values.
            if (context.matchElemTag((short)0, (short)32, 16, elemLength, false))
            {
                policies = new _SeqOfPolicyInformation();
                policies.decode(buffer, true, elemLength.value);
            }
            // Content left after both elements that again starts with that tag is an extra element
            // and is rejected as out of order.
            if (!context.expired() && buffer.peekTag().equals((short)0, (short)32, 16))
            {
                throw new Asn1SeqOrderException();
            }
            if (@explicit && length == -9999)
            {
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
        }

        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Running total of bytes written, returned so that an enclosing encoder can add it to
            // its own length.
            int length = 0;
            if (policies != null)
            {
                int elemLength = policies.encode(buffer, true);
                length += elemLength;
            }
            if (certs != null)
            {
                int elemLength = certs.encode(buffer, true);
                length += elemLength;
            }
            else
            {
                throw new Asn1MissingRequiredException(Names[0]);
            }
            // The outer tag and length are written only with explicit tagging; their bytes are
            // added so the return value covers the whole encoding.
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            // Children print one level deeper and only when set, and the closing brace returns to
            // the caller's level.
            indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(Names[2]).toString());
            if (certs != null)
            {
                certs.print(_out, Names[0], _level + 1);
            }
            if (policies != null)
            {
                policies.print(_out, Names[1], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Serialization constructor; it only forwards to the base and sets neither field itself.
        /// </summary>
        [HideFromJava]
        protected SigningCertificate(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}

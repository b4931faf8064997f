/*
 * Holds a three-part ASN.1 structure (an object identifier, a required hash structure and optional
 * qualifiers) and converts it to and from BER. decode reads the fields in order, rejecting missing
 * required parts and out-of-order leftovers; encode writes them in reverse order, then adds the
 * outer tag and length. Labels, filled once by the static constructor through Reveal, supplies the
 * names used both in missing-field exceptions and in print output.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable()]
    public class SignaturePolicyId : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Required: decode throws if it is absent, and so does encode if it is still null.
        /// </summary>
        public Asn1ObjectIdentifier sigPolicyId = null;
        public OtherHashAlgAndValue sigPolicyHash = null;
        /// <summary>
        /// Optional: it stays null when the input carries no second SEQUENCE after the hash.
        /// </summary>
        public SignaturePolicyId_sigPolicyQualifiers sigPolicyQualifiers = null;

        private static readonly string[] Labels;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void PrepareStatics()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignaturePolicyId()
        {
            ClearFields();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            bool explicitTag = @explicit;

            // With an explicit tag, the outer tag and length are consumed here; otherwise the
            // caller has already read them and passes their length in.
            int len = explicitTag ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Clearing first ensures no value from an earlier decode survives a partial or
            // optional read.
            ClearFields();
            Asn1BerDecodeContext subBuffer = new Asn1BerDecodeContext(buffer, len);
            IntHolder elemLen = new IntHolder();
            // The triple is universal class, primitive form, tag 6, which is the OBJECT IDENTIFIER
            // tag.
            if (subBuffer.matchElemTag((short)0, (short)0, 6, elemLen, false))
            {
                sigPolicyId = new Asn1ObjectIdentifier();
                sigPolicyId.decode(buffer, true, elemLen.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[3]);
            }
            // Hash and qualifiers both carry the constructed SEQUENCE tag 16, so only their
            // position tells them apart: the first SEQUENCE is always taken as the hash.
            if (subBuffer.matchElemTag((short)0, (short)32, 16, elemLen, false))
            {
                sigPolicyHash = new OtherHashAlgAndValue();
                sigPolicyHash.decode(buffer, true, elemLen.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[2]);
            }
            if (subBuffer.matchElemTag((short)0, (short)32, 16, elemLen, false))
            {
                sigPolicyQualifiers = new SignaturePolicyId_sigPolicyQualifiers();
                sigPolicyQualifiers.decode(buffer, true, elemLen.value);
            }
            // Leftover content that starts with one of this structure's own tags means the fields
            // came in the wrong order or were repeated, not that an unknown extension follows.
            if (!subBuffer.expired())
            {
                Asn1Tag testTag = buffer.peekTag();
                if (testTag.equals((short)0, (short)0, 6) || testTag.equals((short)0, (short)32, 16))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool explicitTag = @explicit;

            int mtag = 0;

            // Fields are written from last to first, the reverse of decode's order. Because the
            // hash is checked before the id, a structure missing both reports the hash label.
            if (sigPolicyQualifiers != null)
            {
                int ret1 = sigPolicyQualifiers.encode(buffer, true);
                mtag += ret1;
            }
            if (sigPolicyHash != null)
            {
                int ret2 = sigPolicyHash.encode(buffer, true);
                mtag += ret2;
            }
            else
            {
                throw new Asn1MissingRequiredException(Labels[2]);
            }
            if (sigPolicyId != null)
            {
                int ret0 = sigPolicyId.encode(buffer, true);
                mtag += ret0;
            }
            else
            {
                throw new Asn1MissingRequiredException(Labels[3]);
            }
            // The outer tag and length come last because they need the summed content length. For
            // example, with parts of 10, 40 and 12 bytes, mtag is 62 before the header bytes are
            // added.
            if ((explicitTag))
            {
                mtag += buffer.encodeTagAndLength(Asn1Tag.azl, mtag);
            }
            return mtag;
        }

        /// <summary>
        /// Virtual, and called from the default constructor and from decode to reset every field to
        /// null.
        /// </summary>
        public virtual void ClearFields()
        {
            sigPolicyId = null;
            sigPolicyHash = null;
            sigPolicyQualifiers = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignaturePolicyId(Asn1ObjectIdentifier sigPolicyId_, OtherHashAlgAndValue sigPolicyHash_, SignaturePolicyId_sigPolicyQualifiers sigPolicyQualifiers_)
        {
            sigPolicyId = sigPolicyId_;
            sigPolicyHash = sigPolicyHash_;
            sigPolicyQualifiers = sigPolicyQualifiers_;
        }

        /// <summary>
        /// The qualifiers field keeps its null initializer, so the object encodes without the
        /// optional part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignaturePolicyId(Asn1ObjectIdentifier sigPolicyId_, OtherHashAlgAndValue sigPolicyHash_)
        {
            sigPolicyId = sigPolicyId_;
            sigPolicyHash = sigPolicyHash_;
        }

        /// <summary>
        /// Builds the identifier from its integer arcs instead of an existing Asn1ObjectIdentifier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignaturePolicyId(int[] sigPolicyId_, OtherHashAlgAndValue sigPolicyHash_, SignaturePolicyId_sigPolicyQualifiers sigPolicyQualifiers_)
        {
            sigPolicyId = new Asn1ObjectIdentifier(sigPolicyId_);
            sigPolicyHash = sigPolicyHash_;
            sigPolicyQualifiers = sigPolicyQualifiers_;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignaturePolicyId(int[] sigPolicyId_, OtherHashAlgAndValue sigPolicyHash_)
        {
            sigPolicyId = new Asn1ObjectIdentifier(sigPolicyId_);
            sigPolicyHash = sigPolicyHash_;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream @_out, string @_varName, int @_level)
        {
            string varName = @_varName;

            int level = @_level;

            // Prints a header line from varName and Labels[0], then each non-null field one level
            // deeper, and finally a closing brace at the original level.
            indent(_out, level);
            _out.println(varName + Labels[0]);
            if (sigPolicyId != null)
            {
                sigPolicyId.print(_out, Labels[3], level + 1);
            }
            if (sigPolicyHash != null)
            {
                sigPolicyHash.print(_out, Labels[2], level + 1);
            }
            if (sigPolicyQualifiers != null)
            {
                sigPolicyQualifiers.print(_out, Labels[1], level + 1);
            }

            indent(_out, level);
            _out.println("}");
        }

        /// <summary>
        /// Field initializers run before the base call, so all three fields stay null here.
        /// </summary>
        [HideFromJava]
        protected SignaturePolicyId(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SignaturePolicyId()
        {
            Labels = new string[]
            {
                Reveal("E\u001D"),
                Reveal(""),
                Reveal(""),
                Reveal("")
            };
            Asn1Type.setKey(SecondaryBlob.TimestampKey);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its index modulo 5; index 7, for example,
        /// gives 7 % 5 = 2 and mask 83. Applying it twice restores the input, and interning makes
        /// equal results share one string instance.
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
                        mask = 101;
                        break;
                    case 1:
                        mask = 102;
                        break;
                    case 2:
                        mask = 83;
                        break;
                    case 3:
                        mask = 7;
                        break;
                    default:
                        mask = 126;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}

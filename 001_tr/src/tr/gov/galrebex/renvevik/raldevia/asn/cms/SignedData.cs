/*
 * Holds the six parts of a CMS SignedData value and converts them to and from BER bytes through
 * the asn1j runtime. decode reads the fields in schema order. It requires version,
 * digestAlgorithms, encapContentInfo and signerInfos, and fills the two context-tagged sets only
 * when their tags appear. encode writes the same fields last to first and throws if a required one
 * is null. Error messages and print output take their labels from the static names array, which
 * the static constructor fills before any instance can use it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [global::System.Serializable]
    public class SignedData : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Required; decode fails with names[4] as the label when this INTEGER is absent, and
        /// encode throws if it is null.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version;
        public tr.gov.galrebex.renvevik.raldevia.asn.cms.DigestAlgorithmIdentifiers digestAlgorithms;
        public tr.gov.galrebex.renvevik.raldevia.asn.cms.EncapsulatedContentInfo encapContentInfo;
        /// <summary>
        /// Optional, carried under context tag [0]; it stays null after decode when that tag is not
        /// next in the input.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateSet certificates;
        /// <summary>
        /// Optional, carried under context tag [1]; it stays null after decode when that tag is not
        /// present.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.cms.RevocationInfoChoices crls;
        public tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfos signerInfos;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] names;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignedData()
            : base()
        {
            // Starts every field at null, the same state decode begins from.
            init();
        }

        /// <summary>
        /// Clears all six fields so that a reused instance keeps no optional part from an earlier
        /// decode; decode calls this before reading.
        /// </summary>
        public virtual void init()
        {
            version = null;
            digestAlgorithms = null;
            encapContentInfo = null;
            certificates = null;
            crls = null;
            signerInfos = null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignedData(tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version_, tr.gov.galrebex.renvevik.raldevia.asn.cms.DigestAlgorithmIdentifiers digestAlgorithms_, tr.gov.galrebex.renvevik.raldevia.asn.cms.EncapsulatedContentInfo encapContentInfo_, tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateSet certificates_, tr.gov.galrebex.renvevik.raldevia.asn.cms.RevocationInfoChoices crls_, tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfos signerInfos_)
            : base()
        {
            // Stores the given objects as they are, so the caller's instances become this value's
            // fields.
            version = version_;
            digestAlgorithms = digestAlgorithms_;
            encapContentInfo = encapContentInfo_;
            certificates = certificates_;
            crls = crls_;
            signerInfos = signerInfos_;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignedData(tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version_, tr.gov.galrebex.renvevik.raldevia.asn.cms.DigestAlgorithmIdentifiers digestAlgorithms_, tr.gov.galrebex.renvevik.raldevia.asn.cms.EncapsulatedContentInfo encapContentInfo_, tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfos signerInfos_)
            : base()
        {
            // Leaves certificates and crls at their default null, so encode omits both [0] and [1]
            // elements.
            version = version_;
            digestAlgorithms = digestAlgorithms_;
            encapContentInfo = encapContentInfo_;
            signerInfos = signerInfos_;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignedData(long version_, tr.gov.galrebex.renvevik.raldevia.asn.cms.DigestAlgorithmIdentifiers digestAlgorithms_, tr.gov.galrebex.renvevik.raldevia.asn.cms.EncapsulatedContentInfo encapContentInfo_, tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateSet certificates_, tr.gov.galrebex.renvevik.raldevia.asn.cms.RevocationInfoChoices crls_, tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfos signerInfos_)
            : base()
        {
            // Wraps the plain number in a new CMSVersion, for example 3 becomes a CMSVersion built
            // from 3.
            version = new tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion(version_);
            digestAlgorithms = digestAlgorithms_;
            encapContentInfo = encapContentInfo_;
            certificates = certificates_;
            crls = crls_;
            signerInfos = signerInfos_;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignedData(long version_, tr.gov.galrebex.renvevik.raldevia.asn.cms.DigestAlgorithmIdentifiers digestAlgorithms_, tr.gov.galrebex.renvevik.raldevia.asn.cms.EncapsulatedContentInfo encapContentInfo_, tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfos signerInfos_)
            : base()
        {
            // Same wrapping as the six-argument long form; certificates and crls remain null.
            version = new tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion(version_);
            digestAlgorithms = digestAlgorithms_;
            encapContentInfo = encapContentInfo_;
            signerInfos = signerInfos_;
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the outer SEQUENCE tag is consumed here and its length is used;
            // otherwise the caller has already read the tag and supplies the length.
            int localLen = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
            // Resets the fields first, so an optional part that is missing from this input cannot
            // keep a value from an earlier decode.
            init();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, localLen);
            com.garlabex.asn1j.runtime.IntHolder lenHolder = new com.garlabex.asn1j.runtime.IntHolder();

            // Universal primitive tag 2 is INTEGER; it must be the first element, or decode stops
            // with a missing-field error.
            if (context.matchElemTag((short)0, (short)0, 2, lenHolder, false))
            {
                version = new tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion();
                ((com.garlabex.asn1j.runtime.Asn1Integer)version).decode(buffer, true, lenHolder.value);
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[4]);
            }

            // Universal constructed tag 17 is SET; the first SET after the version is taken as
            // digestAlgorithms.
            if (context.matchElemTag((short)0, (short)32, 17, lenHolder, false))
            {
                digestAlgorithms = new tr.gov.galrebex.renvevik.raldevia.asn.cms.DigestAlgorithmIdentifiers();
                digestAlgorithms.decode(buffer, true, lenHolder.value);
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[6]);
            }

            // Universal constructed tag 16 is SEQUENCE, the required encapsulated content.
            if (context.matchElemTag((short)0, (short)32, 16, lenHolder, false))
            {
                encapContentInfo = new tr.gov.galrebex.renvevik.raldevia.asn.cms.EncapsulatedContentInfo();
                encapContentInfo.decode(buffer, true, lenHolder.value);
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[3]);
            }

            // Context-specific constructed tag [0]; when it does not match, certificates stays
            // null and decoding moves on to [1].
            if (context.matchElemTag((short)128, (short)32, 0, lenHolder, true))
            {
                // The byte count before and after the inner decode gives the bytes actually
                // consumed, which must equal the declared length.
                int start = buffer.getByteCount();
                certificates = new tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateSet();
                certificates.decode(buffer, false, lenHolder.value);
                int elemLen = buffer.getByteCount() - start;
                // Example: a declared length of 300 with 298 bytes consumed throws, but no check
                // is made when the holder reads -9999.
                if (elemLen != lenHolder.value && lenHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }

                // When the length holder reads -9999, the element is closed by an end-of-contents
                // tag, which has to be consumed before the next field is read.
                if (lenHolder.value == -9999)
                {
                    com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
                }
            }

            // Context tag [1] is tried even if [0] was absent, so either optional set may appear
            // without the other.
            if (context.matchElemTag((short)128, (short)32, 1, lenHolder, true))
            {
                int start = buffer.getByteCount();
                crls = new tr.gov.galrebex.renvevik.raldevia.asn.cms.RevocationInfoChoices();
                crls.decode(buffer, false, lenHolder.value);
                int elemLen = buffer.getByteCount() - start;
                if (elemLen != lenHolder.value && lenHolder.value != -9999)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }

                if (lenHolder.value == -9999)
                {
                    com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
                }
            }

            // This second SET match can only be signerInfos, because digestAlgorithms and the
            // optional tagged sets have already been read.
            if (context.matchElemTag((short)0, (short)32, 17, lenHolder, false))
            {
                signerInfos = new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfos();
                signerInfos.decode(buffer, true, lenHolder.value);
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[0]);
            }

            // Bytes left inside the SEQUENCE are checked: a tag of any earlier field means the
            // fields came out of order, while other tags raise no error here.
            if (!context.expired())
            {
                com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
                if (tag.equals((short)0, (short)0, 2)
                    || tag.equals((short)0, (short)32, 17)
                    || tag.equals((short)0, (short)32, 16)
                    || tag.equals((short)128, (short)32, 0)
                    || tag.equals((short)128, (short)32, 1))
                {
                    throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }

            // An outer SEQUENCE read with length -9999 needs its own closing end-of-contents tag.
            if (@explicit && localLen == -9999)
            {
                com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
            }
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Running total of bytes written, which is returned so that an enclosing encoder can
            // use it as this value's length.
            int codeLength = 0;
            int encodeLength;
            // Fields are written in reverse of decode order, signerInfos first and version last,
            // and each wrapper tag and length is added after the content it measures.
            if (signerInfos != null)
            {
                encodeLength = signerInfos.encode(buffer, true);
                codeLength += encodeLength;
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(names[0]);
            }

            if (crls != null)
            {
                encodeLength = crls.encode(buffer, false);
                // Adds the [1] tag and length for the content just written; for 200 content bytes
                // that is one tag byte plus two length bytes, so 203 is added in all.
                encodeLength += buffer.encodeTagAndLength((short)128, (short)32, 1, encodeLength);
                codeLength += encodeLength;
            }
            if (certificates != null)
            {
                encodeLength = certificates.encode(buffer, false);
                // Wraps certificates in context tag [0] in the same way as crls.
                encodeLength += buffer.encodeTagAndLength((short)128, (short)32, 0, encodeLength);
                codeLength += encodeLength;
            }
            if (encapContentInfo != null)
            {
                encodeLength = encapContentInfo.encode(buffer, true);
                codeLength += encodeLength;
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(names[3]);
            }

            if (digestAlgorithms != null)
            {
                encodeLength = digestAlgorithms.encode(buffer, true);
                codeLength += encodeLength;
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(names[6]);
            }

            if (version != null)
            {
                encodeLength = ((com.garlabex.asn1j.runtime.Asn1Integer)version).encode(buffer, true);
                codeLength += encodeLength;
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(names[4]);
            }

            // When explicit is false the enclosing type writes its own tag, so only the content
            // bytes are counted.
            if (@explicit)
            {
                codeLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, codeLength);
            }
            return codeLength;
        }

        /// <summary>
        /// Serialization constructor that passes the data to the base and sets no field itself.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected SignedData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Prints the variable name and label, then each non-null field one level deeper in schema
        /// order, then a closing brace at the starting indent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(names[1]).toString());
            if (version != null)
            {
                version.print(_out, names[4], _level + 1);
            }
            if (digestAlgorithms != null)
            {
                digestAlgorithms.print(_out, names[6], _level + 1);
            }
            if (encapContentInfo != null)
            {
                encapContentInfo.print(_out, names[3], _level + 1);
            }
            if (certificates != null)
            {
                certificates.print(_out, names[2], _level + 1);
            }
            if (crls != null)
            {
                crls.print(_out, names[5], _level + 1);
            }
            if (signerInfos != null)
            {
                signerInfos.print(_out, names[0], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Changes each character by XOR with a key that repeats every five positions as 42, 37,
        /// 66, 72, 42; for example index 7 gives 7 % 5 = 2 and key 66. The interned result is the
        /// same instance for equal text.
        /// </summary>
        private static string Decrypt(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                case 0:
                    key = 42;
                    break;
                case 1:
                    key = 37;
                    break;
                case 2:
                    key = 66;
                    break;
                case 3:
                    key = 72;
                    break;
                default:
                    key = 42;
                    break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Runs once before first use of the class, filling names before decode, encode or print
        /// can index it.
        /// </summary>
        static SignedData()
        {
            string[] values = new string[7];
            values[0] = Decrypt("YL%&OXl,.EY");
            values[1] = Decrypt("\n^");
            values[2] = Decrypt("I@0<CLL!)^OV");
            values[3] = Decrypt("OK!)ZiJ,<ODQ\u000B&LE");
            values[4] = Decrypt("\\@0;CEK");
            values[5] = Decrypt("IW.;");
            values[6] = Decrypt("NL%-Y^d./EXL6 GY");
            names = values;
            // Passes a constant byte table to the runtime once, after the labels are set.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
        }
    }
}

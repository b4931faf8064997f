/*
 * Decodes a BER-encoded X.509 certificate revocation list into three parts: the to-be-signed part,
 * the signature algorithm and the signature bits. Every decoded piece of the to-be-signed part is
 * also handed to an ISignedCrl, in the order it appears in the encoding. decode reads the outer
 * SEQUENCE and calls DecodeTbsCertList. Before loading the contents that follow a SEQUENCE or [0]
 * header, DecodeTbsCertList re-encodes that header through WriteSequenceHeader or
 * WriteTagAndLength. Revoked certificates are not kept as ASN.1 objects: DecodeRevokedEntry turns
 * each one into a serial-number-to-RevokedCertificateInfo pair in revokedEntries, which
 * getRevokedList exposes. Encoding and printing throw instead of running.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
    using IKVM.Attributes;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using com.garlabex.asn1j.runtime;
    using ikvm.@internal;
    using java.io;
    using java.lang;
    using java.util;
    using org.slf4j;
    using tr.gov.galrebex.renvevik.raldevia.asn.util;
    using tr.gov.galrebex.renvevik.raldevia.asn.x509;

    [Serializable]
    [NonNestedInnerClass("tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.CertificateList$SimpleEntry")]
    internal class CertificateList : Asn1Type
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Logger logger;
        private TBSCertList tbsCertList;
        private AlgorithmIdentifier signatureAlgorithm;
        private Asn1BitString signatureValue;
        /// <summary>
        /// Receives, through Load, each re-encoded header and each decoded field of the
        /// to-be-signed part. The constructor sets it, and every decoding step below calls it.
        /// </summary>
        private ISignedCrl signedCrl;
        /// <summary>
        /// Holds one pair of serial-number bytes and revocation info per revoked entry, in encoded
        /// order. Only the constructor creates this list and nothing here clears it, so a second
        /// decode call appends to the same list.
        /// </summary>
        [Signature("Ljava/util/List<Ljava/util/Map$Entry<[BLtr/gov/galrebex/renvevik/raldevia/api/infra/crl/cr" +
            "lincache/RevokedCertificateInfo;>;>;")]
        private List revokedEntries;
        /// <summary>
        /// Exception texts, filled by the static constructor: index 0 is used by print and index 1
        /// by encode.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] messages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Warmup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        private void DecodeTbsCertList(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // With explicit tagging the SEQUENCE tag and length are read here; otherwise the
            // caller has already consumed them and passes the content length.
            int length = explicitTagging ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE_CONSTR) : implicitLength;
            this.WriteSequenceHeader(length);
            this.tbsCertList.init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder holder = new IntHolder();

            // The version is an optional universal INTEGER (tag 2); when it is absent, nothing is
            // loaded for it.
            if (context.matchElemTag(0, 0, 2, holder, false))
            {
                this.tbsCertList.version = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Version();
                this.tbsCertList.version.decode(buffer, true, holder.value);
                this.signedCrl.Load(this.tbsCertList.version);
            }

            // Both signature and issuer must be a constructed SEQUENCE (class 0, form 0x20, number
            // 0x10); a missing one raises Asn1MissingRequiredException.
            if (!context.matchElemTag(0, 0x20, 0x10, holder, false))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            this.tbsCertList.signature = new AlgorithmIdentifier();
            this.tbsCertList.signature.decode(buffer, true, holder.value);
            this.signedCrl.Load(this.tbsCertList.signature);

            if (!context.matchElemTag(0, 0x20, 0x10, holder, false))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            this.tbsCertList.issuer = new Name();
            this.tbsCertList.issuer.decode(buffer, true, holder.value);
            this.signedCrl.Load(this.tbsCertList.issuer);

            // thisUpdate is required and must be a UTCTime (0x17) or a GeneralizedTime (0x18).
            if (context.expired())
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            Asn1Tag tag = buffer.peekTag();
            if (!tag.equals(0, 0, 0x17) && !tag.equals(0, 0, 0x18))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            this.tbsCertList.thisUpdate = new Time();
            this.tbsCertList.thisUpdate.decode(buffer, true, holder.value);
            this.signedCrl.Load(this.tbsCertList.thisUpdate);

            // nextUpdate is optional: it is decoded only if elements remain and the next tag is
            // one of the two time types. Any other tag is left for the checks below.
            if (!context.expired())
            {
                tag = buffer.peekTag();
                if (tag.equals(0, 0, 0x17) || tag.equals(0, 0, 0x18))
                {
                    this.tbsCertList.nextUpdate = new Time();
                    this.tbsCertList.nextUpdate.decode(buffer, true, holder.value);
                    this.signedCrl.Load(this.tbsCertList.nextUpdate);
                }
            }

            // The container for revokedCertificates is created, but the entries themselves are
            // decoded into revokedEntries rather than into it.
            if (context.matchElemTag(0, 0x20, 0x10, holder, false))
            {
                this.tbsCertList.revokedCertificates = new _SeqOfTBSCertList_revokedCertificates_element();
                this.DecodeRevokedCertificates(buffer, true, holder.value);
            }

            tag = buffer.peekTag();
            // crlExtensions sits under a context-specific constructed [0] tag (DER byte A0). The
            // tag is checked for null before it is compared. The [0] header is consumed and loaded
            // here, before the inner Extensions are decoded.
            Asn1Tag extensionsTag = new Asn1Tag(0x80, 0x20, 0);
            if (tag != null && tag.equals(extensionsTag))
            {
                int extensionsLength = buffer.decodeTagAndLength(extensionsTag);
                this.WriteTagAndLength(extensionsTag, extensionsLength);
                this.tbsCertList.crlExtensions = new Extensions();
                this.tbsCertList.crlExtensions.decode(buffer);
                this.signedCrl.Load(this.tbsCertList.crlExtensions);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteSequenceHeader(int length)
        {
            // Rebuilds the DER tag-and-length prefix that the decoder consumed and hands those
            // bytes to signedCrl. For example, length 300 needs the long form, giving 30 82 01 2C.
            Asn1DerEncodeBuffer encoder = new Asn1DerEncodeBuffer();
            encoder.encodeTagAndLength(Asn1Tag.SEQUENCE_CONSTR, length);
            byte[] msgCopy = encoder.getMsgCopy();
            this.signedCrl.Load(msgCopy);
        }

        /// <summary>
        /// Loads the header of the revokedCertificates SEQUENCE, then decodes entries until its
        /// length is used up. A zero-length sequence loads only the header and adds no entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        private void DecodeRevokedCertificates(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            int length = explicitTagging ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE_CONSTR) : implicitLength;
            this.WriteSequenceHeader(length);
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            while (!context.expired())
            {
                this.revokedEntries.add(this.DecodeRevokedEntry(buffer));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteTagAndLength(Asn1Tag tag, int length)
        {
            // Works like WriteSequenceHeader but for any tag; here it emits the [0] wrapper of
            // crlExtensions.
            Asn1DerEncodeBuffer encoder = new Asn1DerEncodeBuffer();
            encoder.encodeTagAndLength(tag, length);
            byte[] msgCopy = encoder.getMsgCopy();
            this.signedCrl.Load(msgCopy);
        }

        /// <summary>
        /// Decodes one revoked entry, loading its header, serial number, date and extensions into
        /// signedCrl. Returns the serial bytes mapped to a RevokedCertificateInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [Signature("(Lcom/garlabex/asn1j/runtime/Asn1BerDecodeBuffer;)Ljava/util/Map$Entry<[BLtr/gov/tubi" +
            "tak/renvevik/raldevia/api/infra/crl/crlincache/RevokedCertificateInfo;>;")]
        public virtual Map.Entry DecodeRevokedEntry(Asn1BerDecodeBuffer buffer)
        {
            int length = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE_CONSTR);
            this.WriteSequenceHeader(length);
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder holder = new IntHolder();

            byte[] serialNumber;
            if (context.matchElemTag(0, 0, 2, holder, false))
            {
                Asn1BigInteger integer = new Asn1BigInteger();
                integer.decode(buffer, true, holder.value);
                // toByteArray gives the minimal big-endian two's-complement form. Serial 128
                // therefore becomes the two bytes 00 80, with the sign byte kept in the key.
                serialNumber = integer.value.toByteArray();
                this.signedCrl.Load(integer);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer);
            }

            if (context.expired())
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            Asn1Tag tag = buffer.peekTag();
            if (!tag.equals(0, 0, 0x17) && !tag.equals(0, 0, 0x18))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            Time time = new Time();
            time.decode(buffer, true, holder.value);
            this.signedCrl.Load(time);

            // Stays 0 when the entry has no extensions or no reason extension.
            int reasonCode = 0;
            if (context.matchElemTag(0, 0x20, 0x10, holder, false))
            {
                Extensions extensions = new Extensions();
                extensions.decode(buffer, true, holder.value);
                this.signedCrl.Load(extensions);
                Extension[] elements = extensions.elements;
                int count = elements.Length;
                for (int i = 0; i < count; i++)
                {
                    Extension extension = elements[i];
                    // If more than one extension carries the reason OID, the last one decoded
                    // wins.
                    if (Arrays.equals(extension.extnID.value, _ImplicitValues.CrlReasonsOid))
                    {
                        byte[] value = extension.extnValue.value;
                        Asn1DerDecodeBuffer reasonDecoder = new Asn1DerDecodeBuffer(value);
                        // The sbyte cast keeps only the low 8 bits, so an enumerated value of 200
                        // would become -56.
                        reasonCode = (sbyte) reasonDecoder.decodeEnumValue(Asn1Enumerated.EnumeratedTag, false, value.Length);
                    }
                }
            }

            // The statics of RevokedCertificateInfo are set up before its constructor runs.
            RevokedCertificateInfo.InitializeStatics();
            // getTime yields milliseconds since the Unix epoch for the revocation date.
            RevokedCertificateInfo info = new RevokedCertificateInfo(UtilTime.timeToDate(time).getTime(), (byte) reasonCode);
            return new SimpleEntry(serialNumber, info);
        }

        /// <summary>
        /// signedCrl must be non-null for decode to succeed, because every decoding step loads into
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CertificateList(ISignedCrl signedCrl) : base()
        {
            this.signedCrl = signedCrl;
            this.revokedEntries = new ArrayList();
        }

        /// <summary>
        /// Returns null until decode has run.
        /// </summary>
        public virtual TBSCertList getTbsCertList()
        {
            return this.tbsCertList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // Only the to-be-signed part reaches signedCrl. The outer header, signatureAlgorithm
            // and signatureValue are decoded into fields without being loaded.
            int length = explicitTagging ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE_CONSTR) : implicitLength;
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder holder = new IntHolder();

            if (!context.matchElemTag(0, 0x20, 0x10, holder, false))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            this.tbsCertList = new TBSCertList();
            this.DecodeTbsCertList(buffer, true, holder.value);

            if (!context.matchElemTag(0, 0x20, 0x10, holder, false))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            this.signatureAlgorithm = new AlgorithmIdentifier();
            this.signatureAlgorithm.decode(buffer, true, holder.value);

            // signatureValue must be a universal BIT STRING (tag 3).
            if (!context.matchElemTag(0, 0, 3, holder, false))
            {
                throw new Asn1MissingRequiredException(buffer);
            }
            this.signatureValue = new Asn1BitString();
            this.signatureValue.decode(buffer, true, holder.value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // The type is decode-only; encoding always throws.
            throw new UnsupportedOperationException(messages[1]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream output, string varName, int level)
        {
            throw new UnsupportedOperationException(messages[0]);
        }

        [Signature("()Ljava/util/List<Ljava/util/Map$Entry<[BLtr/gov/galrebex/renvevik/raldevia/api/infra/crl" +
            "/crlincache/RevokedCertificateInfo;>;>;")]
        public virtual List getRevokedList()
        {
            return this.revokedEntries;
        }

        /// <summary>
        /// XORs each character with one of five constants chosen by its index modulo 5, so index 7
        /// uses the third constant. Applying the routine twice restores the input, and the result
        /// is interned.
        /// </summary>
        private static string RevealString(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 74;
                        break;
                    case 1:
                        key = 109;
                        break;
                    case 2:
                        key = 20;
                        break;
                    case 3:
                        key = 5;
                        break;
                    default:
                        key = 102;
                        break;
                }
                chars[i] = (char) (chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Builds the messages table and the logger once, when the class is first used.
        /// </summary>
        static CertificateList()
        {
            string[] strings = new string[2];
            strings[0] = RevealString("\b\u00184|\a:ŜpdF:\u001F}k\u0012j9ukŗ'\u0001uk\v+\tĥ");
            strings[1] = RevealString("");
            messages = strings;
            logger = LoggerFactory.getLogger(ClassLiteral<CertificateList>.Value);
        }

        /// <summary>
        /// Serialization constructor: it passes the stored data to the base type and sets none of
        /// this class's fields itself.
        /// </summary>
        [HideFromJava]
        protected CertificateList(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

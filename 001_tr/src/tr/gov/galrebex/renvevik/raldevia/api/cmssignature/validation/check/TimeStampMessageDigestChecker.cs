/*
 * Checks that the message imprint inside a time-stamp token matches a digest of the data that the
 * token is meant to cover, rebuilding that data differently for each time-stamp type. _check reads
 * the TSTInfo from the token held in signedData and first compares its hashed message with a
 * digest supplied through the checker parameters. Only if they differ does it pick a digest
 * algorithm from the token and call getTimeStampedInputStream, which uses tsType to build a byte
 * stream. The stream comes from content, the signature value, encoded unsigned attributes, or one
 * of the two archive layouts. The ASN.1 helpers below either re-encode parsed structures or cut
 * exact byte ranges out of an existing encoding, and they share the parameter map and the token's
 * generation time.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.tools;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check {
    /// <summary>
    /// Validation check for one time-stamp token, set up once with its type and token; the
    /// parameter map, logger, _checkDigest and _getAttributeValue come from BaseChecker.
    /// </summary>
    public class TimeStampMessageDigestChecker : BaseChecker {
        /// <summary>
        /// Selects which of the odt, odo, odp, ods, odq or odr layouts getTimeStampedInputStream
        /// builds, and whether _check retries with getArchiveStream.
        /// </summary>
        private Types.TS_Type tsType;
        /// <summary>
        /// Time-stamp token under check; its content type must equal AttributeOIDs.npy and its
        /// content is parsed as TSTInfo, whose genTime also filters the earlier time stamps kept in
        /// archive data.
        /// </summary>
        private ESignedData signedData;
        /// <summary>
        /// Messages and parameter-map keys shared by all instances, filled once by the static
        /// constructor and then only read by index.
        /// </summary>
        private static readonly string[] texts;

        /// <summary>
        /// Runs once before the type is first used, so every texts index used below is already
        /// filled; changing an entry's position shifts every lookup that uses it.
        /// </summary>
        static TimeStampMessageDigestChecker()
        {
            texts = new string[] {
                reveal("ccM\u000BheL`0\u000Ce\"F\u0011+ArP\n$AvF\u001B\u000Bi\"E\u0010:\0vJ\u0012-SvB\u00128"),
                reveal("ccM_&Ov\u0003\u0018-T\"W\u0017-\0fB\u000B)\0vL_*E\"K\u001E;HgG"),
                reveal("p]f'\u001CePm>\u0004\u007FAl1\u001CeLw"),
                reveal("p]`0\u0006tGm+\u0017iLe0\u0017b[w:\u001B"),
                reveal("SkD\u0011)TwQ\u001A\tLeL\r!TjN"),
                reveal("SkG"),
                reveal("VgQ\u000C!Ol"),
                reveal("el@\u001E8SwO\u001E<Ef\u0003\u001C'NvF\u0011<\0kM\u0019'\0mH\n)NoB\u001B!"),
                reveal("SkD\u0011)TwQ\u001A"),
                reveal("DkD\u001A;TCO\u0018'RkW\u0017%"),
                reveal("epQ\u0010:\0uK\u0016$E\"D\u001A<TkM\u0018hAvPR AqKR!NfF\u0007hAvW\r!BwW\u001A"),
                reveal("p]p6\u000FnGg \u000CaVb"),
                reveal("epQ\u0010:\0uK\u0016$E\"G\u0016/EqW\u0016&G\"@\u0010&TgM\u000BhVcO\n-"),
                reveal("epQ\u0010:\0uK\u0016$E\"G\u0016/EqW\u0016&G\"F\u0007<EpM\u001E$\0aL\u0011<ElW"),
                reveal("p]s-\r\u007FAb3\u000BuNb+\rd]w6\u0005eQw>\u0005p]k>\u001Bh"),
                reveal("tkN\u001A\u001BTcN\u000FhavW\r!BwW\u001AoUlV\u0011hCmM\u000B-Nv\u0003\u000B1Pg\u0003\u0016htQw6&Fm\u0003\u001B-GkOQ")
            };
        }

        /// <summary>
        /// Restores a stored string by XOR-ing each character with one of five masks picked by its
        /// position; applying the same masks again yields the input back, since XOR undoes itself.
        /// </summary>
        private static string reveal(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int mask;
                // The mask cycles with period five: index 0 uses 32, index 1 uses 2, index 6 gives
                // 6 % 5 = 1 and so uses 2 again, and index 9 gives 4 and so uses 72.
                switch (index % 5) {
                    case 0:
                        mask = 32;
                        break;
                    case 1:
                        mask = 2;
                        break;
                    case 2:
                        mask = 35;
                        break;
                    case 3:
                        mask = 127;
                        break;
                    default:
                        mask = 72;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning makes equal results share one string instance, so repeated parameter-map
            // keys refer to the same object.
            return string.Intern(new string(chars));
        }

        public TimeStampMessageDigestChecker(Types.TS_Type aTSType, ESignedData aSignedData)
        {
            tsType = aTSType;
            signedData = aSignedData;
        }

        /// <summary>
        /// Builds the bytes the token should have hashed; the checks are independent, and since
        /// tsType holds one value at most one branch runs. A value outside these six leaves the
        /// result null, which _check reports as a failure.
        /// </summary>
        private java.io.InputStream getTimeStampedInputStream(SignerInfo si, DigestAlg da)
        {
            java.io.InputStream inputStream = null;
            if (tsType == Types.TS_Type.odt) {
                inputStream = getContentStream();
            }
            if (tsType == Types.TS_Type.odo) {
                inputStream = new java.io.ByteArrayInputStream(si.signature.value);
            }
            if (tsType == Types.TS_Type.odp) {
                inputStream = new java.io.ByteArrayInputStream(getEscTimeStampData(si));
            }
            if (tsType == Types.TS_Type.ods) {
                inputStream = new java.io.ByteArrayInputStream(getReferencesData(si));
            }
            if (tsType == Types.TS_Type.odq) {
                // Both archive branches read the signature's ESignedData from the parameters under
                // texts[11]; odq also needs the raw bytes stored under texts[3].
                ESignedData eSignedData = (ESignedData)getParameters().get(texts[11]);
                byte[] timeStampBytes = (byte[])getParameters().get(texts[3]);
                inputStream = getArchiveV2Stream((SignedData)eSignedData.getObject(), timeStampBytes, si);
            }
            if (tsType == Types.TS_Type.odr) {
                ESignedData eSignedData = (ESignedData)getParameters().get(texts[11]);
                // The odr layout needs the token's digest algorithm because it places a digest of
                // the content, not the content itself, in the stream.
                inputStream = getArchiveV3Stream((SignedData)eSignedData.getObject(), si, da);
            }
            return inputStream;
        }

        /// <summary>
        /// Fallback archive layout used only by _check for odq, reading the encoded ContentInfo
        /// from the parameters under texts[3].
        /// </summary>
        private java.io.InputStream getArchiveStream(SignerInfo si)
        {
            byte[] bytes = (byte[])getParameters().get(texts[3]);
            java.io.InputStream inputStream = getArchiveStream(bytes, si);
            return inputStream;
        }

        /// <summary>
        /// Walks the SignedData inside the ContentInfo by hand so that exact byte ranges of the
        /// original encoding can be copied. The version and digestAlgorithms are skipped, then it
        /// appends encapContentInfo, the certificates and CRLs ranges, and the fields of each
        /// signer info that matches si. Any failure becomes a CMSSignatureException with texts[1].
        /// </summary>
        private java.io.InputStream getArchiveStream(byte[] bytes, SignerInfo si)
        {
            CombinedInputStream combinedInputStream = new CombinedInputStream();
            byte[] array = getContentInfoContent(bytes);
            Asn1BerDecodeBuffer asn1BerDecodeBuffer = new Asn1BerDecodeBuffer(array);
            try {
                // The outer tag's length bounds the decode context, so the optional-element checks
                // below stop at the end of this SignedData.
                int length = matchTag(asn1BerDecodeBuffer, Asn1Tag.azl);
                Asn1BerDecodeContext context = new Asn1BerDecodeContext(asn1BerDecodeBuffer, length);
                IntHolder intHolder = new IntHolder();
                // The version is decoded only to move past it and is never added to the stream.
                if (!context.matchElemTag((short)0, (short)0, 2, intHolder, false))
                    throw new Asn1MissingRequiredException(asn1BerDecodeBuffer);
                ((Asn1Integer)new CMSVersion()).decode(asn1BerDecodeBuffer, true, intHolder.value);
                if (!context.matchElemTag((short)0, (short)32, 17, intHolder, false))
                    throw new Asn1MissingRequiredException(asn1BerDecodeBuffer);
                new DigestAlgorithmIdentifiers().decode(asn1BerDecodeBuffer, true, intHolder.value);
                // Offset after digestAlgorithms; the next range therefore includes the
                // encapContentInfo tag and length, not just its content.
                int byteCount = asn1BerDecodeBuffer.getByteCount();
                if (!context.matchElemTag((short)0, (short)32, 16, intHolder, false))
                    throw new Asn1MissingRequiredException(asn1BerDecodeBuffer);
                EncapsulatedContentInfo encapsulatedContentInfo = new EncapsulatedContentInfo();
                encapsulatedContentInfo.decode(asn1BerDecodeBuffer, true, intHolder.value);
                int byteCount2 = asn1BerDecodeBuffer.getByteCount();
                // With embedded content the whole encapContentInfo encoding is hashed; with
                // detached content only the ISignable from the parameters is, and a missing or
                // wrong-type entry makes the method return null.
                if (encapsulatedContentInfo.eContent != null) {
                    combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array, byteCount, byteCount2 - byteCount));
                }
                else {
                    ISignable attachedContent;
                    try {
                        attachedContent = (ISignable)getParameters().get(texts[2]);
                    }
                    catch (Exception) {
                        attachedContent = null;
                    }
                    if (attachedContent == null)
                        return null;
                    combinedInputStream.addInputStream(attachedContent.getAsInputStream());
                }
                // The certificates and CRLs ranges are appended even when the optional element is
                // absent, in which case start and end offsets are equal and an empty stream is
                // added.
                byteCount = asn1BerDecodeBuffer.getByteCount();
                if (context.matchElemTag((short)128, (short)32, 0, intHolder, true)) {
                    new CertificateSet().decode(asn1BerDecodeBuffer, false, intHolder.value);
                    // A -9999 length from the holder makes the parser consume an extra azk tag
                    // after the element, and the same rule recurs wherever -9999 is tested below.
                    if (intHolder.value == -9999)
                        matchTag(asn1BerDecodeBuffer, Asn1Tag.azk);
                }
                byteCount2 = asn1BerDecodeBuffer.getByteCount();
                combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array, byteCount, byteCount2 - byteCount));
                byteCount = asn1BerDecodeBuffer.getByteCount();
                if (context.matchElemTag((short)128, (short)32, 1, intHolder, true)) {
                    new RevocationInfoChoices().decode(asn1BerDecodeBuffer, false, intHolder.value);
                    if (intHolder.value == -9999)
                        matchTag(asn1BerDecodeBuffer, Asn1Tag.azk);
                }
                byteCount2 = asn1BerDecodeBuffer.getByteCount();
                combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array, byteCount, byteCount2 - byteCount));
                // Signer infos are decoded one at a time inside their own length-bounded context
                // so the start and end offsets of each can be recorded.
                int signerInfosLength = matchTag(asn1BerDecodeBuffer, Asn1Tag.azm);
                Asn1BerDecodeContext context2 = new Asn1BerDecodeContext(asn1BerDecodeBuffer, signerInfosLength);
                while (!context2.expired()) {
                    SignerInfo signerInfo = new SignerInfo();
                    byteCount = asn1BerDecodeBuffer.getByteCount();
                    signerInfo.decode(asn1BerDecodeBuffer, true, 0);
                    byteCount2 = asn1BerDecodeBuffer.getByteCount();
                    ESignerInfo eSignerInfo = new ESignerInfo(si);
                    // Only signer infos whose identifier equals that of si contribute; each match
                    // is copied out and split into fields by addSignerInfoFields.
                    if (eSignerInfo.getSignerIdentifier().equals(new ESignerInfo(signerInfo).getSignerIdentifier())) {
                        byte[] array2 = new byte[byteCount2 - byteCount];
                        Array.Copy(array, byteCount, array2, 0, byteCount2 - byteCount);
                        addSignerInfoFields(array2, combinedInputStream);
                    }
                }
            }
            catch (Exception) {
                throw new CMSSignatureException(texts[1]);
            }
            return combinedInputStream;
        }

        /// <summary>
        /// Prefers content embedded in the signature's SignedData; when it is absent, the ISignable
        /// under texts[2] is read, and a failure while opening it yields null.
        /// </summary>
        private java.io.InputStream getContentStream()
        {
            ESignedData eSignedData = (ESignedData)getParameters().get(texts[11]);
            byte[] array = eSignedData.getEncapsulatedContentInfo().getContent();
            if (array != null)
                return new java.io.ByteArrayInputStream(array);
            ISignable signable = (ISignable)getParameters().get(texts[2]);
            if (signable != null) {
                try {
                    return signable.getAsInputStream();
                }
                catch (Exception) {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Concatenates the signature value with the encodings of the unsigned attributes of types
        /// nov, noo and nop, in that order. Missing attributes make the encoding step throw, which
        /// is caught and turned into null.
        /// </summary>
        private byte[] getEscTimeStampData(SignerInfo si)
        {
            byte[] value = si.signature.value;
            Attribute[] elements = si.unsignedAttrs.elements;
            Attribute attribute = null;
            Attribute attribute2 = null;
            Attribute attribute3 = null;
            // If a type appears more than once, the loop keeps the last occurrence.
            foreach (Attribute attribute4 in elements) {
                if (((Asn1Type)attribute4.type).equals(AttributeOIDs.nov)) {
                    attribute = attribute4;
                    continue;
                }
                if (((Asn1Type)attribute4.type).equals(AttributeOIDs.noo)) {
                    attribute2 = attribute4;
                    continue;
                }
                if (((Asn1Type)attribute4.type).equals(AttributeOIDs.nop))
                    attribute3 = attribute4;
            }
            byte[] msgCopy;
            byte[] msgCopy2;
            byte[] msgCopy3;
            try {
                Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
                attribute.encode(asn1DerEncodeBuffer, false);
                msgCopy = asn1DerEncodeBuffer.getMsgCopy();
                asn1DerEncodeBuffer.reset();
                attribute2.encode(asn1DerEncodeBuffer, false);
                msgCopy2 = asn1DerEncodeBuffer.getMsgCopy();
                asn1DerEncodeBuffer.reset();
                attribute3.encode(asn1DerEncodeBuffer, false);
                msgCopy3 = asn1DerEncodeBuffer.getMsgCopy();
            }
            catch (Exception) {
                return null;
            }
            if (value == null || msgCopy == null || msgCopy2 == null || msgCopy3 == null)
                return null;
            // Order matters for the digest: signature value, then nov, then noo, then nop; for
            // example 256 + 40 + 300 + 500 bytes yields 1096 bytes.
            byte[] array2 = concat(value, msgCopy);
            byte[] array3 = concat(array2, msgCopy2);
            byte[] array4 = concat(array3, msgCopy3);
            return array4;
        }

        /// <summary>
        /// Concatenates the encodings of the unsigned attributes of types noo and nop, in that
        /// order, using the last occurrence of each; an encoding error caught as Asn1Exception
        /// yields null.
        /// </summary>
        private byte[] getReferencesData(SignerInfo si)
        {
            Attribute[] elements = si.unsignedAttrs.elements;
            Attribute attribute = null;
            Attribute attribute2 = null;
            foreach (Attribute attribute3 in elements) {
                if (((Asn1Type)attribute3.type).equals(AttributeOIDs.noo)) {
                    attribute = attribute3;
                    continue;
                }
                if (((Asn1Type)attribute3.type).equals(AttributeOIDs.nop))
                    attribute2 = attribute3;
            }
            byte[] msgCopy;
            byte[] msgCopy2;
            try {
                Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
                attribute.encode(asn1DerEncodeBuffer, false);
                msgCopy = asn1DerEncodeBuffer.getMsgCopy();
                asn1DerEncodeBuffer.reset();
                attribute2.encode(asn1DerEncodeBuffer, false);
                msgCopy2 = asn1DerEncodeBuffer.getMsgCopy();
            }
            catch (Asn1Exception) {
                return null;
            }
            if (msgCopy == null || msgCopy2 == null)
                return null;
            byte[] result = concat(msgCopy, msgCopy2);
            return result;
        }

        /// <summary>
        /// Builds the odq layout from re-encoded parts: encapContentInfo, then detached content if
        /// any, then certificates [0], CRLs [1], and last the signer info with later time stamps
        /// removed.
        /// </summary>
        private java.io.InputStream getArchiveV2Stream(SignedData signedData, byte[] array, SignerInfo si)
        {
            byte[] array2 = encodeEncapContentInfo(signedData);
            ISignable signable = null;
            // Detached content is required here: without an ISignable under texts[2] there is
            // nothing to hash and null is returned.
            if (signedData.encapContentInfo.eContent == null) {
                try {
                    signable = (ISignable)getParameters().get(texts[2]);
                }
                catch (Exception) {
                    signable = null;
                }
                if (signable == null)
                    return null;
            }
            byte[] array3 = encodeCertificates(signedData.certificates);
            byte[] array4 = encodeCrls(signedData.crls);
            byte[] array5 = encodeSignerInfoForArchive(si);
            // Certificates and CRLs may be null and are then left out, but the content info and
            // signer info are required.
            if (array2 == null || array5 == null)
                return null;
            CombinedInputStream combinedInputStream = new CombinedInputStream();
            if (signable != null) {
                combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array2));
                try {
                    combinedInputStream.addInputStream(signable.getAsInputStream());
                }
                catch (java.io.IOException ex) {
                    throw new CMSSignatureException(ex);
                }
            }
            else
                combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array2));
            // Absent or unencodable certificate or CRL sets contribute nothing, since their
            // encoders return null on any exception.
            if (array3 != null)
                combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array3));
            if (array4 != null)
                combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array4));
            combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array5));
            return combinedInputStream;
        }

        /// <summary>
        /// Builds the odr layout: content type OID, digest of the content with da, selected signer
        /// info fields, and the ATS hash index from the token.
        /// </summary>
        private java.io.InputStream getArchiveV3Stream(SignedData signedData, SignerInfo si, DigestAlg da)
        {
            byte[] array = encodeContentType(signedData);
            ISignable signable = null;
            if (signedData.encapContentInfo.eContent == null) {
                try {
                    signable = (ISignable)getParameters().get(texts[2]);
                }
                catch (Exception) {
                    signable = null;
                }
                if (signable == null)
                    return null;
            }
            byte[] array2 = encodeSignerInfoFields(si);
            byte[] array3 = encodeATSHashIndex();
            if (array == null || array2 == null)
                return null;
            CombinedInputStream combinedInputStream = new CombinedInputStream();
            combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array));
            if (signable != null) {
                try {
                    // The content is hashed with the token's algorithm before being added, so a 1
                    // MB file contributes only its digest length, for example 32 bytes for a
                    // 256-bit digest.
                    combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(DigestUtil.digest(da, signable.getContentData())));
                }
                catch (Exception ex) {
                    throw new RALDEVIARuntimeException(texts[13], ex);
                }
            }
            else {
                try {
                    // Reached only when eContent is present, because a missing eContent with no
                    // ISignable has already returned null.
                    combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(DigestUtil.digest(da, signedData.encapContentInfo.eContent.value)));
                }
                catch (Exception ex) {
                    throw new RALDEVIARuntimeException(texts[12], ex);
                }
            }
            combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array2));
            // encodeATSHashIndex throws rather than returning null, so no null check is needed for
            // array3.
            combinedInputStream.addInputStream(new java.io.ByteArrayInputStream(array3));
            return combinedInputStream;
        }

        /// <summary>
        /// Returns a new array holding first followed by second; with 3 and 2 bytes the result has
        /// 5 bytes, and second starts at index 3.
        /// </summary>
        private byte[] concat(byte[] first, byte[] second)
        {
            byte[] array = new byte[first.Length + second.Length];
            Array.Copy(first, 0, array, 0, first.Length);
            Array.Copy(second, 0, array, first.Length, second.Length);
            return array;
        }

        /// <summary>
        /// Unwraps a ContentInfo encoding (outer tag, content type OID, explicit [0]) and returns
        /// the inner content bytes; any parse error yields null, which then fails in
        /// getArchiveStream's decoder.
        /// </summary>
        private byte[] getContentInfoContent(byte[] tst)
        {
            try {
                Asn1BerDecodeBuffer asn1BerDecodeBuffer = new Asn1BerDecodeBuffer(tst);
                int length = matchTag(asn1BerDecodeBuffer, Asn1Tag.azl);
                Asn1BerDecodeContext context = new Asn1BerDecodeContext(asn1BerDecodeBuffer, length);
                IntHolder intHolder = new IntHolder();
                if (!context.matchElemTag((short)0, (short)0, 6, intHolder, false))
                    throw new Asn1MissingRequiredException(asn1BerDecodeBuffer);
                new Asn1ObjectIdentifier().decode(asn1BerDecodeBuffer, true, intHolder.value);
                if (!context.matchElemTag((short)128, (short)32, 0, intHolder, true))
                    throw new Asn1MissingRequiredException(asn1BerDecodeBuffer);
                Asn1OpenType openType = new Asn1OpenType();
                openType.decode(asn1BerDecodeBuffer, true, 0);
                // The open type is read with explicit set and a zero length, and the -9999 check
                // here uses the holder value from the [0] match.
                if (intHolder.value == -9999)
                    matchTag(asn1BerDecodeBuffer, Asn1Tag.azk);
                return openType.value;
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Convenience overload that splits an Asn1Tag into class, form and id code.
        /// </summary>
        protected internal virtual int matchTag(Asn1BerDecodeBuffer paramAsn1BerDecodeBuffer, Asn1Tag paramAsn1Tag)
        {
            return matchTag(paramAsn1BerDecodeBuffer, paramAsn1Tag.mClass, paramAsn1Tag.mForm, paramAsn1Tag.mIDCode);
        }

        /// <summary>
        /// Reads the next tag and returns its length when it matches; otherwise throws with both
        /// the expected and the actually parsed tag, and every caller depends on that exception to
        /// abort parsing.
        /// </summary>
        protected internal virtual int matchTag(Asn1BerDecodeBuffer paramAsn1BerDecodeBuffer, short paramShort1, short paramShort2, int paramInt)
        {
            IntHolder length = new IntHolder();
            Asn1Tag parsedTag = new Asn1Tag();
            if (paramAsn1BerDecodeBuffer.matchTag(paramShort1, paramShort2, paramInt, parsedTag, length))
                return length.value;
            throw new Asn1TagMatchFailedException(paramAsn1BerDecodeBuffer, new Asn1Tag(paramShort1, paramShort2, paramInt), parsedTag);
        }

        /// <summary>
        /// Splits one encoded SignerInfo into its fields and appends each field's full encoding to
        /// cis in order: version, sid, digestAlgorithm, signedAttrs if present, signatureAlgorithm,
        /// and the signature octet string. Then the unsigned attributes are added one by one,
        /// except time-stamp attributes that are not older than this token.
        /// </summary>
        private void addSignerInfoFields(byte[] tst, CombinedInputStream cis)
        {
            TSTInfo tSTInfo = decodeTSTInfo((SignedData)signedData.getObject());
            Asn1DerDecodeBuffer asn1DerDecodeBuffer = new Asn1DerDecodeBuffer(tst);
            int length = matchTag(asn1DerDecodeBuffer, Asn1Tag.azl);
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(asn1DerDecodeBuffer, length);
            IntHolder intHolder = new IntHolder();
            // Each field's range starts before its tag match, so tag and length bytes are included
            // in the hashed data.
            int byteCount = asn1DerDecodeBuffer.getByteCount();
            if (!context.matchElemTag((short)0, (short)0, 2, intHolder, false))
                throw new Asn1MissingRequiredException(asn1DerDecodeBuffer);
            ((Asn1Integer)new CMSVersion()).decode(asn1DerDecodeBuffer, true, intHolder.value);
            int totalBytes = asn1DerDecodeBuffer.getByteCount();
            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
            byteCount = asn1DerDecodeBuffer.getByteCount();
            if (context.expired())
                throw new Asn1MissingRequiredException(asn1DerDecodeBuffer);
            // The SignerIdentifier is peeked rather than matched because it is a CMS choice: a
            // universal SEQUENCE (issuer and serial) or a primitive context [0] (subject key
            // identifier).
            Asn1Tag asn1Tag = asn1DerDecodeBuffer.peekTag();
            if (!asn1Tag.equals((short)0, (short)32, 16) && !asn1Tag.equals((short)128, (short)0, 0))
                throw new Asn1MissingRequiredException(asn1DerDecodeBuffer);
            new SignerIdentifier().decode(asn1DerDecodeBuffer, true, intHolder.value);
            totalBytes = asn1DerDecodeBuffer.getByteCount();
            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
            byteCount = asn1DerDecodeBuffer.getByteCount();
            if (!context.matchElemTag((short)0, (short)32, 16, intHolder, false))
                throw new Asn1MissingRequiredException(asn1DerDecodeBuffer);
            new AlgorithmIdentifier().decode(asn1DerDecodeBuffer, true, intHolder.value);
            totalBytes = asn1DerDecodeBuffer.getByteCount();
            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
            byteCount = asn1DerDecodeBuffer.getByteCount();
            // Signed attributes are optional; when absent, an empty range is appended.
            if (context.matchElemTag((short)128, (short)32, 0, intHolder, true)) {
                new SignedAttributes().decode(asn1DerDecodeBuffer, false, intHolder.value);
                if (intHolder.value == -9999)
                    matchTag(asn1DerDecodeBuffer, Asn1Tag.azk);
            }
            totalBytes = asn1DerDecodeBuffer.getByteCount();
            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
            byteCount = asn1DerDecodeBuffer.getByteCount();
            if (!context.matchElemTag((short)0, (short)32, 16, intHolder, false))
                throw new Asn1MissingRequiredException(asn1DerDecodeBuffer);
            new AlgorithmIdentifier().decode(asn1DerDecodeBuffer, true, intHolder.value);
            totalBytes = asn1DerDecodeBuffer.getByteCount();
            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
            byteCount = asn1DerDecodeBuffer.getByteCount();
            if (!context.matchElemTag((short)0, (short)0, 4, intHolder, false))
                throw new Asn1MissingRequiredException(asn1DerDecodeBuffer);
            new Asn1OctetString().decode(asn1DerDecodeBuffer, true, intHolder.value);
            totalBytes = asn1DerDecodeBuffer.getByteCount();
            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
            // No offset is taken before the [1] match, so the unsigned attributes wrapper tag and
            // length are not hashed, only each attribute inside it.
            if (context.matchElemTag((short)128, (short)32, 1, intHolder, true)) {
                int value = intHolder.value;
                Asn1BerDecodeContext context2 = new Asn1BerDecodeContext(asn1DerDecodeBuffer, value);
                while (!context2.expired()) {
                    Attribute attribute = new Attribute();
                    byteCount = asn1DerDecodeBuffer.getByteCount();
                    attribute.decode(asn1DerDecodeBuffer, true, 0);
                    totalBytes = asn1DerDecodeBuffer.getByteCount();
                    // Time stamps of type noz or noy are kept only if generated strictly earlier
                    // than this token: with this token at T=8, one at T=5 is added, and ones at
                    // T=8 or T=9 are dropped.
                    if (((Asn1Type)attribute.type).equals(AttributeOIDs.noz) || ((Asn1Type)attribute.type).equals(AttributeOIDs.noy)) {
                        TSTInfo tSTInfo2 = getTimeStampInfo(attribute);
                        if (tSTInfo2.genTime.getTime().before(tSTInfo.genTime.getTime()))
                            cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
                        continue;
                    }
                    cis.addInputStream(new java.io.ByteArrayInputStream(tst, byteCount, totalBytes - byteCount));
                }
                if (value == -9999)
                    matchTag(asn1DerDecodeBuffer, Asn1Tag.azk);
                if (intHolder.value == -9999)
                    matchTag(asn1DerDecodeBuffer, Asn1Tag.azk);
            }
            // Any leftover element with a tag of one of the fields already read means the fields
            // were out of order, and parsing fails.
            if (!context.expired()) {
                asn1Tag = asn1DerDecodeBuffer.peekTag();
                if (asn1Tag.equals((short)0, (short)0, 2)
                    || asn1Tag.equals((short)0, (short)32, 16)
                    || asn1Tag.equals((short)128, (short)32, 0)
                    || asn1Tag.equals((short)0, (short)0, 4)
                    || asn1Tag.equals((short)128, (short)32, 1))
                    throw new Asn1SeqOrderException();
            }
            if (length == -9999)
                matchTag(asn1DerDecodeBuffer, Asn1Tag.azk);
        }

        /// <summary>
        /// Decodes the DER TSTInfo carried as the eContent of the given SignedData.
        /// </summary>
        private TSTInfo decodeTSTInfo(SignedData signedData)
        {
            TSTInfo tSTInfo = new TSTInfo();
            Asn1DerDecodeBuffer asn1DerDecodeBuffer = new Asn1DerDecodeBuffer(signedData.encapContentInfo.eContent.value);
            tSTInfo.decode(asn1DerDecodeBuffer);
            return tSTInfo;
        }

        /// <summary>
        /// Reads a time-stamp attribute's value as a ContentInfo, decodes its content as
        /// SignedData, and returns that token's TSTInfo for the genTime comparisons.
        /// </summary>
        private TSTInfo getTimeStampInfo(Attribute attr)
        {
            ContentInfo contentInfo = new ContentInfo();
            Asn1DerDecodeBuffer asn1DerDecodeBuffer = new Asn1DerDecodeBuffer(_getAttributeValue(attr));
            contentInfo.decode(asn1DerDecodeBuffer);
            SignedData signedData = new SignedData();
            asn1DerDecodeBuffer.reset();
            asn1DerDecodeBuffer = new Asn1DerDecodeBuffer(contentInfo.content.value);
            signedData.decode(asn1DerDecodeBuffer);
            return decodeTSTInfo(signedData);
        }

        /// <summary>
        /// Failure here throws instead of returning null, so the null check in getArchiveV2Stream
        /// does not catch encoding errors of the content info.
        /// </summary>
        private byte[] encodeEncapContentInfo(SignedData signedData)
        {
            Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
            try {
                signedData.encapContentInfo.encode(asn1DerEncodeBuffer);
            }
            catch (Exception) {
                throw new RALDEVIARuntimeException(texts[0]);
            }
            return asn1DerEncodeBuffer.getMsgCopy();
        }

        /// <summary>
        /// Encodes the set, then writes the constructed context [0] tag with the length that encode
        /// returned; any exception, including a null set, yields null so the caller leaves
        /// certificates out.
        /// </summary>
        private byte[] encodeCertificates(CertificateSet certificateSet)
        {
            try {
                Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
                int num = certificateSet.encode(asn1DerEncodeBuffer, false);
                asn1DerEncodeBuffer.encodeTagAndLength((short)128, (short)32, 0, num);
                byte[] msgCopy = asn1DerEncodeBuffer.getMsgCopy();
                return msgCopy;
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Same as encodeCertificates, but for the CRL set under constructed context [1].
        /// </summary>
        private byte[] encodeCrls(RevocationInfoChoices revocationInfoChoices)
        {
            try {
                Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
                int num = revocationInfoChoices.encode(asn1DerEncodeBuffer, false);
                asn1DerEncodeBuffer.encodeTagAndLength((short)128, (short)32, 1, num);
                byte[] msgCopy = asn1DerEncodeBuffer.getMsgCopy();
                return msgCopy;
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Encodes si after temporarily dropping unsigned time-stamp attributes of types noz, noy
        /// or npa that are not strictly older than this token; errors are logged with texts[7] and
        /// give null.
        /// </summary>
        private byte[] encodeSignerInfoForArchive(SignerInfo si)
        {
            try {
                TSTInfo tSTInfo = decodeTSTInfo((SignedData)signedData.getObject());
                Attribute[] elements = si.unsignedAttrs.elements;
                java.util.ArrayList arrayList = new java.util.ArrayList();
                foreach (Attribute attribute in elements) {
                    // Attributes of other types are always kept; the time-stamp ones follow the
                    // same strict genTime rule as addSignerInfoFields, with npa added to the set.
                    if (((Asn1Type)attribute.type).equals(AttributeOIDs.noz) || ((Asn1Type)attribute.type).equals(AttributeOIDs.noy) || ((Asn1Type)attribute.type).equals(AttributeOIDs.npa)) {
                        TSTInfo tSTInfo2 = getTimeStampInfo(attribute);
                        if (tSTInfo2.genTime.getTime().before(tSTInfo.genTime.getTime()))
                            arrayList.add(attribute);
                        continue;
                    }
                    arrayList.add(attribute);
                }
                // The filtered list replaces the signer info's attributes only for the encode
                // call, and the original array is put back right after so later readers of si see
                // every attribute.
                si.unsignedAttrs.elements = (Attribute[])arrayList.toArray(new Attribute[0]);
                Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
                si.encode(asn1DerEncodeBuffer, false);
                si.unsignedAttrs.elements = elements;
                byte[] msgCopy = asn1DerEncodeBuffer.getMsgCopy();
                return msgCopy;
            }
            catch (Exception ex) {
                msLogger.error(new java.lang.StringBuilder().append(texts[7]).append(java.lang.Throwable.instancehelper_getMessage(ex)).toString());
                return null;
            }
        }

        /// <summary>
        /// Only the content type OID of the encapsulated content is encoded; the content itself
        /// goes in through its digest in getArchiveV3Stream.
        /// </summary>
        private byte[] encodeContentType(SignedData signedData)
        {
            Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
            try {
                ((Asn1Type)signedData.encapContentInfo.eContentType).encode(asn1DerEncodeBuffer);
            }
            catch (Exception) {
                throw new RALDEVIARuntimeException(texts[0]);
            }
            return asn1DerEncodeBuffer.getMsgCopy();
        }

        /// <summary>
        /// Encodes selected SignerInfo fields into one buffer, each required one checked for null
        /// with its own texts message. Calls run from signature back to version; since this buffer
        /// takes content before tag and length elsewhere in the class, the bytes come out in
        /// SignerInfo field order.
        /// </summary>
        private byte[] encodeSignerInfoFields(SignerInfo si)
        {
            try {
                Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
                if (si.signature == null)
                    throw new Asn1MissingRequiredException(texts[8]);
                si.signature.encode(asn1DerEncodeBuffer, true);
                if (si.signatureAlgorithm == null)
                    throw new Asn1MissingRequiredException(texts[4]);
                si.signatureAlgorithm.encode(asn1DerEncodeBuffer, true);
                // Signed attributes are optional and are wrapped in a constructed context [0] tag
                // using the length their encode returned.
                if (si.signedAttrs != null) {
                    int num = si.signedAttrs.encode(asn1DerEncodeBuffer, false);
                    asn1DerEncodeBuffer.encodeTagAndLength((short)128, (short)32, 0, num);
                }
                if (si.digestAlgorithm == null)
                    throw new Asn1MissingRequiredException(texts[9]);
                si.digestAlgorithm.encode(asn1DerEncodeBuffer, true);
                if (si.sid == null)
                    throw new Asn1MissingRequiredException(texts[5]);
                si.sid.encode(asn1DerEncodeBuffer, true);
                if (si.version == null)
                    throw new Asn1MissingRequiredException(texts[6]);
                ((Asn1Integer)si.version).encode(asn1DerEncodeBuffer, true);
                byte[] msgCopy = asn1DerEncodeBuffer.getMsgCopy();
                return msgCopy;
            }
            catch (Exception ex) {
                msLogger.error(new java.lang.StringBuilder().append(texts[7]).append(java.lang.Throwable.instancehelper_getMessage(ex)).toString());
                return null;
            }
        }

        /// <summary>
        /// Reads the first value of the first npb unsigned attribute on the token's first signer
        /// info and re-encodes it as an ATS hash index; a missing attribute or any other error
        /// throws with texts[10].
        /// </summary>
        private byte[] encodeATSHashIndex()
        {
            Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
            try {
                EAttribute attribute = (EAttribute)signedData.getSignerInfo(0).getUnsignedAttribute(AttributeOIDs.npb).get(0);
                EATSHashIndex eATSHashIndex = new EATSHashIndex(attribute.getValue(0));
                ((EATSHashIndex.MyATSHashIndex)eATSHashIndex.getObject()).encode(asn1DerEncodeBuffer);
            }
            catch (Exception ex) {
                throw new RALDEVIARuntimeException(texts[10], ex);
            }
            return asn1DerEncodeBuffer.getMsgCopy();
        }

        /// <summary>
        /// Returns true and sets status ocp only when the token is a TSTInfo and its hashed message
        /// either equals the precomputed digest or matches the rebuilt data; every other path adds
        /// a message and returns false.
        /// </summary>
        protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
        {
            aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nze, new string[0]), ikvm.@internal.ClassLiteral<TimeStampMessageDigestChecker>.Value);
            // A token whose content type is not npy is rejected before any parsing.
            if (!((Asn1Type)signedData.getEncapsulatedContentInfo().getContentType()).equals(AttributeOIDs.npy)) {
                aCheckerResult.addMessage(new ValidationMessage(texts[15]));
                return false;
            }
            ETSTInfo tstInfo;
            try {
                tstInfo = new ETSTInfo(signedData.getEncapsulatedContentInfo().getContent());
            }
            catch (Exception ex) {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxa, new string[0]), ex));
                return false;
            }
            try {
                byte[] hashedMessage = tstInfo.getHashedMessage();
                // A precomputed digest from the parameters under texts[14] that equals the token's
                // imprint skips rebuilding the data; a missing entry simply fails the comparison
                // and leads to the full check.
                byte[] expectedDigest = (byte[])getParameters().get(texts[14]);
                if (!java.util.Arrays.equals(hashedMessage, expectedDigest)) {
                    AlgorithmIdentifier algorithmIdentifier = (AlgorithmIdentifier)tstInfo.getHashAlgorithm().getObject();
                    // The rebuilt data is hashed with the algorithm named in the token, not one
                    // chosen by the caller.
                    DigestAlg digestAlg = DigestAlg.fromOID(algorithmIdentifier.algorithm.value);
                    java.io.InputStream inputStream = getTimeStampedInputStream((SignerInfo)aSigner.getSignerInfo().getObject(), digestAlg);
                    if (inputStream == null) {
                        aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxb, new string[0])));
                        return false;
                    }
                    if (!_checkDigest(hashedMessage, inputStream, digestAlg)) {
                        // Only odq gets a second attempt, with the byte-range layout from
                        // getArchiveStream instead of the re-encoded one.
                        if (tsType != Types.TS_Type.odq) {
                            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxd, new string[0])));
                            return false;
                        }
                        inputStream = getArchiveStream((SignerInfo)aSigner.getSignerInfo().getObject());
                        if (!_checkDigest(hashedMessage, inputStream, digestAlg)) {
                            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxd, new string[0])));
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Exceptions from rebuilding or hashing, including the runtime exceptions thrown
                // by the encoders, end here and are reported with the nxb message.
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxb, new string[0]), ex));
                return false;
            }
            aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxc, new string[0])));
            return true;
        }
    }
}

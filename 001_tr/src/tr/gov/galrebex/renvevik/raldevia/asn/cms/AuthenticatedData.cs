/*
 * Reads and writes a CMS authenticated-data structure as a BER SEQUENCE of nine public fields,
 * where a null field means "absent". The decode method fills the fields in sequence order: it
 * rejects a missing required element and checks the lengths of the implicitly tagged optional
 * ones. The encode method goes the other way, writing the fields from last to first, and throws on
 * the same missing required fields. A static string table, built once by the private Decode
 * helper, supplies the names used in the missing-field exceptions and in the print header. The
 * print method writes each present field indented one level below its parent.
 */
using System;
using com.garlabex.asn1j.runtime;
using System.IO;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    /// <summary>
    /// Five fields are required by both decode and encode (version, recipientInfos, macAlgorithm,
    /// encapContentInfo, mac). The other four are optional context-tagged elements [0] to [3] and
    /// are left null when absent.
    /// </summary>
    [Serializable]

    public class AuthenticatedData : Asn1Type
    {
        private const long serialVersionUID = 55L;

        public CMSVersion version;
        public OriginatorInfo originatorInfo;
        public RecipientInfos recipientInfos;
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier macAlgorithm;
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm;
        public EncapsulatedContentInfo encapContentInfo;
        public AuthAttributes authAttrs;
        public Asn1OctetString mac;
        public UnauthAttributes unauthAttrs;

        /// <summary>
        /// Only some entries are read: index 0 for mac, indexes 1 to 4 for the other required
        /// fields in the missing-field exceptions, and index 6 for the print header.
        /// </summary>
        private static readonly string[] A;

        /// <summary>
        /// Runs once, before the first use of the type, so A is filled before any decode, encode or
        /// print reads it; it also hands a byte array to the runtime's setKey.
        /// </summary>
        static AuthenticatedData()
        {
            A = new string[]
            {
                Decode("\u0016\u0016O"),
                Decode(""),
                Decode(""),
                Decode(""),
                Decode(""),
                Decode(""),
                Decode("[\u000C"),
                Decode(""),
                Decode(""),
                Decode("")
            };
            Asn1Type.setKey(CmsConstants.ConstantBytes);
        }

        /// <summary>
        /// Each character is XORed with one of five fixed masks, picked by its index modulo 5, so
        /// the cycle restarts at index 5; an empty input gives back an empty string.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 123;
                        break;
                    case 1:
                        mask = 119;
                        break;
                    case 2:
                        mask = 44;
                        break;
                    case 3:
                        mask = 107;
                        break;
                    default:
                        mask = 57;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            // Interning makes equal results share one string instance.
            return string.Intern(new string(chars));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReservedHook()
        {
        }

        /// <summary>
        /// decode calls this before reading, so a reused instance cannot keep optional fields from
        /// an earlier message that the new input leaves out.
        /// </summary>
        public virtual void ResetFields()
        {
            version = null;
            originatorInfo = null;
            recipientInfos = null;
            macAlgorithm = null;
            digestAlgorithm = null;
            encapContentInfo = null;
            authAttrs = null;
            mac = null;
            unauthAttrs = null;
        }


        /// <summary>
        /// Starts with every field null, which is the state decode expects to overwrite.
        /// </summary>
        public AuthenticatedData()
        {
            ResetFields();
        }

        /// <summary>
        /// Sets all nine fields as given without checking them; a required field passed as null is
        /// only caught when encode runs.
        /// </summary>
        public AuthenticatedData(CMSVersion version_,

                                 OriginatorInfo originatorInfo_,

                                 RecipientInfos recipientInfos_,

                                 tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier macAlgorithm_,

                                 tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_,

                                 EncapsulatedContentInfo encapContentInfo_,

                                 AuthAttributes authAttrs_,

                                 Asn1OctetString mac_,

                                 UnauthAttributes unauthAttrs_)
        {
            this.version = version_;
            this.originatorInfo = originatorInfo_;
            this.recipientInfos = recipientInfos_;
            this.macAlgorithm = macAlgorithm_;
            this.digestAlgorithm = digestAlgorithm_;
            this.encapContentInfo = encapContentInfo_;
            this.authAttrs = authAttrs_;
            this.mac = mac_;
            this.unauthAttrs = unauthAttrs_;
        }

        /// <summary>
        /// Sets only the required fields; originatorInfo, digestAlgorithm, authAttrs and
        /// unauthAttrs stay null, so encode leaves them out.
        /// </summary>
        public AuthenticatedData(CMSVersion version_,
                                 RecipientInfos recipientInfos_,
                                 tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier macAlgorithm_,
                                 EncapsulatedContentInfo encapContentInfo_,
                                 Asn1OctetString mac_)
        {
            this.version = version_;
            this.recipientInfos = recipientInfos_;
            this.macAlgorithm = macAlgorithm_;
            this.encapContentInfo = encapContentInfo_;
            this.mac = mac_;
        }

        /// <summary>
        /// Same as the full constructor, but wraps the raw number in a CMSVersion and the raw bytes
        /// in an Asn1OctetString.
        /// </summary>
        public AuthenticatedData(long version_,
                                 OriginatorInfo originatorInfo_,
                                 RecipientInfos recipientInfos_,
                                 tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier macAlgorithm_,
                                 tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_,
                                 EncapsulatedContentInfo encapContentInfo_,
                                 AuthAttributes authAttrs_,
                                 byte[] mac_,
                                 UnauthAttributes unauthAttrs_)
        {
            this.version = new CMSVersion(version_);
            this.originatorInfo = originatorInfo_;
            this.recipientInfos = recipientInfos_;
            this.macAlgorithm = macAlgorithm_;
            this.digestAlgorithm = digestAlgorithm_;
            this.encapContentInfo = encapContentInfo_;
            this.authAttrs = authAttrs_;
            this.mac = new Asn1OctetString(mac_);
            this.unauthAttrs = unauthAttrs_;
        }

        /// <summary>
        /// Required-fields-only form that takes the raw number and bytes and wraps them the same
        /// way.
        /// </summary>
        public AuthenticatedData(long version_,
                                 RecipientInfos recipientInfos_,
                                 tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier macAlgorithm_,
                                 EncapsulatedContentInfo encapContentInfo_,
                                 byte[] mac_)
        {
            this.version = new CMSVersion(version_);
            this.recipientInfos = recipientInfos_;
            this.macAlgorithm = macAlgorithm_;
            this.encapContentInfo = encapContentInfo_;
            this.mac = new Asn1OctetString(mac_);
        }

        /// <summary>
        /// Reads the elements in the fixed sequence order. Each optional element is tried only at
        /// its position, so input with the elements reordered fails, either as a missing required
        /// field or through the order check at the end.
        /// </summary>
        public override void decode(Asn1BerDecodeBuffer buffer,
                                    bool @explicit,
                                    int implicitLength) //throws com.garlabex.asn1j.runtime.Asn1Exception, java.io.IOException 
        {
            // The flag is 1 only when the outer SEQUENCE tag was read here, and the final
            // end-of-contents check depends on it.
            int @implicit = (@explicit ? 1 : 0);
            int tags;
            if (@explicit == true)
            {

                // Reads the outer SEQUENCE tag and length from the buffer. When the caller has
                // already consumed an implicit tag, the length it passes is used instead.
                tags = matchTag(buffer, Asn1Tag.UNIVERSAL_SEQUENCE);
            }
            else
            {
                tags = implicitLength;
            }
            int totalLength = tags;
            ResetFields();

            // The context limits element matching to totalLength bytes, so elements that follow
            // this structure are not taken as its optional fields.
            Asn1BerDecodeContext berContext =
                new Asn1BerDecodeContext(buffer, totalLength);

            IntHolder length = new IntHolder();

            if (berContext.matchElemTag(
                (short)0, //universal
                (short)0, //primitive
                2
            , length, false))
            {
   
                // Universal tag 2 (INTEGER) is required first. Anything else raises the
                // missing-field exception before any other field is read.
                version = new CMSVersion();

                version.decode(buffer, true, length.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, A[1]);
            }
            int startIndex;

            // Optional [0] uses implicit tagging, so the inner decode gets false and the length
            // that matchElemTag already read.
            if (berContext.matchElemTag(
                (short)0x80, //context-specific
                (short)0x20, //constructed
                0
            , length, true))
            {
                // The byte count before and after decoding shows how many content bytes the
                // element really used.
                startIndex = buffer.getByteCount();

                originatorInfo = new OriginatorInfo();
                originatorInfo.decode(buffer, false, length.value);
                int afterIndex = buffer.getByteCount() - startIndex;
                try
                {
                    // With a declared length of 12, using exactly 12 bytes passes, while using 10
                    // throws. A length of -9999 is treated as indefinite and must be closed by an
                    // end-of-contents tag.
                    if (afterIndex != length.value)
                    {
                        if (length.value != -9999)
                        {
                            throw new Asn1InvalidLengthException();
                        }
                        Asn1Type.matchTag(buffer, Asn1Tag.EOC);
                    }
                }
                catch (Asn1Exception e)
                {
                    throw;
                }
            }

            // Universal tag 0x11 (SET) holds the required recipient set.
            if (berContext.matchElemTag(
                (short)0, //universal
                (short)0x20, //constructed
                0x11
            , length, false))
            {

                recipientInfos = new RecipientInfos();

                recipientInfos.decode(buffer, true, length.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, A[3]);
            }

            // macAlgorithm and encapContentInfo both carry universal SEQUENCE (0x10). The first
            // SEQUENCE found here always goes to macAlgorithm, and only a later one can fill
            // encapContentInfo.
            if (berContext.matchElemTag(
                (short)0, //universal
                (short)0x20, //constructed
                0x10
            , length, false))
            {

                macAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();

                macAlgorithm.decode(buffer, true, length.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, A[4]);
            }

            // Optional [1] digest algorithm, implicitly tagged like [0].
            if (berContext.matchElemTag(
                (short)0x80, //context-specific
                (short)0x20, //constructed
                1
            , length, true))
            {

                digestAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();

                digestAlgorithm.decode(buffer, false, length.value);
                // Unlike the other context-tagged fields, no consumed-length comparison is made
                // here. Only the indefinite-length case consumes an end-of-contents tag.
                if (length.value == -9999)
                {
                    Asn1Type.matchTag(buffer, Asn1Tag.EOC);
                }
            }

            // The second SEQUENCE, after the optional [1], is the required encapsulated content.
            if (berContext.matchElemTag(
                (short)0, //universal
                (short)0x20, //constructed
                0x10
            , length, false))
            {

                encapContentInfo = new EncapsulatedContentInfo();

                encapContentInfo.decode(buffer, true, length.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, A[2]);
            }
            
            // Optional [2] attributes, checked against their declared length as for [0].
            if (berContext.matchElemTag(
                (short)0x80, //context-specific
                (short)0x20, //constructed
                2
            , length, true))
            {
                startIndex = buffer.getByteCount();

                authAttrs = new AuthAttributes();
                authAttrs.decode(buffer, false, length.value);
                int afterIndex = buffer.getByteCount() - startIndex;
                try
                {
                    if (afterIndex != length.value)
                    {
                        if (length.value != -9999)
                        {
                            throw new Asn1InvalidLengthException();
                        }
                        Asn1Type.matchTag(buffer, Asn1Tag.EOC);
                    }
                }
                catch (Asn1Exception e)
                {
                    throw;
                }
            }

            // Universal tag 4 (OCTET STRING) is the required mac, read with its own tag.
            if (berContext.matchElemTag(
                (short)0, //universal
                (short)0, //primitive
                4
            , length, false))
            {

                mac = new Asn1OctetString();

                mac.decode(buffer, true, length.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, A[0]);
            }

            // Optional [3] is the last element and is checked against its length the same way.
            if (berContext.matchElemTag(
                (short)0x80, //context-specific
                (short)0x20, //constructed
                3
            , length, true))
            {
                startIndex = buffer.getByteCount();

                unauthAttrs = new UnauthAttributes();
                unauthAttrs.decode(buffer, false, length.value);
                int afterIndex = buffer.getByteCount() - startIndex;
                if (afterIndex != length.value)
                {
                    if (length.value != -9999)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                    Asn1Type.matchTag(buffer, Asn1Tag.EOC);
                }
            }

            //optional expr
            if (!(berContext.expired()))
            {
                // The tag is only peeked, not consumed, so the buffer position stays where it is
                // for the caller.
                Asn1Tag nextTag = buffer.peekTag();
                try
                {
                    // If any field's tag shows up again after the whole sequence has been read, it
                    // means an element was out of place or repeated, and it is rejected. A tag not
                    // in this list is not rejected here.
                    if (nextTag.equals((short)0, (short)0, 2) ||
                        nextTag.equals((short)0x80, (short)0x20, 0) ||
                        nextTag.equals((short)0, (short)0x20, 0x11) ||
                        nextTag.equals((short)0, (short)0x20, 0x10) ||
                        nextTag.equals((short)0x80, (short)0x20, 1) ||
                        nextTag.equals((short)0x80, (short)0x20, 2) ||
                        nextTag.equals((short)0, (short)0, 4) ||
                        nextTag.equals((short)0x80, (short)0x20, 3))
                    {
                        throw new Asn1SeqOrderException();
                    }
                }
                catch (Asn1Exception e)
                {
                    throw;
                }
            }

            // Only when this call read the outer tag itself and that tag had the indefinite length
            // does the closing end-of-contents tag belong to this structure.
            if (@implicit > 0 && totalLength == -9999)
            {

                //optional end-of-contents bytes
                Asn1Type.matchTag(buffer, Asn1Tag.EOC);

            }
        }

        /// <summary>
        /// Writes the fields from last (unauthAttrs) to first (version), putting each tag and
        /// length after its content. The buffer therefore fills from the end toward the front, and
        /// changing this order would write the fields out of sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public override int encode(Asn1BerEncodeBuffer buffer,
                                   bool @explicit) //throws com.garlabex.asn1j.runtime.Asn1Exception 
        {
            int @implicit = (@explicit ? 1 : 0); 
            int totalEncodedLength = 0;

            int encodedLength;

            // Absent optional fields add nothing, and their tags are not written.
            if (unauthAttrs != null)
            {

                // The content is encoded without its own tag (false), and the [3] context tag
                // replaces it.
                encodedLength = unauthAttrs.encode(buffer, false);

                // Adds the header bytes to the content count. For example, 20 content bytes plus a
                // one-byte tag and a one-byte length gives 22.
                encodedLength += buffer.encodeTagAndLength((short)0x80, (short)0x20, 3, encodedLength);

                totalEncodedLength += encodedLength;
            }

            if(mac != null)
            {

                // Required universal fields are encoded with their own tags (true), so no header
                // is added here.
                encodedLength = mac.encode(buffer, true);

                totalEncodedLength += encodedLength;
            }
            else
            {
                // A null required field stops encoding, and whatever was already written stays in
                // the buffer.
                throw new Asn1MissingRequiredException(A[0]);
            }

            if (authAttrs != null)
            {

                encodedLength = authAttrs.encode(buffer, false);

                encodedLength += buffer.encodeTagAndLength((short)0x80, (short)0x20, 2, encodedLength);

                totalEncodedLength += encodedLength;
            }

            if(encapContentInfo != null)
            {

                encodedLength = encapContentInfo.encode(buffer, true);

                totalEncodedLength += encodedLength;
            }
            else
            {
                throw new Asn1MissingRequiredException(A[2]);
            }

            if (digestAlgorithm != null)
            {

                // [1] is written in place of the algorithm's own SEQUENCE tag, matching the
                // implicit read in decode.
                encodedLength = digestAlgorithm.encode(buffer, false);

                encodedLength += buffer.encodeTagAndLength((short)0x80, (short)0x20, 1, encodedLength);

                totalEncodedLength += encodedLength;
            }

            if(macAlgorithm != null)
            {

                encodedLength = macAlgorithm.encode(buffer, true);

                totalEncodedLength += encodedLength;
            }
            else
            {
                throw new Asn1MissingRequiredException(A[4]);
            }

            if(recipientInfos != null)
            {

                encodedLength = recipientInfos.encode(buffer, true);

                totalEncodedLength += encodedLength;
            }
            else
            {
                throw new Asn1MissingRequiredException(A[3]);
            }

            
            if (originatorInfo != null)
            {

                encodedLength = originatorInfo.encode(buffer, false);

                // Optional [0] is the last header written before version, so it ends up right
                // after version in the output.
                encodedLength += buffer.encodeTagAndLength((short)0x80, (short)0x20, 0, encodedLength);

                totalEncodedLength += encodedLength;
            }

            if(version != null)
            {

                encodedLength = version.encode(buffer, true);

                totalEncodedLength += encodedLength;
            }
            else
            {
                // version is the last field written, which puts it first in the encoded sequence.
                throw new Asn1MissingRequiredException(A[1]);
            }


            // When explicit, the SEQUENCE header covers the total of all field encodings,
            // including the headers of the context-tagged fields.
            if (@explicit)
            {

                totalEncodedLength += buffer.encodeTagAndLength(Asn1Tag.UNIVERSAL_SEQUENCE,
                                                                totalEncodedLength);
            }

            // The count includes the outer header only when one was written.
            return totalEncodedLength;
        }


        /// <summary>
        /// Prints a header line, then each present field at level + 1 in sequence order, then a
        /// closing brace at the caller's level, so nested structures indent one step per level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream @out,
                                   string varName,
                                   int level)
        {
            try
            {
                indent(@out, level);
                // The header is varName followed by a table entry.
                @out.println(varName + A[6]);
                if (version != null)
                {
                    version.print(@out, "version", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            
            try
            {

                if (originatorInfo != null)
                {
                    originatorInfo.print(@out, "originatorInfo", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            
            try
            {

                if(recipientInfos != null)
                {
                    recipientInfos.print(@out, "recipientInfos", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            

            try
            {

                if (macAlgorithm != null)
                {
                    macAlgorithm.print(@out, "macAlgorithm", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            

            try
            {

                if(digestAlgorithm != null)
                {
                    digestAlgorithm.print(@out, "digestAlgorithm", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            

            try
            {

                if(encapContentInfo != null)
                {
                    encapContentInfo.print(@out, "encapContentInfo", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            

            try
            {

                if (authAttrs != null)
                {
                    authAttrs.print(@out, "authAttrs", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }

            try
            {
                if(mac != null)
                {
                    // The label for mac comes from the same table entry used in its missing-field
                    // exceptions, not from a literal string.
                    mac.print(@out, A[0], level + 1);

                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }


            try
            {
                if (unauthAttrs != null)
                {
                    unauthAttrs.print(@out, "unauthAttrs", level + 1);
                }
            }
            catch (Asn1Exception e)
            {
                throw;
            }
            

            // The closing brace is indented to match the header line, not the fields.
            indent(@out, level);
            @out.println("}");
        }
    }
}

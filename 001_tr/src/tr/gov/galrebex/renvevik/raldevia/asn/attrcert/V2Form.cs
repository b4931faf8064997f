/*
 * Holds an ASN.1 SEQUENCE of three optional parts and converts it to and from BER. The parts are
 * an issuer name and two context-tagged elements, [0] and [1]. decode reads the parts in order,
 * skips any that are absent, and checks the byte counts of the tagged ones. encode writes them in
 * reverse order, each after its content so its header can carry the measured length. A null field
 * marks an absent part on every path, and print writes an indented dump using labels that the
 * static constructor builds once.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
    [Serializable]
    public class V2Form : Asn1Type
    {
        private const long serialVersionUID = 55;
        /// <summary>
        /// Optional; present when the next element carries the universal constructed SEQUENCE tag,
        /// and encoded with that tag of its own.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuerName;
        /// <summary>
        /// Optional element under constructed context tag [0]; it is encoded implicitly, so the [0]
        /// header takes the place of its own tag.
        /// </summary>
        public IssuerSerial baseCertificateID;
        /// <summary>
        /// Optional element under constructed context tag [1], handled the same way as
        /// baseCertificateID.
        /// </summary>
        public ObjectDigestInfo objectDigestInfo;

        /// <summary>
        /// Labels for print: index 1 follows the variable name on the header line, and indexes 0, 2
        /// and 3 label issuerName, baseCertificateID and objectDigestInfo.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] fieldNames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public V2Form()
        {
            this.init();
        }

        [MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the outer SEQUENCE tag is consumed here and its length bounds the
            // read; otherwise the caller has already read the tag and passes its length in.
            int num;
            if ((@explicit ? 1 : 0) != 0)
            {
                int num2;
                try
                {
                    num2 = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE);
                }
                catch (Asn1Exception x)
                {
                    throw ByteCodeHelper.MapException<Asn1Exception>(x, ByteCodeHelper.MapFlags.NoRemapping);
                }
                num = num2;
            }
            else
            {
                num = implicitLength;
            }
            int limit = num;
            // Clears parts left from an earlier decode, so parts missing from this input stay
            // null.
            this.init();
            // The context limits element matching to the sequence's length, so optional parts
            // beyond its end count as absent.
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, limit);
            IntHolder intHolder = new IntHolder();
            try
            {
                // Class 0, constructed form 32, number 16 is the universal SEQUENCE tag.
                // issuerName decodes with explicit true and reads its own tag, while the tagged
                // parts below decode with explicit false and take their length from intHolder.
                if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
                {
                    this.issuerName = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
                    this.issuerName.decode(buffer, true, intHolder.value);
                }
            }
            catch (Asn1Exception x2)
            {
                throw ByteCodeHelper.MapException<Asn1Exception>(x2, ByteCodeHelper.MapFlags.NoRemapping);
            }
            try
            {
                if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
                {
                    // The byte counts before and after decoding give the bytes actually consumed.
                    // For example, a declared length of 20 with 18 bytes read throws
                    // Asn1InvalidLengthException, unless intHolder holds -9999, which skips the
                    // check.
                    int byteCount = buffer.getByteCount();
                    this.baseCertificateID = new IssuerSerial();
                    this.baseCertificateID.decode(buffer, false, intHolder.value);
                    int num3 = buffer.getByteCount() - byteCount;
                    try
                    {
                        if (num3 != intHolder.value)
                        {
                            if (intHolder.value != -9999)
                            {
                                throw new Asn1InvalidLengthException();
                            }
                        }
                    }
                    catch (Asn1Exception x3)
                    {
                        throw ByteCodeHelper.MapException<Asn1Exception>(x3, ByteCodeHelper.MapFlags.NoRemapping);
                    }
                }
            }
            catch (Asn1Exception x4)
            {
                throw ByteCodeHelper.MapException<Asn1Exception>(x4, ByteCodeHelper.MapFlags.NoRemapping);
            }
            try
            {
                // Same measure-and-compare length check as for [0], applied to context tag [1].
                if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
                {
                    int byteCount2 = buffer.getByteCount();
                    this.objectDigestInfo = new ObjectDigestInfo();
                    this.objectDigestInfo.decode(buffer, false, intHolder.value);
                    int num4 = buffer.getByteCount() - byteCount2;
                    try
                    {
                        if (num4 != intHolder.value)
                        {
                            if (intHolder.value != -9999)
                            {
                                throw new Asn1InvalidLengthException();
                            }
                        }
                    }
                    catch (Asn1Exception x5)
                    {
                        throw ByteCodeHelper.MapException<Asn1Exception>(x5, ByteCodeHelper.MapFlags.NoRemapping);
                    }
                }
            }
            catch (Asn1Exception x6)
            {
                throw ByteCodeHelper.MapException<Asn1Exception>(x6, ByteCodeHelper.MapFlags.NoRemapping);
            }
            // Bytes left in the sequence are rejected only when they start with one of the three
            // known tags, because such an element would be out of order. Any other tag is left
            // unread by this method.
            if (!asn1BerDecodeContext.expired())
            {
                Asn1Tag asn1Tag = buffer.peekTag();
                try
                {
                    if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1))
                    {
                        throw new Asn1SeqOrderException();
                    }
                }
                catch (Asn1Exception x7)
                {
                    throw ByteCodeHelper.MapException<Asn1Exception>(x7, ByteCodeHelper.MapFlags.NoRemapping);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Parts are written in reverse of decode order, and each tag and length goes after its
            // content, because the header needs the content's byte count.
            int num = (@explicit ? 1 : 0);
            int num2 = 0;
            if (this.objectDigestInfo != null)
            {
                int num3 = this.objectDigestInfo.encode(buffer, false);
                // Adds the [1] header bytes to the content count; for example, 30 content bytes
                // with a one-byte tag and a one-byte length give 32.
                num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
                num2 += num3;
            }
            if (this.baseCertificateID != null)
            {
                int num3 = this.baseCertificateID.encode(buffer, false);
                num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
                num2 += num3;
            }
            if (this.issuerName != null)
            {
                // No extra header here: explicit encoding makes GeneralNames write its own
                // SEQUENCE tag, which matches how decode reads it.
                int num3 = this.issuerName.encode(buffer, true);
                num2 += num3;
            }
            if (num != 0)
            {
                // The returned total covers every byte written, and it includes the outer header
                // only when explicit is set.
                num2 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num2);
            }
            return num2;
        }

        /// <summary>
        /// Called by the default constructor and at the start of each decode. Null is the absent
        /// marker that encode and print test.
        /// </summary>
        public virtual void init()
        {
            this.issuerName = null;
            this.baseCertificateID = null;
            this.objectDigestInfo = null;
        }

        /// <summary>
        /// Unlike the default constructor, this one does not call init. Any argument may be null,
        /// which leaves that part out of encode and print.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public V2Form(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuerName_, IssuerSerial baseCertificateID_, ObjectDigestInfo objectDigestInfo_)
        {
            this.issuerName = issuerName_;
            this.baseCertificateID = baseCertificateID_;
            this.objectDigestInfo = objectDigestInfo_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            try
            {
                this.indent(_out, _level);
                _out.println(_varName + V2Form.fieldNames[1]);
                if (this.issuerName != null)
                {
                    this.issuerName.print(_out, V2Form.fieldNames[0], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException x)
            {
                throw ByteCodeHelper.MapException<Asn1InvalidLengthException>(x, ByteCodeHelper.MapFlags.NoRemapping);
            }
            try
            {
                if (this.baseCertificateID != null)
                {
                    this.baseCertificateID.print(_out, V2Form.fieldNames[2], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException x2)
            {
                throw ByteCodeHelper.MapException<Asn1InvalidLengthException>(x2, ByteCodeHelper.MapFlags.NoRemapping);
            }
            try
            {
                if (this.objectDigestInfo != null)
                {
                    this.objectDigestInfo.print(_out, V2Form.fieldNames[3], _level + 1);
                }
            }
            catch (Asn1InvalidLengthException x3)
            {
                throw ByteCodeHelper.MapException<Asn1InvalidLengthException>(x3, ByteCodeHelper.MapFlags.NoRemapping);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Passes the serialization data straight to the base constructor and sets nothing itself.
        /// </summary>
        [HideFromJava]
        protected V2Form(System.Runtime.Serialization.SerializationInfo param1, System.Runtime.Serialization.StreamingContext param2) : base(param1, param2)
        {
        }

        /// <summary>
        /// Runs once before first use: it fills fieldNames through DecodeName and passes
        /// AttrCertByteData.CipherKey to Asn1Type.setKey.
        /// </summary>
        static V2Form()
        {
            string[] names = new string[4];
            names[0] = V2Form.DecodeName("p\u00039[0k>+C0");
            names[1] = V2Form.DecodeName("9\u000b");
            names[2] = V2Form.DecodeName("{\u00119K\u0016|\u0002>G3p\u0013+Z0P4");
            names[3] = V2Form.DecodeName("v\u0012 K6m4#I0j\u0004\u0003@3v");
            V2Form.fieldNames = names;
            Asn1Type.setKey(AttrCertByteData.CipherKey);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its index mod 5 (25, 112, 74, 46, 85), so
        /// index 7 uses 74 and index 9 uses 85. It then interns the result, so equal names share
        /// one instance.
        /// </summary>
        private static string DecodeName(string s)
        {
            char[] chars = s.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                case 0:
                    mask = 25;
                    break;
                case 1:
                    mask = 112;
                    break;
                case 2:
                    mask = 74;
                    break;
                case 3:
                    mask = 46;
                    break;
                default:
                    mask = 85;
                    break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}

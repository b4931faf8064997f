/*
 * Reads a BER-encoded sequence of five required fields into public fields: a product name string,
 * three integers and a named bit list. decode first settles the content length, taking the
 * caller's value under implicit tagging or matching an outer tag otherwise. It then clears every
 * field through init and reads the elements strictly in tag order 0 to 4 through one decode
 * context. Each element's consumed byte count is checked against its stated length. Instances can
 * also be built directly, from ASN.1 objects or from plain values.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
    [Serializable]
    public class FloatLicProductInfo : Asn1Type
    {
        private const long serialVersionUID = 55L;
        public Asn1IA5String productName;
        public Asn1Integer maxSessions;
        public Asn1Integer minVersion;
        public Asn1Integer maxVersion;
        public NamedBitList bitFlags;

        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// All five fields stay null until decode or the caller sets them.
        /// </summary>
        public FloatLicProductInfo()
        {
            init();
        }

        public FloatLicProductInfo(Asn1IA5String productName, Asn1Integer maxSessions, Asn1Integer minVersion, Asn1Integer maxVersion, NamedBitList bitFlags)
        {
            this.productName = productName;
            this.maxSessions = maxSessions;
            this.minVersion = minVersion;
            this.maxVersion = maxVersion;
            this.bitFlags = bitFlags;
        }

        /// <summary>
        /// Plain values are wrapped in new ASN.1 objects, while bitFlags is stored as the same
        /// reference the caller passed.
        /// </summary>
        public FloatLicProductInfo(string productName, long maxSessions, long minVersion, long maxVersion, NamedBitList bitFlags)
        {
            this.productName = new Asn1IA5String(productName);
            this.maxSessions = new Asn1Integer(maxSessions);
            this.minVersion = new Asn1Integer(minVersion);
            this.maxVersion = new Asn1Integer(maxVersion);
            this.bitFlags = bitFlags;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            // Under implicit tagging no outer tag is read, and the caller's implicitLength becomes
            // the content length.
            int explicitFlag = explicitTagging ? 1 : 0;
            var length = explicitFlag == 0 ? implicitLength : Asn1Type.matchTag(buffer, Asn1Tag.azl);
            // Clearing first drops fields left by an earlier decode. If an exception is thrown,
            // the elements decoded before it stay set and the rest remain null.
            init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();
            int startCount, consumed;
            // Tag number 0 must come first. elemLength receives that element's length, and if the
            // element is absent the exception names the missing field.
            if (context.matchElemTag(128, 0, 0, elemLength, true))
            {
                startCount = buffer.getByteCount();
                productName = new Asn1IA5String();
                productName.decode(buffer, false, elemLength.value);
                // The byte count before and after the inner decode gives the bytes actually read.
                // For example, a stated length of 5 with 4 bytes read throws, unless the stated
                // length is -9999.
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, "productName");
            }
            // The same match, decode and length check repeats for tags 1 to 4, and every one of
            // them is required.
            if (context.matchElemTag(128, 0, 1, elemLength, true))
            {
                startCount = buffer.getByteCount();
                maxSessions = new Asn1Integer();
                maxSessions.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, "maxSessions");
            }
            if (context.matchElemTag(128, 0, 2, elemLength, true))
            {
                startCount = buffer.getByteCount();
                minVersion = new Asn1Integer();
                minVersion.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, "minVersion");
            }
            if (context.matchElemTag(128, 0, 3, elemLength, true))
            {
                startCount = buffer.getByteCount();
                maxVersion = new Asn1Integer();
                maxVersion.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, "maxVersion");
            }
            if (context.matchElemTag(128, 0, 4, elemLength, true))
            {
                startCount = buffer.getByteCount();
                bitFlags = new NamedBitList();
                bitFlags.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, "bitFlags");
            }
            // If content remains and its next tag is one of the five already read, the element is
            // repeated or out of order. Other trailing tags are not rejected here.
            if (!context.expired())
            {
                Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(128, 0, 0) || nextTag.equals(128, 0, 1) || nextTag.equals(128, 0, 2) || nextTag.equals(128, 0, 3) || nextTag.equals(128, 0, 4))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // Only explicit tagging with a length of -9999 makes decode match one further tag
            // after the content.
            if (explicitFlag != 0 && length == -9999)
            {
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
        }

        /// <summary>
        /// Both the default constructor and decode call this.
        /// </summary>
        public virtual void init()
        {
            productName = null;
            maxSessions = null;
            minVersion = null;
            maxVersion = null;
            bitFlags = null;
        }

        /// <summary>
        /// The constructor hands info and context only to the base class and sets no fields itself.
        /// </summary>
        [HideFromJava]
        protected FloatLicProductInfo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

/*
 * Models a record of five optional fields and decodes them from a BER buffer in a fixed order.
 * decode first clears every field with Reset. It then tries the tags (128, 32, 0), (128, 32, 1),
 * (128, 32, 2), (128, 0, 3) and (128, 0, 4) in turn, decoding only the fields present. Each
 * decoded field's consumed byte count is checked against its stated length. A field tag still
 * found after this pass is reported as an ordering error, and fields absent from the input stay
 * null.
 */
using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

namespace com.garlabex.asn1j.runtime
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class LicenseRecord : Asn1Type
    {
        /// <summary>
        /// Called by the default constructor and at the start of decode, so a reused instance never
        /// carries fields over from an earlier decode.
        /// </summary>
        public virtual void Reset()
        {
            this.Entries = null;
            this.Details = null;
            this.LicInfo = null;
            this.Quantity = null;
            this.Marker = null;
        }

        [LineNumberTable(new byte[]
        {
            159, 191, 232, 45, 232, 43
        })]
        public LicenseRecord() : base()
        {
            this.Reset();
        }

        [LineNumberTable(new byte[]
        {
            159, 181, 232, 83, 231, 75, 231, 16, 231, 56,
            136, 232, 60
        })]
        public LicenseRecord(ItemList entries, TwoIntegerSequence details, FloatLicInfo licInfo, Asn1Integer quantity, Asn1Null marker) : base()
        {
            this.Entries = entries;
            this.Details = details;
            this.LicInfo = licInfo;
            this.Quantity = quantity;
            this.Marker = marker;
        }

        /// <summary>
        /// Same as the other field constructor, except the quantity is given as a long and wrapped
        /// in a new Asn1Integer.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 165, 232, 88, 199, 231, 16, 231, 89, 237,
            70, 232, 38
        })]
        public LicenseRecord(ItemList entries, TwoIntegerSequence details, FloatLicInfo licInfo, long quantity, Asn1Null marker) : base()
        {
            this.Entries = entries;
            this.Details = details;
            this.LicInfo = licInfo;
            this.Quantity = new Asn1Integer(quantity);
            this.Marker = marker;
        }

        [LineNumberTable(new byte[]
        {
            159, 128, 162, 242, 69, 230, 56, 232, 58, 198,
            245, 50, 232, 72, 235, 77, 243, 71, 235, 16,
            247, 111, 235, 49, 237, 74, 236, 31, 245, 95,
            232, 46, 235, 32, 243, 72, 107, 247, 108, 139,
            237, 73, 236, 56, 245, 36, 232, 28, 235, 160,
            74, 243, 12, 235, 83, 247, 43, 235, 114, 237,
            36, 236, 91, 241, 46, 232, 84, 235, 48, 243,
            53, 235, 73, 247, 35, 235, 113, 241, 22, 136,
            235, 70, 243, 60, 235, 34, 247, 127, 235, 10,
            107, 232, 52, 127, 52, 235, 59, 171, 236, 92
        })]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            int explicitFlag = (explicitTagging ? 1 : 0);
            // With explicit tagging the outer azl tag is matched and its length bounds the record;
            // otherwise implicitLength from the caller is used.
            int length = ((explicitFlag == 0) ? implicitLength : matchTag(buffer, Asn1Tag.azl));
            this.Reset();
            // Bounds field matching to length bytes, so matchElemTag stops reporting fields once
            // the record content is used up.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();
            int start;
            int consumed;
            // Entries is decoded with the field's length as its implicit length. Comparing byte
            // counts before and after catches content that does not fill that length: for example,
            // start 10 and stated length 6 with the count ending at 15 gives consumed 5 and
            // throws.
            if (context.matchElemTag(128, 32, 0, elemLength, true))
            {
                start = buffer.getByteCount();
                this.Entries = new ItemList();
                this.Entries.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - start;
                if (consumed != elemLength.value)
                {
                    if (elemLength.value != -9999)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
                // For a -9999 length the byte check is skipped and the field is instead closed by
                // an azk tag, matched here.
                if (elemLength.value == -9999)
                {
                    matchTag(buffer, Asn1Tag.azk);
                }
            }
            if (context.matchElemTag(128, 32, 1, elemLength, true))
            {
                start = buffer.getByteCount();
                this.Details = new TwoIntegerSequence();
                this.Details.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - start;
                if (consumed != elemLength.value)
                {
                    if (elemLength.value != -9999)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
                if (elemLength.value == -9999)
                {
                    matchTag(buffer, Asn1Tag.azk);
                }
            }
            if (context.matchElemTag(128, 32, 2, elemLength, true))
            {
                start = buffer.getByteCount();
                this.LicInfo = new FloatLicInfo();
                this.LicInfo.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - start;
                if (consumed != elemLength.value)
                {
                    if (elemLength.value != -9999)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
                if (elemLength.value == -9999)
                {
                    matchTag(buffer, Asn1Tag.azk);
                }
            }
            // Unlike the first three fields, Quantity and Marker use 0 as the middle tag value,
            // and no azk tag is matched after them even for a -9999 length.
            if (context.matchElemTag(128, 0, 3, elemLength, true))
            {
                start = buffer.getByteCount();
                this.Quantity = new Asn1Integer();
                this.Quantity.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - start;
                if (consumed != elemLength.value)
                {
                    if (elemLength.value != -9999)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
            }
            if (context.matchElemTag(128, 0, 4, elemLength, true))
            {
                start = buffer.getByteCount();
                this.Marker = new Asn1Null();
                this.Marker.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - start;
                if (consumed != elemLength.value)
                {
                    if (elemLength.value != -9999)
                    {
                        throw new Asn1InvalidLengthException();
                    }
                }
            }
            // Matching only moves forward, so if content remains and starts with one of the five
            // field tags, that field arrived out of order. For example, input with tag 3 then tag
            // 1 fills Quantity, fails to match Marker, then peeks tag 1 here and throws. Any other
            // tag is left unread without error.
            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                if (tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(128, 32, 2) || tag.equals(128, 0, 3) || tag.equals(128, 0, 4))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // The closing azk tag of an explicit outer tag with length -9999 is matched only after
            // all five fields.
            if (explicitFlag != 0)
            {
                if (length == -9999)
                {
                    matchTag(buffer, Asn1Tag.azk);
                }
            }
        }

        /// <summary>
        /// Each of the five fields is null after Reset and whenever its tag is absent from the
        /// decoded input.
        /// </summary>
        public ItemList Entries;

        public TwoIntegerSequence Details;

        public FloatLicInfo LicInfo;

        public Asn1Integer Quantity;

        public Asn1Null Marker;

        private const long serialVersionUID = 55;

        protected LicenseRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

/*
 * Holds a sequence of TaggedSequence elements and fills it from a BER decode buffer. decode reads
 * elements one after another until the decode context for the enclosing length runs out. It
 * collects them in a linked list, then copies them into the Elements array that getLength reports
 * on. The constructors either leave Elements null, allocate an array of a given size, or adopt a
 * caller's array.
 */
using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

namespace com.garlabex.asn1j.runtime
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ItemList : Asn1Type
    {
        /// <summary>
        /// Stays null after the no-argument constructor until decode assigns it; the array
        /// constructor stores the caller's array reference rather than a copy.
        /// </summary>
        public TaggedSequence[] Elements;

        private const long serialVersionUID = 55;

        [LineNumberTable(new byte[]
        {
            159, 145, 232, 74, 231, 58
        })]
        public ItemList() : base()
        {
            this.Elements = null;
        }

        [LineNumberTable(new byte[]
        {
            159, 138, 136, 242, 71, 230, 55, 105, 226, 56,
            233, 59, 240, 72, 231, 75, 235, 49, 169, 233,
            80, 239, 56, 145, 237, 44, 235, 77, 236, 72
        })]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
        {
            int explicitFlag = (explicitTagging ? 1 : 0);
            int stopAtEnd = (Asn1Exception.ShowDecodeOffset ? 1 : 0);
            // With explicit tagging the outer azl tag is matched first and the length it returns
            // bounds the content; otherwise the caller's implicitLength is used as is.
            int length = ((explicitFlag == 0) ? implicitLength : matchTag(buffer, Asn1Tag.azl));
            java.util.LinkedList items = new java.util.LinkedList();
            // The context tracks how much of length remains, so the loop ends once those bytes are
            // consumed, and at once for empty content.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            while (true)
            {
                if (!context.expired())
                {
                    // Each element must carry the tag (128, 32, 0), and the length found there is
                    // handed to TaggedSequence as its implicit length.
                    int elemLength = matchTag(buffer, 128, 32, 0);
                    TaggedSequence element = new TaggedSequence();
                    element.decode(buffer, false, elemLength);
                    items.add(element);
                    // For an element length of -9999 the element is followed by a separate azk
                    // tag, which is matched here before the next element is read.
                    if (elemLength == -9999)
                    {
                        matchTag(buffer, Asn1Tag.azk);
                        if (stopAtEnd != 0)
                        {
                            continue;
                        }
                    }
                    continue;
                }
                break;
            }
            // Sizing the array from the list count means empty content yields a zero-length array
            // rather than leaving Elements null.
            this.Elements = new TaggedSequence[items.size()];
            items.toArray(this.Elements);
            if (explicitFlag != 0)
            {
                // For an explicit outer tag whose length was -9999, a closing azk tag follows the
                // last element and is consumed here.
                if (length == -9999)
                {
                    matchTag(buffer, Asn1Tag.azk);
                }
            }
        }

        [LineNumberTable(new byte[]
        {
            159, 147, 232, 83, 236, 55
        })]
        public ItemList(int size) : base()
        {
            this.Elements = new TaggedSequence[size];
        }

        [LineNumberTable(new byte[]
        {
            159, 162, 232, 50, 231, 60
        })]
        public ItemList(TaggedSequence[] elements) : base()
        {
            this.Elements = elements;
        }

        [LineNumberTable(26)]
        public override int getLength()
        {
            // Reads the array length, so Elements must already be set; after the size constructor
            // this counts the unfilled null slots too.
            return this.Elements.Length;
        }

        protected ItemList(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

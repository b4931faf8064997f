/*
 * A bit string with named positions Bit0 through Bit12, built on Asn1BitString. The default
 * constructor sets the inherited value to a two-byte array, and every other constructor passes its
 * input straight to a base constructor. The static constructor runs Asn1BitString.Warmup once,
 * before the type is first used.
 */
using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

namespace com.garlabex.asn1j.runtime
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class NamedBitList : Asn1BitString
    {
        public static void NoOp()
        {
        }

        /// <summary>
        /// Named indexes 0 to 12 into the bit string; these thirteen positions all fit within two
        /// bytes.
        /// </summary>
        public const int Bit0 = 0;

        public const int Bit1 = 1;

        public const int Bit2 = 2;

        public const int Bit3 = 3;

        public const int Bit4 = 4;

        public const int Bit5 = 5;

        public const int Bit6 = 6;

        public const int Bit7 = 7;

        public const int Bit8 = 8;

        public const int Bit9 = 9;

        public const int Bit10 = 10;

        public const int Bit11 = 11;

        public const int Bit12 = 12;

        private const long serialVersionUID = 55;

        [LineNumberTable(new byte[]
        {
            159, 149, 232, 71, 12
        })]
        public NamedBitList() : base()
        {
            // Two bytes give 16 bit slots, enough to hold every named position from Bit0 to Bit12.
            value = new byte[2];
        }

        [LineNumberTable(new byte[]
        {
            159, 145, 10
        })]
        public NamedBitList(int numbits, byte[] barr) : base(numbits, barr)
        {
        }

        /// <summary>
        /// Treats every bit of the array as significant: a 3-byte array, for example, gives a bit
        /// count of 3 * 8 = 24.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 148, 237, 71
        })]
        public NamedBitList(byte[] barr) : this(barr.Length * 8, barr)
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 153, 233, 58
        })]
        public NamedBitList(bool[] barr) : base(barr)
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 151, 233, 57
        })]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
        public NamedBitList(string str) : base(str)
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 150, 233, 60
        })]
        public NamedBitList(java.util.BitSet bs) : base(bs)
        {
        }

        protected NamedBitList(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        static NamedBitList()
        {
            Asn1BitString.Warmup();
        }
    }
}

/*
 * Defines an ASN.1 BIT STRING with named bit positions 0 to 8 exposed as constants, and builds its
 * value through the base class constructors. Each public constructor sets trimZeroBits, either
 * directly or through a chained constructor. The static constructor calls Asn1BitString.Warmup and
 * then passes a key to setKey before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using java.util;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {

    [Serializable]
    public class ReasonFlags : Asn1BitString {
        private const long serialVersionUID = 55;
        public const int unused = 0;
        public const int keyCompromise = 1;
        public const int cACompromise = 2;
        public const int affiliationChanged = 3;
        public const int superseded = 4;
        public const int cessationOfOperation = 5;
        public const int certificateHold = 6;
        public const int privilegeWithdrawn = 7;
        public const int aACompromise = 8;
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeFlagMetadata() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReasonFlags(bool[] bitValues) : base(bitValues) {
            // The bits come from bitValues through the base constructor, and only trimZeroBits is
            // set here.
            trimZeroBits = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReasonFlags(int numbits_, byte[] data) : base(numbits_, data) {
            trimZeroBits = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReasonFlags() {
            // Two bytes give 16 bits of storage, which is enough for the nine named positions 0 to
            // 8.
            value = new byte[2];
            trimZeroBits = true;
        }

        /// <summary>
        /// The bit count covers every byte, so a 2-byte array gives 16 bits; trimZeroBits is set by
        /// the chained constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReasonFlags(byte[] data) : this(data.Length * 8, data) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
        public ReasonFlags(string value_) : base(value_) {
            trimZeroBits = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReasonFlags(BitSet bitSet) : base(bitSet) {
            trimZeroBits = true;
        }

        static ReasonFlags() {
            Asn1BitString.Warmup();
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        [HideFromJava]
        protected ReasonFlags(SerializationInfo info, StreamingContext context) :
          base(info, context)
        {
        }
    }
}

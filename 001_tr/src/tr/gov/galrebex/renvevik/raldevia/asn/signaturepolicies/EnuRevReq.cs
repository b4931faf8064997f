/*
 * Represents a six-valued ASN.1 enumerated type on top of Asn1Enumerated, with one shared instance
 * per value built in the static constructor. valueOf and the nested Decoder turn an integer into
 * one of those instances. Any value outside 0 to 5 throws Asn1InvalidEnumException, and encode
 * applies the same check before handing off to the base encoder. Display text comes from a Texts
 * table filled through Unscramble, so toString and print rely on the static constructor having
 * run.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
    [Serializable]
    public class EnuRevReq : Asn1Enumerated {
        /// <summary>
        /// The order matters: Texts is filled before any instance exists, and setKey runs before
        /// the six instances and the decoder are created.
        /// </summary>
        static EnuRevReq() {
            Initialize();

            // Indices 0 to 4 and 6 hold value labels, index 5 is the fallback label for unknown
            // values, and index 7 is the separator that print uses.
            Texts = new string[8];
            Texts[0] = Unscramble("\u0019\u000Bm9\u001B");
            Texts[1] = Unscramble(";7");
            Texts[2] = Unscramble("3\f+/!");
            Texts[3] = Unscramble("4\u00187I\u001d");
            Texts[4] = Unscramble(";?1B\u0010");
            Texts[5] = Unscramble("#1A\u0019/?1@\u0018");
            Texts[6] = Unscramble("1;1I1& ");
            Texts[7] = Unscramble("VB%");

            Asn1Type.setKey(SignaturePolicyConstants.EncodedData);

            ClrCheckInstance = new EnuRevReq(_CLRCHECK);
            OcspCheckInstance = new EnuRevReq(_OCSPCHECK);
            BothCheckInstance = new EnuRevReq(_BOTHCHECK);
            EitherCheckInstance = new EnuRevReq(_EITHERCHECK);
            NoCheckInstance = new EnuRevReq(_NOCHECK);
            OtherInstance = new EnuRevReq(_OTHER);
            DecoderInstance = new Decoder();
        }

        // constructors
        protected internal EnuRevReq(int value_) : 
            base(value_) {
        }
        /// <summary>
        /// Returns the shared instance, so 3 gives EitherCheckInstance. A value such as 6 or -1
        /// throws rather than returning null.
        /// </summary>
        public static EnuRevReq valueOf(int _value) {
            switch(_value) {
                case _CLRCHECK: return clrCheck();
                case _OCSPCHECK: return ocspCheck();
                case _BOTHCHECK: return bothCheck();
                case _EITHERCHECK: return eitherCheck();
                case _NOCHECK: return noCheck();
                case _OTHER: return other();
                default: 
                    throw new Asn1InvalidEnumException(_value);
            }
        }

        // enumerated item encode and decode - raw version
        public override int encode(Asn1BerEncodeBuffer buffer, bool explicit_) {
            // Checks the value before anything is written. An instance built with another number
            // through the protected constructor therefore cannot be encoded.
            switch (value) {
                case _CLRCHECK:
                case _OCSPCHECK:
                case _BOTHCHECK:
                case _EITHERCHECK:
                case _NOCHECK:
                case _OTHER:
                    break;
                default:
                    throw new Asn1InvalidEnumException(value);
            }
            return base.encode(buffer, explicit_);
        }

        // enumerated item print
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            indent(_out, _level);        _out.println(_varName + Texts[7] + toString());
        }

        // enumerated item convert to string
        public override string toString() {
            // The labels are not in constant order: _NOCHECK maps to Texts[2] and _OTHER to
            // Texts[0]. An unknown value returns Texts[5] instead of throwing, unlike valueOf and
            // encode.
            switch (value) {
                case _CLRCHECK: return Texts[1];
                case _OCSPCHECK: return Texts[3];
                case _BOTHCHECK: return Texts[4];
                case _EITHERCHECK: return Texts[6];
                case _NOCHECK: return Texts[2];
                case _OTHER: return Texts[0];
                default: return Texts[5];
            }
        }

        // get enumerated items
        public static EnuRevReq clrCheck() {
            return ClrCheckInstance;
        }
        public static EnuRevReq ocspCheck() {
            return OcspCheckInstance;
        }
        public static EnuRevReq bothCheck() {
            return BothCheckInstance;
        }
        public static EnuRevReq eitherCheck() {
            return EitherCheckInstance;
        }
        public static EnuRevReq noCheck() {
            return NoCheckInstance;
        }
        public static EnuRevReq other() {
            return OtherInstance;
        }
    
        // Constant integers
        public const int _CLRCHECK = 0;
        public const int _OCSPCHECK = 1;
        public const int _BOTHCHECK = 2;
        public const int _EITHERCHECK = 3;
        public const int _NOCHECK = 4;
        public const int _OTHER = 5;
        /// <summary>
        /// Each field holds one shared object per constant and is assigned only in the static
        /// constructor. The getter methods and the properties below all return these objects.
        /// </summary>
        internal static readonly EnuRevReq ClrCheckInstance;
        internal static readonly EnuRevReq OcspCheckInstance;
        internal static readonly EnuRevReq BothCheckInstance;
        internal static readonly EnuRevReq EitherCheckInstance;
        internal static readonly EnuRevReq NoCheckInstance;
        internal static readonly EnuRevReq OtherInstance;
        internal static readonly Decoder DecoderInstance;

        // Serializable version identifier
        private const long serialVersionUID = 55L;

        protected internal static EnuRevReq _clrCheck
        {
            get
            {
                return ClrCheckInstance;
            }
        }
        protected internal static EnuRevReq _ocspCheck
        {
            get
            {
                return OcspCheckInstance;
            }
        }
        protected internal static EnuRevReq _bothCheck
        {
            get
            {
                return BothCheckInstance;
            }
        }
        protected internal static EnuRevReq _eitherCheck
        {
            get
            {
                return EitherCheckInstance;
            }
        }
        protected internal static EnuRevReq _noCheck
        {
            get
            {
                return NoCheckInstance;
            }
        }
        protected internal static EnuRevReq _other
        {
            get
            {
                return OtherInstance;
            }
        }

        public class Decoder : java.lang.Object, Asn1BerDecoder {
            // decode method

            public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool explicit_, int implicitLength) {
                // Reads the enumerated integer using explicit_ and implicitLength, then maps it
                // through valueOf, so an undefined value in the input throws.
                return EnuRevReq.valueOf(buffer.decodeEnumValue(explicit_, implicitLength));
            }

        }

        public static Decoder DECODER
        {
            get
            {
                return DecoderInstance;
            }
        }

        /// <summary>
        /// The body is empty. Calling it only forces the static constructor to run if it has not
        /// run yet.
        /// </summary>
        public static void InitializeClass() {
        }

        private static string Unscramble(string text) {
            char[] chars = text.ToCharArray();
            // Each character is XORed with one of five masks chosen by its position modulo 5, so
            // index 7 uses the same mask as index 2.
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0: mask = 118; break;
                    case 1: mask = 127; break;
                    case 2: mask = 5; break;
                    case 3: mask = 92; break;
                    default: mask = 105; break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            // Interning means equal results come back as the same string reference.
            return string.Intern(new string(chars));
        }

        private static String[] Texts;
    }
}

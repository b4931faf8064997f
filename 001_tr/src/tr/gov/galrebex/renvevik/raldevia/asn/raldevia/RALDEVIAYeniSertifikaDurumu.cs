/*
 * Provides BER decoding, encoding and printing for a structure that holds one required enumerated
 * field, durum, whose only accepted values are 0 and 1, each backed by a shared
 * RALDEVIAYeniSertifikaDurumu_durum instance. Decoding reads an optional outer tag, requires a
 * universal ENUMERATED element and maps its integer to one of the two instances through valueOf.
 * Encoding writes that element first and then, when explicit, an outer tag and length sized from
 * it. Each class has a static constructor that fills its private label array through Reveal and
 * passes ByteTable.Data to Asn1Type.setKey.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    [global::System.Serializable]
    public class RALDEVIAYeniSertifikaDurumu : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Required member: encode throws when it is null, and decode throws when its element is
        /// absent, so a value that has been decoded successfully always has it set.
        /// </summary>
        public global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum durum;

        /// <summary>
        /// Labels filled by the static constructor; A[0] is both the missing-field message and the
        /// field label in print, and A[1] follows the variable name on the opening print line.
        /// </summary>
        private static readonly string[] A;

        /// <summary>
        /// The body is empty, but because the class declares an explicit static constructor,
        /// calling this static method forces that constructor to run first.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// Leaves durum null, so this instance must be given a value or decoded before encode will
        /// succeed.
        /// </summary>
        public RALDEVIAYeniSertifikaDurumu()
        {
            this.durum = null;
            this.init();
        }

        /// <summary>
        /// Assigns the argument directly without calling init; passing null gives the same state as
        /// the default constructor.
        /// </summary>
        public RALDEVIAYeniSertifikaDurumu(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum durum_)
        {
            this.durum = null;
            this.durum = durum_;
        }

        /// <summary>
        /// Called at the start of decode so that a value from an earlier decode on the same object
        /// is never carried over.
        /// </summary>
        public virtual void init()
        {
            this.durum = null;
        }

        [global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging, matchTag consumes the outer Asn1Tag.azl header and yields the
            // content length; otherwise the caller's implicitLength bounds the content.
            int tlen = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            this.init();
            // The context limits the following element matching to tlen bytes, and expired later
            // reports whether that content has been used up.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext =
                new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, tlen);
            global::com.garlabex.asn1j.runtime.IntHolder tag = new global::com.garlabex.asn1j.runtime.IntHolder();
            // Tag triple (0, 0, 10) is universal class, primitive form, number 10, the ASN.1
            // ENUMERATED tag; any other first element means the required field is missing.
            if (asn1BerDecodeContext.matchElemTag((short) 0, (short) 0, 10, tag, false))
            {
                // Passes the value that matchElemTag stored in the holder; valueOf then accepts
                // only 0 or 1 and throws Asn1InvalidEnumException for anything else.
                int _tag = buffer.decodeEnumValue(global::com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true, tag.value);
                this.durum = global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum.valueOf(_tag);
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
            }

            // Content left after durum is only checked for a second ENUMERATED element, which is
            // rejected as out of order; content with any other tag is not read here.
            if (!asn1BerDecodeContext.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
                if (asn1Tag.equals((short) 0, (short) 0, 10))
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
            }
        }

        [global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool flag = @explicit;
            int num = 0;
            // Runs before any outer header is written, so a missing durum throws with nothing
            // added to the count.
            if (this.durum != null)
            {
                // The inner element is always encoded with its own ENUMERATED tag, whatever value
                // the caller gave for explicit.
                int t = this.durum.encode(buffer, true);
                num += t;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
            }

            // The outer header wraps the bytes counted so far, so num must hold the full inner
            // size at this point; the returned total covers both the inner element and the header.
            if (flag)
                num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
            return num;
        }

        /// <summary>
        /// Prints the variable name and label, then durum one level deeper, then a closing brace at
        /// the original level; a null durum prints only the two enclosing lines.
        /// </summary>
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            _out.println(new global::java.lang.StringBuilder().append(_varName).append(A[1]).toString());
            if (this.durum != null)
                this.durum.print(_out, A[0], _level + 1);
            this.indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Each character is XORed with one of five keys chosen by its index modulo 5, so index 0
        /// uses 29, index 4 uses 25 and index 5 starts the cycle again with 29; the result is
        /// interned.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 29;
                        break;
                    case 1:
                        key = 74;
                        break;
                    case 2:
                        key = 39;
                        break;
                    case 3:
                        key = 45;
                        break;
                    default:
                        key = 25;
                        break;
                }

                chars[index] = (char) (chars[index] ^ key);
            }

            return string.Intern(new string(chars));
        }

        static RALDEVIAYeniSertifikaDurumu()
        {
            // The labels are built before setKey is called, and both steps complete before any
            // static member of this class can be used.
            A = new string[] { Reveal("y?UXt"), Reveal("=1") };
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
        }

        /// <summary>
        /// Serialization constructor; it keeps no state of its own and hands everything to the base
        /// type.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected RALDEVIAYeniSertifikaDurumu(global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    [global::System.Serializable]
    public class RALDEVIAYeniSertifikaDurumu_durum : global::com.garlabex.asn1j.runtime.Asn1Enumerated
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// The integer codes accepted by valueOf and by encode; every other value is rejected.
        /// </summary>
        public const int _ASKIDA = 0;
        public const int _GECERLI = 1;
        /// <summary>
        /// The shared instances returned by askida, gecerli and valueOf, so decoded values can be
        /// compared by reference.
        /// </summary>
        internal static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum SuspendedInstance;
        internal static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum ValidInstance;
        internal static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum.Decoder DecoderInstance;

        private static readonly string[] A;

        public static void EnsureInitialized()
        {
        }

        public static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum askida()
        {
            return SuspendedInstance;
        }

        public static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum gecerli()
        {
            return ValidInstance;
        }

        /// <summary>
        /// Maps 0 to the suspended instance and 1 to the valid instance; any other integer,
        /// including a negative one, throws with the value widened to long.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1InvalidEnumException"})]
        public static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum valueOf(int _value)
        {
            switch (_value)
            {
                case 0:
                    return askida();
                case 1:
                    return gecerli();
            }

            throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException((long) _value);
        }

        [global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool flag = @explicit;
            // The value is checked before base.encode runs, so an invalid enum writes nothing to
            // the buffer.
            switch (this.value)
            {
                case 0:
                case 1:
                    break;
                default:
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException((long) this.value);
            }

            int num = base.encode(buffer, flag);
            return num;
        }

        /// <summary>
        /// Prints on one line at the given indent: the variable name, the A[0] separator, then the
        /// label from toString.
        /// </summary>
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            this.indent(_out, _level);
            _out.println(new global::java.lang.StringBuilder().append(_varName)
                .append(A[0]).append(this.toString()).toString());
        }

        /// <summary>
        /// Returns A[1] for 0 and A[2] for 1; any other value gets the fallback A[3] instead of an
        /// exception.
        /// </summary>
        public override string toString()
        {
            switch (this.value)
            {
                case 0:
                    return A[1];
                case 1:
                    return A[2];
            }

            return A[3];
        }

        /// <summary>
        /// Protected internal, so code outside the assembly obtains instances only through the
        /// static accessors or by subclassing.
        /// </summary>
        protected internal RALDEVIAYeniSertifikaDurumu_durum(int value_) : base(value_)
        {
        }

        [global::IKVM.Attributes.HideFromJava]
        protected RALDEVIAYeniSertifikaDurumu_durum(global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Same scheme as the outer class's Reveal but with keys 87, 30, 70, 28 and 45 cycling by
        /// index modulo 5.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 87;
                        break;
                    case 1:
                        key = 30;
                        break;
                    case 2:
                        key = 70;
                        break;
                    case 3:
                        key = 28;
                        break;
                    default:
                        key = 45;
                        break;
                }

                chars[index] = (char) (chars[index] ^ key);
            }

            return string.Intern(new string(chars));
        }

        static RALDEVIAYeniSertifikaDurumu_durum()
        {
            // Asn1Enumerated.Initialize is called before anything else in this class's static
            // setup.
            global::com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
            A = new string[] { Reveal("w#f"), Reveal("6m-uI6"), Reveal("0{%y_;w"), Reveal("") };
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
            // The two shared instances are created last, after the labels and setKey are in place.
            SuspendedInstance = new global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum(0);
            ValidInstance = new global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum(1);
            DecoderInstance = new global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum.Decoder();
        }

        protected internal static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum _askida
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return SuspendedInstance; }
        }

        protected internal static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum _gecerli
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return ValidInstance; }
        }

        /// <summary>
        /// Shared stateless decoder; each call returns one of the two shared instances, not a new
        /// object.
        /// </summary>
        public static global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum.Decoder DECODER
        {
            [global::IKVM.Attributes.HideFromJava]
            get { return DecoderInstance; }
        }

        public class Decoder : global::java.lang.Object, global::com.garlabex.asn1j.runtime.Asn1BerDecoder
        {
            [global::IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception",
                "java.io.IOException"})]
            public virtual global::com.garlabex.asn1j.runtime.Asn1Type decode(
                global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit,
                int implicitLength)
            {
                bool flag = @explicit;
                // Reads the enum integer using the caller's explicit flag and implicit length,
                // then valueOf rejects any integer other than 0 or 1.
                return global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAYeniSertifikaDurumu_durum.valueOf(
                    buffer.decodeEnumValue(flag, implicitLength));
            }
        }
    }
}

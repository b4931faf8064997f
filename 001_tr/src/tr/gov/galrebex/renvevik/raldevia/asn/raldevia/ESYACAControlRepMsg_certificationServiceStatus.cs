/*
 * Models an ASN.1 enumerated status whose allowed values are 0, 1 and 2. Each allowed value has
 * one cached instance that is created on demand. valueOf maps an integer to that instance and
 * throws Asn1InvalidEnumException for anything else. The nested Decoder reads a BER enumerated
 * value and passes it through valueOf, so decoding rejects the same values. encode repeats the
 * range check before handing off to the base encoder, and the static constructor fills the string
 * table, clears the caches and creates the shared Decoder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    [Serializable]
    public class ESYACAControlRepMsg_certificationServiceStatus : Asn1Enumerated
    {
        public const int _NOTSTARTED = 0;
        public const int _STARTED = 1;

        public const int _STOPPED = 2;

        /// <summary>
        /// Cached instance for value 0; the static constructor leaves it null, and notstarted()
        /// creates it on its first call.
        /// </summary>
        protected internal static ESYACAControlRepMsg_certificationServiceStatus _notstarted;

        protected internal static ESYACAControlRepMsg_certificationServiceStatus _started;

        protected internal static ESYACAControlRepMsg_certificationServiceStatus _stopped;

        /// <summary>
        /// The static constructor creates this single decoder, and the DECODER property returns it.
        /// </summary>
        internal static ESYACAControlRepMsg_certificationServiceStatus.Decoder DecoderInstance;

        /// <summary>
        /// Built in the static constructor: toString returns entries 1 to 3 for values 0 to 2 and
        /// entry 0 for any other value, and print uses entry 4 between the variable name and the
        /// value.
        /// </summary>
        private static string[] A;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeClass() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ESYACAControlRepMsg_certificationServiceStatus(int value_) : base(value_)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ESYACAControlRepMsg_certificationServiceStatus notstarted()
        {
            // The instance is created only while the cache is empty, so later calls return the
            // same object.
            if ((object) _notstarted == null)
                _notstarted = new ESYACAControlRepMsg_certificationServiceStatus(_NOTSTARTED);
            return _notstarted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ESYACAControlRepMsg_certificationServiceStatus started()
        {
            if ((object) _started == null)
                _started = new ESYACAControlRepMsg_certificationServiceStatus(_STARTED);
            return _started;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ESYACAControlRepMsg_certificationServiceStatus stopped()
        {
            if ((object) _stopped == null)
                _stopped = new ESYACAControlRepMsg_certificationServiceStatus(_STOPPED);
            return _stopped;
        }

        public override string toString()
        {
            // A value outside 0 to 2 does not throw here; it falls through to A[0].
            switch (value)
            {
                case _NOTSTARTED:
                    return A[1];
                case _STARTED:
                    return A[2];
                case _STOPPED:
                    return A[3];
                default:
                    return A[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ESYACAControlRepMsg_certificationServiceStatus valueOf(int _value)
        {
            // For example, valueOf(1) returns started(), while valueOf(3) or valueOf(-1) throws
            // with the value widened to long.
            switch (_value)
            {
                case _NOTSTARTED:
                    return notstarted();
                case _STARTED:
                    return started();
                case _STOPPED:
                    return stopped();
                default:
                    throw new Asn1InvalidEnumException((long) _value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // The check runs before base.encode, so an invalid value throws before this call
            // writes anything to the buffer.
            if (value != _NOTSTARTED && value != _STARTED && value != _STOPPED)
                throw new Asn1InvalidEnumException((long) value);
            return base.encode(buffer, @explicit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            // Indents according to level, then prints one line made of the variable name, A[4] and
            // the toString text.
            this.indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(A[4]).append(this.toString()).toString());
        }

        private static string Decrypt(string text)
        {
            char[] chars = text.ToCharArray();
            // Each character is XORed with a mask chosen by its index modulo 5, so the masks
            // repeat every five characters; for example, index 7 gives 7 % 5 = 2, which selects
            // mask 21.
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 17;
                        break;
                    case 1:
                        mask = 32;
                        break;
                    case 2:
                        mask = 21;
                        break;
                    case 3:
                        mask = 59;
                        break;
                    default:
                        mask = 103;
                        break;
                }
                chars[index] = (char) (chars[index] ^ mask);
            }
            // Interning makes equal results share one string instance.
            return string.Intern(new string(chars));
        }

        static ESYACAControlRepMsg_certificationServiceStatus()
        {
            // Runs the base class's static setup before any field of this class is assigned.
            Asn1Enumerated.Initialize();
            string[] strings = new string[5];
            strings[0] = Decrypt("DnQ~!XnP\u007F");
            strings[1] = Decrypt("");
            strings[2] = Decrypt("bTtI\u0013tD");
            strings[3] = Decrypt("bTzK\u0017tD");
            strings[4] = Decrypt("1\u001D5");
            A = strings;
            // With the caches cleared, each factory method builds its instance on first use.
            _notstarted = null;
            _started = null;
            _stopped = null;
            DecoderInstance = new ESYACAControlRepMsg_certificationServiceStatus.Decoder();
        }

        /// <summary>
        /// Deserialization constructor that passes the serialized data straight to the base class.
        /// </summary>
        [HideFromJava]
        protected ESYACAControlRepMsg_certificationServiceStatus(SerializationInfo param0, StreamingContext param1) : base(param0, param1)
        {
        }

        public static ESYACAControlRepMsg_certificationServiceStatus.Decoder DECODER
        {
            [HideFromJava]
            get
            {
                return DecoderInstance;
            }
        }

        public class Decoder : java.lang.Object, Asn1BerDecoder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Decoder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
            {
                // Reads the raw enumerated integer using the explicit flag and implicit length,
                // then maps it through valueOf, so an unknown value throws instead of producing an
                // instance.
                return ESYACAControlRepMsg_certificationServiceStatus.valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
            }
        }
    }
}

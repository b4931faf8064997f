/*
 * Models a three-valued ASN.1 enumerated type with codes 0, 1 and 2. Each code has one shared
 * instance, made in the static constructor. valueOf and the nested Decoder map an integer to one
 * of these instances and reject every other code. encode checks the same range before handing off
 * to the base Asn1Enumerated encoder. toString and print turn the code into text through a label
 * table, which the static constructor fills before any instance is created.
 */
#pragma warning disable 1717
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{

    [System.Serializable()]
    public class RALDEVIASertifikaIptalTalep_islemTipi : com.garlabex.asn1j.runtime.Asn1Enumerated
    {
        private const long serialVersionUID = 55L;
        public const int _ASKIYAAL = 0;

        public const int _ASKIDANINDIR = 1;

        public const int _IPTAL = 2;

        /// <summary>
        /// These are the shared instances for codes 0, 1 and 2, assigned once in the static
        /// constructor. Suspend, askidanIndir, iptal, valueOf, the decoder and the protected
        /// getters all hand out these objects instead of constructing new ones.
        /// </summary>
        internal static readonly tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi SuspendInstance;

        internal static readonly tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi ResumeInstance;

        internal static readonly tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi RevokeInstance;

        /// <summary>
        /// This is the single decoder instance, exposed through the DECODER getter.
        /// </summary>
        internal static readonly tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.Decoder DecoderInstance;

        /// <summary>
        /// The sequence loops in RALDEVIASertifikaIptalTalep_kartSeriNo read this flag. While it is
        /// false, those do-while loops end only at their break condition; when it is true, they
        /// stop after one pass.
        /// </summary>
        public static bool StopLoop;

        /// <summary>
        /// Holds five texts filled by DecodeLabel in the static constructor. toString picks one by
        /// code, and print puts Labels[4] between the variable name and the value text.
        /// </summary>
        private static readonly string[] Labels;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics()
        {
        }

        public override int getValue()
        {
            return value;
        }

        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi Suspend()
        {
            return SuspendInstance;
        }

        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi askidanIndir()
        {
            return ResumeInstance;
        }

        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi iptal()
        {
            return RevokeInstance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1InvalidEnumException" })]
        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi valueOf(int _value)
        {
            // Maps a raw code to its shared instance, so valueOf(2) returns RevokeInstance. Any
            // other code, such as 3 or -1, throws Asn1InvalidEnumException carrying that code.
            switch (_value)
            {
                case _ASKIYAAL:
                    return Suspend();

                case _ASKIDANINDIR:
                    return askidanIndir();

                case _IPTAL:
                    return iptal();

                default:
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidEnumException(_value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int explicitTag = @explicit ? 1 : 0;
            // The range check runs before the base encoder is called, so an out-of-range value
            // such as 3 throws without this method writing anything to the buffer.
            if (value != _ASKIYAAL && value != _ASKIDANINDIR && value != _IPTAL)
            {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidEnumException(value);
            }
            int length = base.encode(buffer, explicitTag != 0 ? true : false);
            return length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, global::System.String _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + Labels[4] + toString());
        }

        public override global::System.String toString()
        {
            // Codes map to labels out of array order: 0 to Labels[2], 1 to Labels[0] and 2 to
            // Labels[3]. Any other value falls back to Labels[1] instead of throwing, so print
            // still produces text for an unchecked value.
            switch (value)
            {
                case _ASKIYAAL:
                    return Labels[2];

                case _ASKIDANINDIR:
                    return Labels[0];

                case _IPTAL:
                    return Labels[3];

                default:
                    return Labels[1];
            }
        }

        /// <summary>
        /// Being protected internal, this constructor leaves outside code with the shared instances
        /// from the factory methods, unless that code subclasses the type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RALDEVIASertifikaIptalTalep_islemTipi(int value_) : base(value_)
        {
        }

        /// <summary>
        /// Restores a label by XOR-ing each character with a mask chosen by index % 5, so the mask
        /// pattern repeats every five characters. For example, indexes 0, 5 and 10 share the first
        /// mask, and indexes 4 and 9 share the last. The result is interned, so equal labels share
        /// one string object.
        /// </summary>
        private static string DecodeLabel(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 61;
                        break;
                    case 1:
                        mask = 97;
                        break;
                    case 2:
                        mask = 50;
                        break;
                    case 3:
                        mask = 39;
                        break;
                    default:
                        mask = 5;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Runs once before the type is first used. It builds Labels first, then passes
        /// ByteTable.Data to Asn1Type.setKey, and only after that creates the three shared
        /// instances and the decoder.
        /// </summary>
        static RALDEVIASertifikaIptalTalep_islemTipi()
        {
            com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
            Labels = new string[]
            {
                DecodeLabel("\u0011x$\u0010w\u0001}~rx\u0006c\u0007I\u0002~e\u0011Hx|Hiv\u000bL\u0011"),
                DecodeLabel("h/vbCt/wc"),
                DecodeLabel("\\\u0012YN|\\ ^"),
                DecodeLabel("T\u0011FFi"),
                DecodeLabel("\u001D\\\u0012")
            };
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
            SuspendInstance = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi(_ASKIYAAL);
            ResumeInstance = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi(_ASKIDANINDIR);
            RevokeInstance = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi(_IPTAL);
            DecoderInstance = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.Decoder();
        }

        [IKVM.Attributes.HideFromJavaAttribute()]
        protected RALDEVIASertifikaIptalTalep_islemTipi(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
        {
        }

        /// <summary>
        /// These protected internal getters return the same shared instances as Suspend,
        /// askidanIndir and iptal.
        /// </summary>
        protected internal static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi SuspendOperation
        {
            [IKVM.Attributes.HideFromJavaAttribute()]
            get
            {
                return SuspendInstance;
            }
        }

        protected internal static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi _askidanIndir
        {
            [IKVM.Attributes.HideFromJavaAttribute()]
            get
            {
                return ResumeInstance;
            }
        }

        protected internal static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi _iptal
        {
            [IKVM.Attributes.HideFromJavaAttribute()]
            get
            {
                return RevokeInstance;
            }
        }

        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.Decoder DECODER
        {
            [IKVM.Attributes.HideFromJavaAttribute()]
            get
            {
                return DecoderInstance;
            }
        }

        public class Decoder : com.garlabex.asn1j.runtime.Asn1BerDecoder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Decoder()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
            public virtual com.garlabex.asn1j.runtime.Asn1Type decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
            {
                int explicitTag = @explicit ? 1 : 0;
                // Reads the enumerated integer and passes it through valueOf, so a decoded 1
                // yields ResumeInstance. An unknown code throws Asn1InvalidEnumException instead
                // of producing a new object.
                return valueOf(buffer.decodeEnumValue(explicitTag != 0 ? true : false, implicitLength));
            }
        }
    }

}

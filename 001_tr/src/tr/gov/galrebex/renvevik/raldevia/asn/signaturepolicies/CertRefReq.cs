/*
 * Represents an ASN.1 enumerated value that accepts exactly two codes, 1 and 2, each held as a
 * shared instance built once in the static constructor. Values come in through valueOf or through
 * the nested Decoder, which reads a BER enumerated code from a buffer and passes it to valueOf, so
 * decoding returns one of the two shared objects or throws. Encoding checks the code again before
 * handing the buffer to the base encoder. The static constructor fills the Names string table
 * before it creates the instances, and toString and print read from that table.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
    using Modifiers = global::IKVM.Attributes.Modifiers;
    
    
    [global::System.Serializable()]
    public class CertRefReq : global::com.garlabex.asn1j.runtime.Asn1Enumerated
    {
        [global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] Names;
        
        private const long serialVersionUID = ((long)(55L));
        
        /// <summary>
        /// The switches in toString, valueOf and encode use the literal numbers 1 and 2, not these
        /// constants, so changing a code here also means changing those switches.
        /// </summary>
        public const int _SIGNERONLY = 1;
        
        public const int _FULLPATH = 2;
        
        /// <summary>
        /// Created once in the static constructor and returned by signerOnly, valueOf(1) and
        /// _signerOnly, so all three give callers the same object.
        /// </summary>
        internal static CertRefReq SignerOnlyInstance;
        
        internal static CertRefReq FullPathInstance;
        
        internal static CertRefReq.Decoder DecoderInstance;
        
        /// <summary>
        /// The body is empty, so calling this only forces the static constructor to run and set up
        /// Names, both instances and the decoder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public static void EnsureLoaded()
        {
        }
        
        public static CertRefReq signerOnly()
        {
            return SignerOnlyInstance;
        }
        
        public static CertRefReq fullPath()
        {
            return FullPathInstance;
        }
        
        public override string toString()
        {
            // Index order does not follow code order: code 1 reads Names[0], code 2 reads
            // Names[2], and any other value falls back to Names[1].
            switch (value)
            {
                case 1:
                {
                    return Names[0];
                }

                case 2:
                {
                    return Names[2];
                }

                default:
                {
                    return Names[1];
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal CertRefReq(int value_)
            : base(value_)
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1InvalidEnumException")]
        public static CertRefReq valueOf(int _value)
        {
            // Returns a shared instance for a raw code rather than building a new one; for
            // example, valueOf(2) returns the same object as fullPath(), while valueOf(3) throws
            // with 3 widened to a long.
            switch (_value)
            {
                case 1:
                {
                    return signerOnly();
                }

                case 2:
                {
                    return fullPath();
                }

                default:
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException((long)_value);
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception")]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Rejects any code other than 1 or 2 before the base class writes anything to the
            // buffer.
            if (value != 1 && value != 2)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException((long)value);
            }
            return base.encode(buffer, @explicit);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            // Writes the indentation for the nesting level first, then a single line made of the
            // variable name, the Names[3] separator and the toString text.
            indent(_out, _level);
            _out.println(new global::java.lang.StringBuilder().append(_varName).append(Names[3]).append(toString()).toString());
        }
        
        /// <summary>
        /// XORs each character with a mask chosen by its position modulo 5 (72, 105, 56, 57 or 55),
        /// so the masks repeat every five characters; index 7, for instance, gives 7 % 5 = 2 and
        /// mask 56. The result is interned, so equal results share one string instance.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                    {
                        mask = 72;
                        break;
                    }
                    
                    case 1:
                    {
                        mask = 105;
                        break;
                    }
                    
                    case 2:
                    {
                        mask = 56;
                        break;
                    }
                    
                    case 3:
                    {
                        mask = 57;
                        break;
                    }
                    
                    default:
                    {
                        mask = 55;
                        break;
                    }
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        static CertRefReq()
        {
            // Runs before Names and the instances are set, so the base class is initialized first.
            global::com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
            string[] names = new string[4];
            names[0] = Reveal(";\0_WR:&VUN");
            names[1] = Reveal("\u001D'||q\u0001'}}");
            names[2] = Reveal(".\u001CTUg)\u001DP");
            names[3] = Reveal("hT\u0018");
            // Names is assigned only after all four entries are filled.
            Names = names;
            // Passes SignaturePolicyConstants.EncodedData to Asn1Type.setKey before any instance
            // of this class is created.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
            // The instances are built after Names is set, so toString and print can read the table
            // when called on them.
            SignerOnlyInstance = new CertRefReq(1);
            FullPathInstance = new CertRefReq(2);
            DecoderInstance = new CertRefReq.Decoder();
        }
        
        /// <summary>
        /// Serialization constructor that passes its data straight to the base class.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava()]
        protected CertRefReq(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e)
            : base(d, e)
        {
        }
        
        /// <summary>
        /// Returns the same object as signerOnly().
        /// </summary>
        [global::IKVM.Attributes.Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
        protected internal static CertRefReq _signerOnly
        {
            [global::IKVM.Attributes.HideFromJava()]
            get
            {
                return SignerOnlyInstance;
            }
        }
        
        [global::IKVM.Attributes.Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
        protected internal static CertRefReq _fullPath
        {
            [global::IKVM.Attributes.HideFromJava()]
            get
            {
                return FullPathInstance;
            }
        }
        
        [global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static CertRefReq.Decoder DECODER
        {
            [global::IKVM.Attributes.HideFromJava()]
            get
            {
                return DecoderInstance;
            }
        }
        
        public class Decoder : global::java.lang.Object, global::com.garlabex.asn1j.runtime.Asn1BerDecoder
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Decoder()
            {
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException")]
            public virtual global::com.garlabex.asn1j.runtime.Asn1Type decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
            {
                // Reads the enumerated code, passing explicit and implicitLength on unchanged,
                // then maps it through valueOf, so an unknown code raises Asn1InvalidEnumException
                // instead of producing a new instance.
                return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.CertRefReq.valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
            }
        }
    }
}

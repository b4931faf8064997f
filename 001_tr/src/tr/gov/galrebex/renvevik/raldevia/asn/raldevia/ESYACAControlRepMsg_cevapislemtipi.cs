/*
 * Represents a four-valued ASN.1 enumerated type from 0 to 3 that is encoded and decoded with BER.
 * Each valid number maps to one shared instance, which the static constructor creates and which
 * valueOf, the static accessors and the protected properties all return. The nested Decoder reads
 * the number from a BER buffer and passes it to valueOf, so values outside 0 to 3 are rejected on
 * both decoding and encoding. Printable names come from the Texts table, which the static
 * constructor fills by running DecodeText over fixed strings.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.io;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
    public class ESYACAControlRepMsg_cevapislemtipi : Asn1Enumerated
    {
        private const global::System.Int64 serialVersionUID = 55;
		/// <summary>
		/// These four codes are the only values valueOf, encode and the named cases of toString
		/// accept; any other number is rejected or falls to the default text.
		/// </summary>
		public const int _SIFRECOZME = 0;
        public const int _SLOTSECPAROLAGIR = 1;
        public const int _MESAJGOSTER = 2;
        public const int _ONAYISTE = 3;

        /// <summary>
        /// Each instance is assigned once by the static constructor and reused, so every call for
        /// the same code returns the same object.
        /// </summary>
        internal static ESYACAControlRepMsg_cevapislemtipi SifreCozmeValue;
        internal static ESYACAControlRepMsg_cevapislemtipi SlotSecParolaGirValue;
        internal static ESYACAControlRepMsg_cevapislemtipi MesajGosterValue;
        internal static ESYACAControlRepMsg_cevapislemtipi OnayIsteValue;
        internal static ESYACAControlRepMsg_cevapislemtipi.Decoder DecoderInstance;
		
		/// <summary>
		/// Holds six entries, indexed directly by toString and print, so its order must not change
		/// without updating those indexes.
		/// </summary>
		private static string[] Texts;
		
		/// <summary>
		/// Maps a raw number to its shared instance, so decoded values never create new objects;
		/// for example, 2 returns MesajGosterValue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1InvalidEnumException" })] public static ESYACAControlRepMsg_cevapislemtipi valueOf(int _value)
        {
            ESYACAControlRepMsg_cevapislemtipi result;
            switch (_value)
            {
            case 0:
                {
                    result = sifrecozme();
                    return result;
                }

            case 1:
                {
                    result = slotsecparolagir();
                    return result;
                }
            case 2:
                {
                    result = mesajGoster();
                    return result;
                }

            case 3:
                {
                    result = onayIste();
                    return result;
                }

            default:
                {
                    // The exception takes a long, so the int is widened before throwing.
                    long _value_ = _value;
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException(_value_);
                }
            }
        }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })] public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool _explicit)
        {
            // Checks the inherited value before writing, so an instance built through the
            // protected constructor with an out-of-range number cannot be encoded.
            if (this.value != 0 && this.value != 1 && this.value != 2 && this.value != 3)
            {
                long invalidValue = this.value;
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException(invalidValue);
            }
            // Returns the length the base encoder reports, after the range check has passed.
            int length = base.encode(buffer, _explicit);
            return length;
        }
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, global::System.String _varName, int _level)
        {
            // Indents to the given nesting level, then writes the variable name, the separator
            // from Texts[5] and the name from toString on one line.
            this.indent(_out, _level);
            _out.println(_varName + Texts[5] + this.toString());
        }

        /// <summary>
        /// Each of these four accessors returns the instance the static constructor stored, and
        /// returns null if it is called before that constructor has run.
        /// </summary>
        public static ESYACAControlRepMsg_cevapislemtipi sifrecozme()
        {
            return SifreCozmeValue;
        }

        public static ESYACAControlRepMsg_cevapislemtipi slotsecparolagir()
        {
            return SlotSecParolaGirValue;
        }

        public static ESYACAControlRepMsg_cevapislemtipi mesajGoster()
        {
            return MesajGosterValue;
        }

        public static ESYACAControlRepMsg_cevapislemtipi onayIste()
        {
            return OnayIsteValue;
        }
        
        /// <summary>
        /// The indexes are not in code order. Code 2 reads Texts[4] and code 3 reads Texts[3], so a
        /// value of 3 returns the fourth decoded entry.
        /// </summary>
        public override string toString()
        {
            string result;
            switch (this.value)
            {
            case 0:
                {
                    result = Texts[0];
                    return result;
                }

            case 1:
                {
                    result = Texts[1];
                    return result;
                }

            case 2:
                {
                    result = Texts[4];
                    return result;
                }

            case 3:
                {
                    result = Texts[3];
                    return result;
                }

            // Any code outside 0 to 3 returns Texts[2] instead of throwing, unlike valueOf and
            // encode.
            default:
                {
                    result = Texts[2];
                    return result;
                }
            }
        }
        
		/// <summary>
		/// Passes the number to the base type unchecked; only encode and valueOf enforce the 0 to 3
		/// range.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal ESYACAControlRepMsg_cevapislemtipi(int value_) : base(value_)
        {
        }
        
        /// <summary>
        /// Restores an instance from .NET serialization data through the base type.
        /// </summary>
        [HideFromJava]
		protected ESYACAControlRepMsg_cevapislemtipi(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
        {
        }
        
        /// <summary>
        /// These properties return the same four shared instances as the public accessors.
        /// </summary>
        protected internal static ESYACAControlRepMsg_cevapislemtipi _sifrecozme
        {
            [HideFromJava]
			get
            {
                return SifreCozmeValue;
            }
        }
		
        protected internal static ESYACAControlRepMsg_cevapislemtipi _slotsecparolagir
        {
            [HideFromJava]
			get {
                return SlotSecParolaGirValue;
            }
        }
        
        protected internal static ESYACAControlRepMsg_cevapislemtipi _mesajGoster
        {
            [HideFromJava]
			get {
                return MesajGosterValue;
            }
        }
        
        protected internal static ESYACAControlRepMsg_cevapislemtipi _onayIste
        {
            [HideFromJava]
			get
            {
                return OnayIsteValue;
            }
        }
        
        /// <summary>
        /// Returns the single shared decoder created by the static constructor.
        /// </summary>
        public static ESYACAControlRepMsg_cevapislemtipi.Decoder DECODER
        {
            [HideFromJava]
			get {
                return DecoderInstance;
            }
        }

        /// <summary>
        /// Each character is XORed with a key that cycles every five positions. For example, index
        /// 7 gives 7 % 5 = 2, so the key is 63. Applying it twice restores the input, and an empty
        /// input gives an empty result.
        /// </summary>
        private static string DecodeText(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                case 0:
                    key = 34;
                    break;
                case 1:
                    key = 77;
                    break;
                case 2:
                    key = 63;
                    break;
                case 3:
                    key = 70;
                    break;
                default:
                    key = 93;
                    break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            // Interning makes equal decoded texts share one string instance.
            return string.Intern(new string(chars));
        }
        
        /// <summary>
        /// The order matters here: Texts is filled before any instance exists, and Asn1Type.setKey
        /// receives ByteTable.Data before the four values and the decoder are created.
        /// </summary>
        static ESYACAControlRepMsg_cevapislemtipi()
        {
			Asn1Enumerated.Initialize();
			Texts = new string[]
			{
				DecodeText("Q$Y48A\"E+8"),
				DecodeText("Q!P2.G.O'/M!^!4P"),
				DecodeText(""),
				DecodeText("M#^?\u0014Q9Z"),
				DecodeText("O(L'7e\"L28P"),
				DecodeText("\u0002p\u001F")
			};
			Asn1Type.setKey(ByteTable.Data);
			SifreCozmeValue = new ESYACAControlRepMsg_cevapislemtipi(0);
			SlotSecParolaGirValue = new ESYACAControlRepMsg_cevapislemtipi(1);
			MesajGosterValue = new ESYACAControlRepMsg_cevapislemtipi(2);
			OnayIsteValue = new ESYACAControlRepMsg_cevapislemtipi(3);
			DecoderInstance = new ESYACAControlRepMsg_cevapislemtipi.Decoder();
        }
		
		/// <summary>
		/// The decoder has no fields of its own, so one shared instance serves every caller.
		/// </summary>
		public class Decoder : java.lang.Object, global::com.garlabex.asn1j.runtime.Asn1BerDecoder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Decoder()
            {
            }
			
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })] public virtual global::com.garlabex.asn1j.runtime.Asn1Type decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)
            {
                // Reads the enumerated number with the explicit-tag flag and implicit length, and
                // valueOf then throws Asn1InvalidEnumException for anything outside 0 to 3.
                return ESYACAControlRepMsg_cevapislemtipi.valueOf(buffer.decodeEnumValue(_explicit, implicitLength));
            }
        }
    }
}

/*
 * Models an ASN.1 enumerated value that may only be 0, 1 or 2, each backed by one shared instance
 * built in the static constructor. valueOf maps an integer to the matching shared instance and
 * throws for anything else. encode checks the range again before handing off to the base BER
 * encoder. The nested Decoder reads a raw enum value from a BER buffer and passes it through
 * valueOf, so decoding yields the same shared instances. toString and print take their text from a
 * string table that is rebuilt when the class is first initialised.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class CertInfoReq : Asn1Enumerated
	{
		private const long serialVersionUID = 55L;

		public const int _NONE = 0;

		public const int _SIGNERONLY = 1;

		public const int _FULLPATH = 2;

		internal static CertInfoReq NoneValue;

		internal static CertInfoReq SignerOnlyValue;

		internal static CertInfoReq FullPathValue;

		internal static CertInfoReq.Decoder DecoderValue;

		/// <summary>
		/// Holds five labels, restored in the static constructor: entry 0 is the separator used by
		/// print, entry 1 is the fallback for out-of-range values, and entries 2 to 4 are the
		/// labels for the three valid values.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		public static CertInfoReq none()
		{
			return CertInfoReq.NoneValue;
		}

		public static CertInfoReq signerOnly()
		{
			return CertInfoReq.SignerOnlyValue;
		}

		public static CertInfoReq fullPath()
		{
			return CertInfoReq.FullPathValue;
		}

		public override string toString()
		{
			// The table is not in value order: value 2 uses A[2], while 0 and 1 use A[3] and A[4].
			// Any other value falls back to A[1] instead of throwing, unlike encode and valueOf.
			switch (value)
			{
			case 0:
				return A[3];
			case 1:
				return A[4];
			case 2:
				return A[2];
			default:
				return A[1];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal CertInfoReq(int value_) : base(value_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1InvalidEnumException"
		})]
		public static CertInfoReq valueOf(int _value)
		{
			// Returns the shared instances, so results of valueOf can be compared by reference.
			// For example, 3 or -1 throws Asn1InvalidEnumException carrying that value.
			switch (_value)
			{
			case 0:
				return CertInfoReq.none();
			case 1:
				return CertInfoReq.signerOnly();
			case 2:
				return CertInfoReq.fullPath();
			default:
				throw new Asn1InvalidEnumException((long)_value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// An out-of-range value is rejected here, before the base encoder writes anything to
			// the buffer.
			switch (value)
			{
			case 0:
			case 1:
			case 2:
				return base.encode(buffer, @explicit);
			default:
				throw new Asn1InvalidEnumException(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the indentation for the level, then the variable name, the A[0] separator and
			// the label from toString, all on one line.
			_out.println(new java.lang.StringBuilder().append(_varName).append(CertInfoReq.A[0]).append(toString()).toString());
		}

		private static int ScrambleKey(int index)
		{
			// The key repeats every five positions. For example, index 7 gives 7 % 5 = 2 and so
			// key 12. Indexes are never negative here, because Unscramble counts up from zero.
			switch (index % 5)
			{
			case 0:
				return 4;
			case 1:
				return 44;
			case 2:
				return 12;
			case 3:
				return 103;
			default:
				return 87;
			}
		}

		private static string Unscramble(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				// XOR with the same position key is its own inverse, so each character is turned
				// back into its stored form. The result is interned.
				chars[i] = (char)(chars[i] ^ ScrambleKey(i));
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		static CertInfoReq()
		{
			Asn1Enumerated.Initialize();
			// The label table is filled before any instance is created, so toString and print work
			// as soon as the shared values exist.
			string[] array = new string[5];
			array[0] = Unscramble("$\u0011,");
			array[1] = Unscramble("QbH\"\u0011MbI#");
			array[2] = Unscramble("bY`\u000B\u0007eXd");
			array[3] = Unscramble("jCb\u0002");
			array[4] = Unscramble("wEk\t2vcb\u000B.");
			CertInfoReq.A = array;
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
			CertInfoReq.NoneValue = new CertInfoReq(0);
			CertInfoReq.SignerOnlyValue = new CertInfoReq(1);
			CertInfoReq.FullPathValue = new CertInfoReq(2);
			CertInfoReq.DecoderValue = new CertInfoReq.Decoder();
		}

		[HideFromJava]
		protected CertInfoReq(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// These properties, like none, signerOnly and fullPath, return the same three instances.
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static CertInfoReq NoneInstance
		{
			[HideFromJava]
			get
			{
				return CertInfoReq.NoneValue;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static CertInfoReq _signerOnly
		{
			[HideFromJava]
			get
			{
				return CertInfoReq.SignerOnlyValue;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static CertInfoReq _fullPath
		{
			[HideFromJava]
			get
			{
				return CertInfoReq.FullPathValue;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static CertInfoReq.Decoder DECODER
		{
			[HideFromJava]
			get
			{
				return CertInfoReq.DecoderValue;
			}
		}

		public class Decoder : java.lang.Object, Asn1BerDecoder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Decoder()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception",
				"java.io.IOException"
			})]
			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				// Because the result goes through valueOf, a decoded value outside 0 to 2 throws
				// rather than producing a new instance.
				int explicitFlag = (@explicit ? 1 : 0);
				return CertInfoReq.valueOf(buffer.decodeEnumValue(explicitFlag != 0, implicitLength));
			}
		}
	}
}

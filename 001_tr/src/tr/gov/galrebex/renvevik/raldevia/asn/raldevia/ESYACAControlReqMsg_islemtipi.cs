/*
 * Represents an ASN.1 ENUMERATED field with eight legal values, 0 through 7, each backed by one
 * shared instance created in the static constructor. Callers get instances through valueOf, the
 * named factory methods or the matching static properties, which all return those same objects.
 * The nested Decoder reads a value from a BER buffer and passes it through valueOf. Encode checks
 * the range before delegating to the base encoder, so both decoding and encoding reject anything
 * outside 0 to 7. Display text comes from a table built at class load by XOR-unmasking string
 * literals.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
	public class ESYACAControlReqMsg_islemtipi : Asn1Enumerated
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Wire values for the eight members; valueOf, encode and toString all assume this
		/// contiguous 0 to 7 range.
		/// </summary>
		public const int _INITCA = 0;
		public const int _STARTCA = 1;
		public const int _STOPCA = 2;
		public const int _STARTCRLSERVICE = 3;
		public const int _STOPCRLSERVICE = 4;
		public const int _GETSTATUS = 5;
		public const int _ONAYLANDI = 6;
		public const int _REDDEDILDI = 7;
		/// <summary>
		/// Shared instances, one per value, assigned once in the static constructor; valueOf, the
		/// factory methods and the properties return these rather than building new objects.
		/// </summary>
		internal static ESYACAControlReqMsg_islemtipi InitCaItem;
		internal static ESYACAControlReqMsg_islemtipi StartCaItem;
		internal static ESYACAControlReqMsg_islemtipi StopCaItem;
		internal static ESYACAControlReqMsg_islemtipi StartCrlServiceItem;
		internal static ESYACAControlReqMsg_islemtipi StopCrlServiceItem;
		internal static ESYACAControlReqMsg_islemtipi GetStatusItem;
		internal static ESYACAControlReqMsg_islemtipi ApprovedItem;
		internal static ESYACAControlReqMsg_islemtipi RejectedItem;
		/// <summary>
		/// Single decoder created in the static constructor and handed out by DECODER.
		/// </summary>
		internal static ESYACAControlReqMsg_islemtipi.Decoder DecoderInstance;
		/// <summary>
		/// Ten display strings filled by the static constructor; print uses index 0 as a separator
		/// and toString picks from indices 1 to 9.
		/// </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Texts;
		/// <summary>
		/// Has no body; calling it forces the static constructor to run, because C# runs a type's
		/// static constructor before any of its static methods execute.
		/// </summary>
		public static void EnsureInitialized()
		{
		}
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1InvalidEnumException"
		})]
		public static ESYACAControlReqMsg_islemtipi valueOf(int _value)
		{
			// Maps each wire value to its shared instance; for example, 3 returns
			// StartCrlServiceItem. Any other integer, such as -1 or 8, falls through to the throw,
			// widened to long for the exception.
			switch (_value)
			{
			case 0:
				return ESYACAControlReqMsg_islemtipi.initCA();
			case 1:
				return ESYACAControlReqMsg_islemtipi.startCA();
			case 2:
				return ESYACAControlReqMsg_islemtipi.stopCA();
			case 3:
				return ESYACAControlReqMsg_islemtipi.startCRLService();
			case 4:
				return ESYACAControlReqMsg_islemtipi.stopCRLService();
			case 5:
				return ESYACAControlReqMsg_islemtipi.getStatus();
			case 6:
				return ESYACAControlReqMsg_islemtipi.onaylandi();
			case 7:
				return ESYACAControlReqMsg_islemtipi.reddedildi();
			}
			long value = (long)_value;
			throw new Asn1InvalidEnumException(value);
		}
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// An instance whose value lies outside 0 to 7 fails here instead of being written; for
			// example, value 8 throws Asn1InvalidEnumException and nothing reaches the buffer.
			if (this.value < _INITCA || this.value > _REDDEDILDI)
			{
				long invalidValue = this.value;
				throw new Asn1InvalidEnumException(invalidValue);
			}
			return base.encode(buffer, @explicit);
		}
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Writes one indented line: the variable name, the separator at Texts[0], then the
			// label from toString.
			base.indent(_out, _level);
			_out.println(_varName + ESYACAControlReqMsg_islemtipi.Texts[0] + this.toString());
		}
		public static ESYACAControlReqMsg_islemtipi initCA()
		{
			return ESYACAControlReqMsg_islemtipi.InitCaItem;
		}
		public static ESYACAControlReqMsg_islemtipi startCA()
		{
			return ESYACAControlReqMsg_islemtipi.StartCaItem;
		}
		public static ESYACAControlReqMsg_islemtipi stopCA()
		{
			return ESYACAControlReqMsg_islemtipi.StopCaItem;
		}
		public static ESYACAControlReqMsg_islemtipi startCRLService()
		{
			return ESYACAControlReqMsg_islemtipi.StartCrlServiceItem;
		}
		public static ESYACAControlReqMsg_islemtipi stopCRLService()
		{
			return ESYACAControlReqMsg_islemtipi.StopCrlServiceItem;
		}
		public static ESYACAControlReqMsg_islemtipi getStatus()
		{
			return ESYACAControlReqMsg_islemtipi.GetStatusItem;
		}
		public static ESYACAControlReqMsg_islemtipi onaylandi()
		{
			return ESYACAControlReqMsg_islemtipi.ApprovedItem;
		}
		public static ESYACAControlReqMsg_islemtipi reddedildi()
		{
			return ESYACAControlReqMsg_islemtipi.RejectedItem;
		}
		public override string toString()
		{
			// Texts is not in value order, so each case names its own index; for example, value 2
			// reads Texts[8]. A value outside 0 to 7 returns the fallback at Texts[4] instead of
			// throwing.
			switch (this.value)
			{
			case 0:
				return ESYACAControlReqMsg_islemtipi.Texts[5];
			case 1:
				return ESYACAControlReqMsg_islemtipi.Texts[6];
			case 2:
				return ESYACAControlReqMsg_islemtipi.Texts[8];
			case 3:
				return ESYACAControlReqMsg_islemtipi.Texts[2];
			case 4:
				return ESYACAControlReqMsg_islemtipi.Texts[9];
			case 5:
				return ESYACAControlReqMsg_islemtipi.Texts[7];
			case 6:
				return ESYACAControlReqMsg_islemtipi.Texts[3];
			case 7:
				return ESYACAControlReqMsg_islemtipi.Texts[1];
			}
			return ESYACAControlReqMsg_islemtipi.Texts[4];
		}
		/// <summary>
		/// The static constructor uses this to build the eight shared instances; it passes the
		/// value to the base type with no range check of its own.
		/// </summary>
		protected internal ESYACAControlReqMsg_islemtipi(int value) : base(value)
		{
		}
		static ESYACAControlReqMsg_islemtipi()
		{
			// Order here: base-type initialization, then the text table, then setKey, then the
			// eight instances and the decoder.
			Asn1Enumerated.Initialize();
			string[] texts = new string[10];
			texts[0] = ESYACAControlReqMsg_islemtipi.Unscramble("\\b'");
			texts[1] = ESYACAControlReqMsg_islemtipi.Unscramble("\u000E:c[g\u00186k[k");
			texts[2] = ESYACAControlReqMsg_islemtipi.Unscramble("\u000F+fMv?\rKlg\u000E)n\\g");
			texts[3] = ESYACAControlReqMsg_islemtipi.Unscramble("\u00131fFn\u001D1cV");
			texts[4] = ESYACAControlReqMsg_islemtipi.Unscramble(")\u0011CzD5\u0011B{");
			texts[5] = ESYACAControlReqMsg_islemtipi.Unscramble("\u00151nKA=");
			texts[6] = ESYACAControlReqMsg_islemtipi.Unscramble("\u000F+fMv?\u001E");
			texts[7] = ESYACAControlReqMsg_islemtipi.Unscramble("\u001B:slv\u001D+rL");
			texts[8] = ESYACAControlReqMsg_islemtipi.Unscramble("\u000F+hOA=");
			texts[9] = ESYACAControlReqMsg_islemtipi.Unscramble("\u000F+hOA.\u0013TZp\n6dZ");
			ESYACAControlReqMsg_islemtipi.Texts = texts;
			Asn1Type.setKey(ByteTable.Data);
			ESYACAControlReqMsg_islemtipi.InitCaItem = new ESYACAControlReqMsg_islemtipi(0);
			ESYACAControlReqMsg_islemtipi.StartCaItem = new ESYACAControlReqMsg_islemtipi(1);
			ESYACAControlReqMsg_islemtipi.StopCaItem = new ESYACAControlReqMsg_islemtipi(2);
			ESYACAControlReqMsg_islemtipi.StartCrlServiceItem = new ESYACAControlReqMsg_islemtipi(3);
			ESYACAControlReqMsg_islemtipi.StopCrlServiceItem = new ESYACAControlReqMsg_islemtipi(4);
			ESYACAControlReqMsg_islemtipi.GetStatusItem = new ESYACAControlReqMsg_islemtipi(5);
			ESYACAControlReqMsg_islemtipi.ApprovedItem = new ESYACAControlReqMsg_islemtipi(6);
			ESYACAControlReqMsg_islemtipi.RejectedItem = new ESYACAControlReqMsg_islemtipi(7);
			ESYACAControlReqMsg_islemtipi.DecoderInstance = new ESYACAControlReqMsg_islemtipi.Decoder();
		}
		/// <summary>
		/// XORs each character with a mask that repeats every five positions, then interns the
		/// result; for example, the character at index 7 uses MaskFor(7), where 7 % 5 = 2 selects
		/// mask 7. Running the same transform twice restores the input, since XOR undoes itself.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ ESYACAControlReqMsg_islemtipi.MaskFor(i));
			}
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// Five-step mask cycle, so positions 0, 5 and 10 share one mask. A negative index would
		/// give a negative remainder and land in the default branch.
		/// </summary>
		private static int MaskFor(int index)
		{
			switch (index % 5)
			{
			case 0:
				return 124;
			case 1:
				return 95;
			case 2:
				return 7;
			case 3:
				return 63;
			default:
				return 2;
			}
		}
		/// <summary>
		/// Deserialization path; it restores state through the base type and bypasses valueOf, so
		/// the object it creates is a new one, not one of the shared instances.
		/// </summary>
		[HideFromJava]
		protected ESYACAControlReqMsg_islemtipi(SerializationInfo _info, StreamingContext _context) : base(_info, _context)
		{
		}
		/// <summary>
		/// These properties mirror the factory methods and return the same shared instances.
		/// </summary>
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _initCA
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.InitCaItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _startCA
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.StartCaItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _stopCA
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.StopCaItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _startCRLService
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.StartCrlServiceItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _stopCRLService
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.StopCrlServiceItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _getStatus
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.GetStatusItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _onaylandi
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.ApprovedItem;
			}
		}
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAControlReqMsg_islemtipi _reddedildi
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.RejectedItem;
			}
		}
		/// <summary>
		/// Returns the one shared Decoder; Decoder declares no fields, so a single instance serves
		/// every call.
		/// </summary>
		[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ESYACAControlReqMsg_islemtipi.Decoder DECODER
		{
			[HideFromJava]
			get
			{
				return ESYACAControlReqMsg_islemtipi.DecoderInstance;
			}
		}
		public class Decoder : java.lang.Object, Asn1BerDecoder
		{
			public Decoder()
			{
			}
			[ThrowsAttribute(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception",
				"java.io.IOException"
			})]
			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				// The flag is turned into an int and back before being passed on. decodeEnumValue
				// yields the raw integer and valueOf maps it to a shared instance, so a decoded
				// value outside 0 to 7 throws Asn1InvalidEnumException.
				int num = @explicit ? 1 : 0;
				return ESYACAControlReqMsg_islemtipi.valueOf(buffer.decodeEnumValue(num != 0, implicitLength));
			}
		}
	}
}

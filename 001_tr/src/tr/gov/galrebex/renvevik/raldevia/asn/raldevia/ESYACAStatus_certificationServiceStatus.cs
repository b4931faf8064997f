/*
 * Implements an ASN.1 enumerated type with three allowed values, 0, 1 and 2, each backed by a
 * shared instance that the static constructor creates. The nested Decoder reads an integer from a
 * BER buffer and passes it to valueOf, so decoded values resolve to those shared instances and
 * anything outside 0–2 is rejected. Encoding checks the same range before delegating to the base
 * class. Text output comes from a label table that the static constructor unmasks before it
 * creates the instances.
 */
using System;
using com.garlabex.asn1j.runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.io;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
	public class ESYACAStatus_certificationServiceStatus : Asn1Enumerated
	{
		/// <summary>
		/// Keeps no state, so the single instance exposed through DECODER can serve every decode.
		/// </summary>
		public class Decoder : java.lang.Object, Asn1BerDecoder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Decoder()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[] {
				"com.garlabex.asn1j.runtime.Asn1Exception",
				"java.io.IOException"
			})]
			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				int num = (@explicit ? 1 : 0);
				// decodeEnumValue supplies the raw integer, and valueOf turns it into a shared
				// instance. For example, 1 yields StartedSingleton, while 5 throws
				// Asn1InvalidEnumException.
				return ESYACAStatus_certificationServiceStatus.valueOf(buffer.decodeEnumValue(num != 0, implicitLength));
			}
		}

		/// <summary>
		/// Unmask cycles through this key by character index modulo its length of five.
		/// </summary>
		private static readonly int[] MaskKey = new int[] { 91, 69, 118, 93, 46 };

		private const long serialVersionUID = 55L;

		public const int _NOTSTARTED = 0;

		public const int _STARTED = 1;

		public const int _STOPPED = 2;

		/// <summary>
		/// Assigned once in the static constructor. valueOf, the factory methods and the protected
		/// properties all return these objects.
		/// </summary>
		internal static ESYACAStatus_certificationServiceStatus NotStartedSingleton;

		internal static ESYACAStatus_certificationServiceStatus StartedSingleton;

		internal static ESYACAStatus_certificationServiceStatus StoppedSingleton;

		internal static ESYACAStatus_certificationServiceStatus.Decoder DecoderSingleton;

		/// <summary>
		/// Holds the labels read by toString and print. The static constructor fills it, and the
		/// index order does not follow the enum values.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] FILTER;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1InvalidEnumException"
		})]
		public static ESYACAStatus_certificationServiceStatus valueOf(int _value)
		{
			switch (_value)
			{
			case 0:
				return notstarted();
			case 1:
				return started();
			case 2:
				return stopped();
			default:
				throw new Asn1InvalidEnumException(_value);
			}
		}

		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = (@explicit ? 1 : 0);
			// Rejects values outside 0–2 before any bytes are written, matching the set that
			// valueOf accepts, so encode and decode agree.
			switch (value)
			{
			case 0:
			case 1:
			case 2:
				return base.encode(buffer, num != 0);
			default:
				throw new Asn1InvalidEnumException(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Writes the indentation, then the variable name, the separator from FILTER[4] and the
			// value's label.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(ESYACAStatus_certificationServiceStatus.FILTER[4]).append(toString()).toString());
		}

		public static ESYACAStatus_certificationServiceStatus notstarted()
		{
			return ESYACAStatus_certificationServiceStatus.NotStartedSingleton;
		}

		public static ESYACAStatus_certificationServiceStatus started()
		{
			return ESYACAStatus_certificationServiceStatus.StartedSingleton;
		}

		public static ESYACAStatus_certificationServiceStatus stopped()
		{
			return ESYACAStatus_certificationServiceStatus.StoppedSingleton;
		}

		public override string toString()
		{
			// Value 0 maps to index 3, 1 to index 0, 2 to index 2 and any other value to index 1.
			// Unlike encode, an out-of-range value returns a label instead of throwing.
			switch (value)
			{
			case 0:
				return ESYACAStatus_certificationServiceStatus.FILTER[3];
			case 1:
				return ESYACAStatus_certificationServiceStatus.FILTER[0];
			case 2:
				return ESYACAStatus_certificationServiceStatus.FILTER[2];
			default:
				return ESYACAStatus_certificationServiceStatus.FILTER[1];
			}
		}

		/// <summary>
		/// Instances built here are separate objects from the singletons, even when they hold the
		/// same value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ESYACAStatus_certificationServiceStatus(int value_)
			: base(value_)
		{
		}

		static ESYACAStatus_certificationServiceStatus()
		{
			// The base class is initialized first, before this class builds its labels or
			// instances.
			Asn1Enumerated.Initialize();
			FILTER = new string[] {
				Unmask("(1\u0017/Z>!"),
				Unmask(""),
				Unmask("(1\u0019-^>!"),
				Unmask("5*\u0002.Z:7\u00028J"),
				Unmask("{xV")
			};
			// Runs before the instances are created.
			Asn1Type.setKey(ByteTable.Data);
			// The labels are already built here, so these instances can be printed as soon as they
			// exist.
			NotStartedSingleton = new ESYACAStatus_certificationServiceStatus(0);
			StartedSingleton = new ESYACAStatus_certificationServiceStatus(1);
			StoppedSingleton = new ESYACAStatus_certificationServiceStatus(2);
			DecoderSingleton = new ESYACAStatus_certificationServiceStatus.Decoder();
		}

		/// <summary>
		/// XORs each character with MaskKey[i % 5], so index 7 uses the third key entry. Because
		/// XOR undoes itself, masking and unmasking are the same operation. Interning makes equal
		/// results share one string.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ MaskKey[i % MaskKey.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The serialization constructor hands restoration entirely to the base class.
		/// </summary>
		[HideFromJava]
		protected ESYACAStatus_certificationServiceStatus(SerializationInfo __info, StreamingContext __context)
			: base(__info, __context)
		{
		}

		/// <summary>
		/// Returns the same object as notstarted().
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAStatus_certificationServiceStatus _notstarted
		{
			[HideFromJava]
			get
			{
				return ESYACAStatus_certificationServiceStatus.NotStartedSingleton;
			}
		}

		/// <summary>
		/// Returns the same object as started().
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAStatus_certificationServiceStatus _started
		{
			[HideFromJava]
			get
			{
				return ESYACAStatus_certificationServiceStatus.StartedSingleton;
			}
		}

		/// <summary>
		/// Returns the same object as stopped().
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static ESYACAStatus_certificationServiceStatus _stopped
		{
			[HideFromJava]
			get
			{
				return ESYACAStatus_certificationServiceStatus.StoppedSingleton;
			}
		}

		/// <summary>
		/// Every caller receives the one Decoder created in the static constructor.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ESYACAStatus_certificationServiceStatus.Decoder DECODER
		{
			[HideFromJava]
			get
			{
				return ESYACAStatus_certificationServiceStatus.DecoderSingleton;
			}
		}
	}
}

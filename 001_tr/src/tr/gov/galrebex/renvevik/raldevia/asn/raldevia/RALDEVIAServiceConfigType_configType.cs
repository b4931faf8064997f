/*
 * Defines a four-value ASN.1 enumerated type with codes 0 to 3, built on the asn1j runtime's
 * Asn1Enumerated. The static constructor fills a display-string table, creates one shared instance
 * per code and creates a nested BER decoder, and valueOf maps an integer onto those instances.
 * Decoding reads an enum value from the buffer and passes it through valueOf. encode checks the
 * stored value before handing off to the base encoder, so both directions reject codes outside 0
 * to 3 with Asn1InvalidEnumException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using Modifiers = IKVM.Attributes.Modifiers;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    [Serializable]
	public class RALDEVIAServiceConfigType_configType : com.garlabex.asn1j.runtime.Asn1Enumerated
    {
		private const long serialVersionUID = 55L;
		/// <summary>
		/// These codes match the values passed to the constructor in the static constructor and the
		/// cases in valueOf, encode and toString.
		/// </summary>
		public const int _UNDEFINED_ = 0;
		public const int _RALDEVIA = 1;
		public const int _MOBIL = 2;
		public const int _EKK = 3;
		internal static RALDEVIAServiceConfigType_configType UndefinedInstance;
	    internal static RALDEVIAServiceConfigType_configType RaldeviaInstance;
		internal static RALDEVIAServiceConfigType_configType MobilInstance;
		internal static RALDEVIAServiceConfigType_configType EkkInstance;
		
		internal static RALDEVIAServiceConfigType_configType.Decoder decoderInstance;
		
		/// <summary>
		/// Display strings read by print and toString; the static constructor fills the table
		/// before it creates any instance.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] A;

		static RALDEVIAServiceConfigType_configType()
		{
			// The runtime's enumerated-type setup runs before this type builds its own table and
			// instances.
			com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
			A = new string[]
			{
				Reveal("Q%\u007F"),
				Reveal("\u0014k&{"),
				Reveal("$V\u001B_`8V\u001A^"),
				Reveal(""),
				Reveal("\u0014s4"),
				Reveal("\u001Cw=sJ")
			};
			com.garlabex.asn1j.runtime.Asn1Type.setKey(ByteTable.Data);
			// Each code gets exactly one instance, and valueOf, the accessor methods and the
			// properties all return these objects, so every lookup of a given code yields the same
			// reference.
			UndefinedInstance = new RALDEVIAServiceConfigType_configType(0);
			RaldeviaInstance = new RALDEVIAServiceConfigType_configType(1);
			MobilInstance = new RALDEVIAServiceConfigType_configType(2);
			EkkInstance = new RALDEVIAServiceConfigType_configType(3);
			decoderInstance = new RALDEVIAServiceConfigType_configType.Decoder();
		}

		/// <summary>
		/// Each character is XORed with a mask picked by its index mod 5 from the cycle 113, 24,
		/// 95, 26, 38, so index 7 uses 7 % 5 = 2 and mask 95. The result is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 113;
					break;
				case 1:
					mask = 24;
					break;
				case 2:
					mask = 95;
					break;
				case 3:
					mask = 26;
					break;
				default:
					mask = 38;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
        /// <summary>
        /// The body is empty, but because the type declares a static constructor, calling any
        /// static member such as this one makes that constructor run if it has not run yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeEnum() {}
		
		public static RALDEVIAServiceConfigType_configType undefined_() {
			return UndefinedInstance;
		}
		
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1InvalidEnumException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static RALDEVIAServiceConfigType_configType valueOf(int _value) {
			// For example, valueOf(2) returns the instance created with 2, while 4 or -1 throws.
			switch (_value) {
				case 0:
					return undefined_();
				case 1:
					return Raldevia();
				case 2:
					return mobil();
				case 3:
					return Ekk();
				default:
					throw new com.garlabex.asn1j.runtime.Asn1InvalidEnumException(_value);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool @flag = @explicit;
			// The protected constructor accepts any int, so this check stops an out-of-range value
			// from reaching the base encoder.
			switch (base.value)
			{
				case 0:
				case 1:
				case 2:
				case 3:
					return base.encode(buffer, @flag);
				default:
					throw new com.garlabex.asn1j.runtime.Asn1InvalidEnumException(base.value);
			}
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level) {
			// Writes the indentation, then one line made of the variable name, the A[0] separator
			// and the toString text.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder() .append(_varName) .append(A[0]) .append(toString()).toString());
		}

		public static RALDEVIAServiceConfigType_configType Raldevia()
		{
			return RaldeviaInstance;
		}

		public static RALDEVIAServiceConfigType_configType mobil()
		{
			return MobilInstance;
		}

		public static RALDEVIAServiceConfigType_configType Ekk()
		{
			return EkkInstance;
		}

		public override string toString()
		{
			// Codes select table entries out of order (0 to A[3], 1 to A[1], 2 to A[5], 3 to
			// A[4]). Any other value falls back to A[2].
			switch (value)
			{
			case 0:
				return A[3];
			case 1:
				return A[1];
			case 2:
				return A[5];
			case 3:
				return A[4];
			default:
				return A[2];
			}
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal RALDEVIAServiceConfigType_configType(int value_)
            : base(value_)
		{
		}

		/// <summary>
		/// Serialization constructor; it passes the data straight to the base class.
		/// </summary>
		[HideFromJava]
		protected RALDEVIAServiceConfigType_configType(SerializationInfo d, StreamingContext e)
            : base(d, e)
		{
		}

		/// <summary>
		/// These properties return the same shared instances as the static accessor methods.
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected static internal RALDEVIAServiceConfigType_configType _undefined_
		{
			[HideFromJava]
			get { return UndefinedInstance; }
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected static internal RALDEVIAServiceConfigType_configType RaldeviaValue
		{
			[HideFromJava]
			get { return RaldeviaInstance; }
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected static internal RALDEVIAServiceConfigType_configType _mobil
		{
			[HideFromJava]
			get { return MobilInstance; }
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected static internal RALDEVIAServiceConfigType_configType EkkValue
		{
			[HideFromJava]
			get { return EkkInstance; }
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Decoder DECODER
		{
			[HideFromJava]
			get { return decoderInstance; }
		}

		public class Decoder : java.lang.Object, com.garlabex.asn1j.runtime.Asn1BerDecoder
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			public Decoder()
			{
			}

			[Throws(new [] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
            [MethodImpl(MethodImplOptions.NoInlining)]
			public virtual com.garlabex.asn1j.runtime.Asn1Type decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				bool @flag = @explicit;
				// The conditional passes @explicit through unchanged. Routing the decoded integer
				// through valueOf means an unknown code throws instead of producing a new
				// instance.
				return valueOf(buffer.decodeEnumValue((@flag ? 1 : 0) != 0, implicitLength));
			}
		}
	}
}

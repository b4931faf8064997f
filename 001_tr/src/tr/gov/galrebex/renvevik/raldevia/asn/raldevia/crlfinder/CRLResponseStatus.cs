/*
 * Models an ASN.1 enumerated status with four codes, 0 to 3, and builds one shared instance for
 * each code in the static constructor. Decoding goes through the nested Decoder, which reads an
 * enumerated value from a BER buffer and maps it through valueOf. Encoding checks that the code is
 * in range before handing off to the base class. Display text comes from a string table that the
 * static constructor decodes once, so toString and print rely on that constructor having run.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder
{
	using System;
	using System.Runtime.Serialization;
	using global::com.garlabex.asn1j.runtime;
	using global::java.io;

	[Serializable]
	public class CRLResponseStatus : Asn1Enumerated
	{
		/// <summary>
		/// Stateless BER decoder, so the single DecoderInstance can be reused for every decode.
		/// </summary>
		public class Decoder : global::java.lang.Object, Asn1BerDecoder
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Decoder()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				// Any code outside 0 to 3 makes valueOf throw Asn1InvalidEnumException instead of
				// returning a status.
				return valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
			}
		}

		private const long serialVersionUID = 55L;

		public const int _SUCCESSFUL = 0;

		public const int _NORESULT = 1;

		public const int _MALFORMEDREQUEST = 2;

		public const int _INTERNALERROR = 3;

		internal static CRLResponseStatus SuccessfulValue;

		internal static CRLResponseStatus NoResultValue;

		internal static CRLResponseStatus MalformedRequestValue;

		internal static CRLResponseStatus InternalErrorValue;

		internal static Decoder DecoderInstance;

		public static bool Enabled;

		private static string[] Texts;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Initialize4()
		{
		}

		static CRLResponseStatus()
		{
			Asn1Enumerated.Initialize();
			// Texts is filled before the four instances are created, and DecoderInstance is
			// created last.
			string[] texts = new string[6];
			texts[0] = DecodeText("okdq#hd|Q#tjb");
			texts[1] = DecodeText("hjBq\"sid");
			texts[2] = DecodeText("kd|r>thup\u0003cteq\"r");
			texts[3] = DecodeText("upsw4uvva=");
			texts[4] = DecodeText("SKTQ\u0017OKUP");
			texts[5] = DecodeText("&80");
			Texts = texts;
			Asn1Type.setKey(CrlFinderTables.Table);
			SuccessfulValue = new CRLResponseStatus(0);
			NoResultValue = new CRLResponseStatus(1);
			MalformedRequestValue = new CRLResponseStatus(2);
			InternalErrorValue = new CRLResponseStatus(3);
			DecoderInstance = new Decoder();
		}

		/// <summary>
		/// XORs each character with a mask picked by its position modulo 5 (6, 5, 16, 20, 81), so
		/// the pattern repeats every five characters; applying it twice returns the input.
		/// </summary>
		private static string DecodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// Example: index 7 gives 7 % 5 = 2, so that character is XORed with 16.
				switch (index % 5)
				{
				case 0:
					mask = 6;
					break;
				case 1:
					mask = 5;
					break;
				case 2:
					mask = 16;
					break;
				case 3:
					mask = 20;
					break;
				default:
					mask = 81;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning makes each decoded text share the pooled instance of an equal string.
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1InvalidEnumException" })]
		public static CRLResponseStatus valueOf(int _value)
		{
			// Returns the shared instance for each code; for example, valueOf(2) yields
			// MalformedRequestValue, while 4 or -1 throws.
			switch (_value)
			{
			case 0:
				return successful();
			case 1:
				return noResult();
			case 2:
				return malformedRequest();
			case 3:
				return internalError();
			default:
				throw new Asn1InvalidEnumException(_value);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The protected constructor accepts any int, so out-of-range codes are rejected here
			// before the base class writes them.
			switch (value)
			{
			case 0:
			case 1:
			case 2:
			case 3:
				return base.encode(buffer, @explicit);
			default:
				throw new Asn1InvalidEnumException(value);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Writes one line at the given indent level: the variable name, then Texts[5], then
			// this value's toString text.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Texts[5]).append(toString()).toString());
		}

		public static CRLResponseStatus successful()
		{
			return SuccessfulValue;
		}

		public static CRLResponseStatus noResult()
		{
			return NoResultValue;
		}

		public static CRLResponseStatus malformedRequest()
		{
			return MalformedRequestValue;
		}

		public static CRLResponseStatus internalError()
		{
			return InternalErrorValue;
		}

		public override string toString()
		{
			// The table index does not follow the code: code 0 uses Texts[3] and code 3 uses
			// Texts[0], while any other code falls back to Texts[4] instead of throwing.
			switch (value)
			{
			case 0:
				return Texts[3];
			case 1:
				return Texts[1];
			case 2:
				return Texts[2];
			case 3:
				return Texts[0];
			default:
				return Texts[4];
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal CRLResponseStatus(int value_)
			: base(value_)
		{
		}

		public override int getValue()
		{
			return value;
		}

		/// <summary>
		/// These getters return the same shared instances as the public factory methods above.
		/// </summary>
		protected internal static CRLResponseStatus _successful
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return SuccessfulValue;
			}
		}

		protected internal static CRLResponseStatus _noResult
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return NoResultValue;
			}
		}

		protected internal static CRLResponseStatus _malformedRequest
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return MalformedRequestValue;
			}
		}

		protected internal static CRLResponseStatus _internalError
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return InternalErrorValue;
			}
		}

		public static Decoder DECODER
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return DecoderInstance;
			}
		}

		/// <summary>
		/// Deserialization passes the stored state to the base class, so an instance created this
		/// way is separate from the shared instances returned by valueOf.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected CRLResponseStatus(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

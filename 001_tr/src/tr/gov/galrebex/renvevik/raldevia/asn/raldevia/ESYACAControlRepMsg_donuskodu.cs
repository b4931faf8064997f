/*
 * Models a three-valued ASN.1 enumerated code (0, 1, 2) on top of the runtime's Asn1Enumerated
 * base. The static constructor fills a label table and creates one shared instance per value.
 * valueOf, the named accessors and the protected properties all hand out those shared instances.
 * encode rejects any other value before delegating to the base BER encoder. The nested Decoder
 * reads an enumerated integer from a BER buffer and maps it back through valueOf, and toString and
 * print turn the value into a label from the table.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{ 

	[Serializable]
	public class ESYACAControlRepMsg_donuskodu : global::com.garlabex.asn1j.runtime.Asn1Enumerated
	{
		private const long serialVersionUID = 55L;
		public const int _SUCCESS = 0;
		public const int _FAILURE = 1;
		public const int _NEEDMOREINFO = 2;
		/// <summary>
		/// Created once in the static constructor; valueOf and the accessors return these, so two
		/// results for the same code are the same object.
		/// </summary>
		internal static ESYACAControlRepMsg_donuskodu SuccessInstance;
		internal static ESYACAControlRepMsg_donuskodu FailureInstance;
		internal static ESYACAControlRepMsg_donuskodu NeedMoreInfoInstance;
		internal static ESYACAControlRepMsg_donuskodu.Decoder DecoderInstance;
		/// <summary>
		/// Holds five labels set in the static constructor: toString picks one of indices 0 to 3 by
		/// value, and print puts index 4 between the variable name and that label.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[]
			Labels;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void StaticInit()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1InvalidEnumException"
			})]
		public static ESYACAControlRepMsg_donuskodu valueOf(int _value)
		{
			// Values 0, 1 and 2 map to the shared instances; any other value, such as 3 or -1,
			// throws Asn1InvalidEnumException.
			switch (_value)
			{
				case 0:
					return success();
				case 1:
					return failure();
				case 2:
					return needmoreinfo();
				default:
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException( _value );
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception"
			})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The protected constructor accepts any int, so an instance built with, say, 5 would
			// reach this point; it is refused here instead of being encoded.
			if (value != 0 && value != 1 && value != 2)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException( value );
			}

			return
				base.encode( buffer, @explicit );
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// indent writes the nesting for _level first, so the line reads as name, then
			// Labels[4], then the label from toString.
			indent( _out, _level );

			_out.println(
				new java.lang.StringBuilder().append( _varName ).append( Labels[4] )
					.append( toString() ).toString() );
		}

		public static ESYACAControlRepMsg_donuskodu success()
		{
			return SuccessInstance;
		}

		public static ESYACAControlRepMsg_donuskodu failure()
		{
			return FailureInstance;
		}

		public static ESYACAControlRepMsg_donuskodu needmoreinfo()
		{
			return NeedMoreInfoInstance;
		}

		public override string toString()
		{
			// The mapping is not in index order: 0 gives Labels[1], 1 gives Labels[3] and 2 gives
			// Labels[0]. Any other value falls back to Labels[2] instead of throwing.
			switch (value)
			{
				case 0:
					return Labels[ 1 ];
				case 1:
					return Labels[ 3 ];
				case 2:
					return Labels[ 0 ];
				default:
					return Labels[ 2 ];
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal ESYACAControlRepMsg_donuskodu(int value_) : base( value_ )
		{
		}

		static ESYACAControlRepMsg_donuskodu()
		{
			global::com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
			Labels = new string[]
			{
				Reveal( "\0S|@>\u0001D|M=\u0008Y" ),
				Reveal( "\u001DCzG6\u001DE" ),
				Reveal( ";x]a\u0015'x\\`" ),
				Reveal( "\u0008WpH&\u001CS" ),
				Reveal( "N\u000B9" )
			};
			// The instances are created only after Labels is filled, so toString on any of them
			// finds the table already set.
			Asn1Type.setKey( ByteTable.Data );
			SuccessInstance = new ESYACAControlRepMsg_donuskodu( 0 );
			FailureInstance = new ESYACAControlRepMsg_donuskodu( 1 );
			NeedMoreInfoInstance = new ESYACAControlRepMsg_donuskodu( 2 );
			DecoderInstance = new ESYACAControlRepMsg_donuskodu.Decoder();
		}

		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				// Each char is XORed with a mask chosen by its position; running the result
				// through again restores the input, since XOR with the same mask undoes itself.
				chars[index] = (char)( chars[index] ^ MaskAt( index ) );
			}
			// Interning makes equal labels share one string instance.
			return string.Intern( new string( chars ) );
		}

		private static int MaskAt(int index)
		{
			// The mask repeats every five chars: for index 7, 7 % 5 = 2 gives 25, and index 10
			// gives 110 again.
			switch (index % 5)
			{
				case 0:
					return 110;
				case 1:
					return 54;
				case 2:
					return 25;
				case 3:
					return 36;
				default:
					return 83;
			}
		}

		/// <summary>
		/// Serialization constructor; it passes the stream data to the base and adds no state of
		/// its own.
		/// </summary>
		[HideFromJava]
		protected ESYACAControlRepMsg_donuskodu(SerializationInfo _0, StreamingContext _1) : base( _0, _1 )
		{
		}

		/// <summary>
		/// Returns the same shared instance as success(); the next two properties mirror failure()
		/// and needmoreinfo() in the same way.
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Final | Modifiers.Static)]
		protected internal static ESYACAControlRepMsg_donuskodu _success
		{
			[HideFromJava]
			get
			{
				return SuccessInstance;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final | Modifiers.Static)]
		protected internal static ESYACAControlRepMsg_donuskodu _failure
		{
			[HideFromJava]
			get
			{
				return FailureInstance;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final | Modifiers.Static)]
		protected internal static ESYACAControlRepMsg_donuskodu _needmoreinfo
		{
			[HideFromJava]
			get
			{
				return NeedMoreInfoInstance;
			}
		}

		/// <summary>
		/// One Decoder is shared by all callers, and it has no fields, so sharing it carries no
		/// per-call state.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static ESYACAControlRepMsg_donuskodu.Decoder DECODER
		{
			[HideFromJava]
			get
			{
				return DecoderInstance;
			}
		}
		public class Decoder : java.lang.Object, global::com.garlabex.asn1j.runtime.Asn1BerDecoder
		{
		
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Decoder()
			{
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Throws(new string[]
				{
					"com.garlabex.asn1j.runtime.Asn1Exception",
					"java.io.IOException"
				})]
			public virtual global::com.garlabex.asn1j.runtime.Asn1Type decode(
				global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit,
				int implicitLength)
			{
				// decodeEnumValue reads the integer using the given tagging and length; an
				// out-of-range value such as 3 surfaces as Asn1InvalidEnumException from valueOf.
				return
					ESYACAControlRepMsg_donuskodu.valueOf( buffer.decodeEnumValue( @explicit, implicitLength ) );
			}
		}
	}
}

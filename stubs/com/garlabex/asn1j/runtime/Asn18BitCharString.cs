// Stand-in for the ASN.1 runtime's Asn18BitCharString (missing core of com.garlabex.asn1j.runtime): base of the 8-bit character string types (IA5, Printable, Visible, Numeric, times).
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public abstract class Asn18BitCharString : Asn1CharString
	{
		// Aligned and unaligned PER bits per character of the unrestricted 8-bit string types.
		public const int BITSPERCHAR_A = 8;
		public const int BITSPERCHAR_U = 7;

		/// <summary>Class-load hooks of the 8-bit string types.</summary>
		public static void InitializeStatics()
		{
		}

		public static void Init8BitStatics()
		{
		}

		public static void InitEightBitStatics()
		{
		}

		protected Asn18BitCharString(short typeCode) : base(typeCode)
		{
		}

		protected Asn18BitCharString(string data, short typeCode) : base(data, typeCode)
		{
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn18BitCharString(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			decode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, null);
		}

		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			encode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, null);
		}

		public virtual void decode(Asn1PerDecodeBuffer buffer, long lower, long upper)
		{
			decode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, null, lower, upper);
		}

		public virtual void encode(Asn1PerEncodeBuffer buffer, long lower, long upper)
		{
			encode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, null, lower, upper);
		}

		public virtual void decode(Asn1PerDecodeBuffer buffer, Asn1CharSet charSet)
		{
			decode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, charSet);
		}

		public virtual void decode(Asn1PerDecodeBuffer buffer, Asn1CharSet charSet, long lower, long upper)
		{
			decode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, charSet, lower, upper);
		}

		public virtual void encode(Asn1PerEncodeBuffer buffer, Asn1CharSet charSet)
		{
			encode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, charSet);
		}

		public virtual void encode(Asn1PerEncodeBuffer buffer, Asn1CharSet charSet, long lower, long upper)
		{
			encode(buffer, BITSPERCHAR_A, BITSPERCHAR_U, charSet, lower, upper);
		}

		public override void encode(Asn1PerOutputStream stream)
		{
			encode(stream.encodeBuffer);
			stream.FlushCompleteBytes(false);
		}
	}
}

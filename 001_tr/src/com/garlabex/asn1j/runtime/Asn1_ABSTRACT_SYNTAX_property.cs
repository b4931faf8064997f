/*
 * Provides a bit string whose constructors turn on trimZeroBits. After each BER or PER decode, it
 * passes its text form to the decode buffer through invokeCharacters. The static constructor runs
 * the bit-string setup before first use.
 */
using IKVM.Attributes;
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1_ABSTRACT_SYNTAX_property : Asn1BitString
	{
		[HideFromJava]
		static Asn1_ABSTRACT_SYNTAX_property()
		{
			Asn1BitString.Warmup();
		}

		/// <summary>
		/// Unlike the other constructors, this one does not set trimZeroBits itself.
		/// </summary>
		[HideFromJava]
		protected Asn1_ABSTRACT_SYNTAX_property(System.Runtime.Serialization.SerializationInfo A_0, System.Runtime.Serialization.StreamingContext A_1)
			: base(A_0, A_1)
		{
		}

		public static void InitStaticStub()
		{
		}

		public Asn1_ABSTRACT_SYNTAX_property(int i, byte[] barr) : base(i, barr)
		{
			this.trimZeroBits = true;
		}

		public Asn1_ABSTRACT_SYNTAX_property()
		{
			this.trimZeroBits = true;
		}

		/// <summary>
		/// Takes every bit of the bytes, so 3 bytes give a length of 24 bits. trimZeroBits is set
		/// by the chained constructor.
		/// </summary>
		public Asn1_ABSTRACT_SYNTAX_property(byte[] barr)
			: this(barr.Length * 8, barr)
		{
		}

		public Asn1_ABSTRACT_SYNTAX_property(bool[] barr) : base(barr)
		{
			this.trimZeroBits = true;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		public Asn1_ABSTRACT_SYNTAX_property(string str) : base(str)
		{
			this.trimZeroBits = true;
		}

		public Asn1_ABSTRACT_SYNTAX_property(java.util.BitSet bs) : base(bs)
		{
			this.trimZeroBits = true;
		}

		/// <summary>
		/// The toString() text is taken after the base decode has filled in the value, so the
		/// buffer receives the decoded bits.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int b2 = (b ? 1 : 0);
			base.decode(abdb, b2 != 0, i);
			abdb.invokeCharacters(this.toString());
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			base.decode(apdb);
			apdb.invokeCharacters(this.toString());
		}

		public const int handles_invalid_encodings = 0;

		private const long serialVersionUID = 55L;
	}
}

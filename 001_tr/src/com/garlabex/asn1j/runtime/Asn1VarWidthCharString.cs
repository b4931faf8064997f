/*
 * Gives variable-width character string types default PER encoding and decoding. Every overload
 * calls the base Asn1CharString version with both bit widths fixed at 8 and no character set. The
 * overloads taking l1 and l2 pass those two values through unchanged. The stream overloads encode
 * into the output stream's encodeBuffer and then flush the completed bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public abstract class Asn1VarWidthCharString : Asn1CharString
	{
		public const int BITSPERCHAR_A = 8;

		public const int BITSPERCHAR_U = 8;

		/// <summary>
		/// Has no body, but a call still makes the runtime run this class's static constructor
		/// first, which is why subclass static constructors call it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitVarWidthStatics() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 151, 236, 57 })]
		public override void decode(Asn1PerDecodeBuffer apdb) => this.decode(apdb, 8, 8, (Asn1CharSet) null);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 153, 236, 61 })]
		public override void encode(Asn1PerEncodeBuffer apeb) => this.encode(apeb, 8, 8, (Asn1CharSet) null);

		/// <summary>
		/// Same fixed widths and null character set as the overload above, with l1 and l2 handed to
		/// the base as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 158, 238, 61 })]
		public virtual void decode(Asn1PerDecodeBuffer apdb, long l1, long l2) => this.decode(apdb, 8, 8, (Asn1CharSet) null, l1, l2);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 159, 238, 59 })]
		public virtual void encode(Asn1PerEncodeBuffer apeb, long l1, long l2) => this.encode(apeb, 8, 8, (Asn1CharSet) null, l1, l2);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 146, 239, 75, 41 })]
		public override void encode(Asn1PerOutputStream apos)
		{
			this.encode(apos.encodeBuffer, 8, 8, (Asn1CharSet) null);
			// Flushes the bytes left complete by the encode just above; it has to run after that
			// encode so those bytes are included.
			apos.FlushCompleteBytes(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 145, 145, 233, 60 })]
		public virtual void encode(Asn1PerOutputStream apos, long l1, long l2)
		{
			this.encode(apos.encodeBuffer, 8, 8, (Asn1CharSet) null, l1, l2);
			apos.FlushCompleteBytes(false);
		}

		[HideFromJava]
		static Asn1VarWidthCharString() => Asn1CharString.TouchStaticState();

		[HideFromJava]
		protected Asn1VarWidthCharString(short typeCode) : base(typeCode) { }

		protected Asn1VarWidthCharString(string data, short typeCode) : base(data, typeCode) { }

		protected Asn1VarWidthCharString(SerializationInfo aa, StreamingContext ac) : base(aa, ac) { }
	}
}

/*
 * Represents the ASN.1 VideotexString type. It passes type code 21 to the variable-width base, so
 * PER coding uses that base's fixed 8-bit defaults. For BER, every decode and encode supplies one
 * shared tag built as (0, 0, 21). That tag is created once in the static constructor and is also
 * exposed through TAG.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1VideotexString : Asn1VarWidthCharString
	{

		/// <summary>
		/// Shared by all instances; assigned only in the static constructor and read by every BER
		/// overload and by TAG.
		/// </summary>
		internal static Asn1Tag VideotexTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitVideotexStatics() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public Asn1VideotexString() : base(21) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 151, 235, 59 })]
		public Asn1VideotexString(string str) : base(str, 21) { }

		/// <summary>
		/// Passes b and i through unchanged and adds VideotexTag so the base decode works with this
		/// type's tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 141, 98, 16 })]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i) => this.decode(abdb, b, i, VideotexTag);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[LineNumberTable(8)]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b) => this.encode(abeb, b, Asn1VideotexString.VideotexTag);

		/// <summary>
		/// Writes this.value straight to the output stream together with the tag, not through the
		/// buffer that the overload above uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 141, 162, 52 })]
		public override void encode(Asn1BerOutputStream abos, bool b) => abos.encodeCharString(this.value, b, VideotexTag);

		[LineNumberTable(2)]
		static Asn1VideotexString() {
			// Runs first so the variable-width base's statics are ready before the tag is created.
			Asn1VarWidthCharString.InitVarWidthStatics();
			VideotexTag = new Asn1Tag(0, 0, 21);
		}

		[HideFromJava]
		protected Asn1VideotexString(SerializationInfo aa, StreamingContext ac) : base(aa, ac) { }

		[Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static Asn1Tag TAG {
			[HideFromJava]
			get {
				return Asn1VideotexString.VideotexTag;
			}
		}
	}
}

/*
 * Represents the ASN.1 VisibleString type on an 8-bit character string base, using type code 26.
 * The static constructor creates one shared character set and one tag built as (0, 0, 26). Every
 * BER decode and encode of an instance passes that tag. CHARSET and TAG expose the two shared
 * objects to other code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1VisibleString : Asn18BitCharString
	{
		/// <summary>
		/// Shared by all instances; assigned once in the static constructor and read through
		/// CHARSET.
		/// </summary>
		internal static Asn1CharSet VisibleCharSet;

		internal static Asn1Tag VisibleTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitVisibleStatics() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public Asn1VisibleString() : base(26) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 151, 107 })]
		public Asn1VisibleString(string str) : base(str, 26) { }

		/// <summary>
		/// Supplies VisibleTag so the base decode works with this type's tag; b and i pass through
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 141, 98, 112 })]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i) => this.decode(abdb, b, i, VisibleTag);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[LineNumberTable(7)]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b) => this.encode(abeb, b, VisibleTag);

		/// <summary>
		/// Writes value directly to the stream with VisibleTag, bypassing the encode buffer used by
		/// the overload above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 141, 66, 212 })]
		public override void encode(Asn1BerOutputStream abos, bool b) => abos.encodeCharString(value, b, VisibleTag);

		[LineNumberTable(new byte[] { 159, 142, 165, 42 })]
		static Asn1VisibleString()
		{
			// Must come first so the 8-bit base's statics exist before this class builds its
			// character set and tag.
			Asn18BitCharString.InitEightBitStatics();
			VisibleCharSet = new VisibleCharSet();
			VisibleTag = new Asn1Tag(0, 0, 26);
		}

		[HideFromJava]
		protected Asn1VisibleString(SerializationInfo aa, StreamingContext ac) : base(aa, ac) { }

		[Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static Asn1CharSet CHARSET {
			[HideFromJava]
			get {
				return Asn1VisibleString.VisibleCharSet;
			}
		}

		[Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static Asn1Tag TAG {
			[HideFromJava]
			get {
				return Asn1VisibleString.VisibleTag;
			}
		}
	}
}

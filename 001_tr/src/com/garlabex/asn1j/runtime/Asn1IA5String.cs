/*
 * Represents a character string sent under a tag built from the number 22, on top of
 * Asn18BitCharString, which holds the value and does the real encoding and decoding. The overrides
 * only add the class's shared tag and hand each call to the base class or to the output stream.
 * The static constructor creates that tag together with an AsciiCharSet, and both are exposed
 * read-only through TAG and CHARSET.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1IA5String : global::com.garlabex.asn1j.runtime.Asn18BitCharString
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)1)]
		public Asn1IA5String()
			: base((short)22)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 151, 11 })]
		public Asn1IA5String(string str)
			: base(str, (short)22)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 142, 130, 112 })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int num = b ? 1 : 0;
			decode(abdb, num != 0, i, Ia5Tag);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[IKVM.Attributes.LineNumberTable((ushort)5)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer abeb, bool b)
		{
			int num = b ? 1 : 0;
			return encode(abeb, num != 0, Ia5Tag);
		}
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 140, 130, 244, 58 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1BerOutputStream abos, bool b)
		{
			int num = b ? 1 : 0;
			abos.encodeCharString(value, num != 0, Ia5Tag);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 140, 69, 10 })]
		static Asn1IA5String()
		{
			global::com.garlabex.asn1j.runtime.Asn18BitCharString.InitializeStatics();
			Ia5CharSet = new global::com.garlabex.asn1j.runtime.AsciiCharSet();
			Ia5Tag = new global::com.garlabex.asn1j.runtime.Asn1Tag((short)0, (short)0, (short)22);
		}
		[global::IKVM.Attributes.HideFromJava]
		protected Asn1IA5String(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
			: base(aa, ac)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics()
		{
		}
		/// <summary>
		/// An AsciiCharSet set once in the static constructor and handed out through CHARSET.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1CharSet Ia5CharSet;
		/// <summary>
		/// Set once in the static constructor; read by the decode and encode overrides and by TAG.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1Tag Ia5Tag;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1CharSet CHARSET
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return Ia5CharSet;
			}
		}
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return Ia5Tag;
			}
		}
	}
}

/*
 * Represents a character string sent under a tag built from the number 25, on top of
 * Asn1VarWidthCharString, which holds the value and does the real encoding and decoding. Each
 * decode or encode override here only adds the class's shared tag and hands the call to the base
 * class or to the output stream. The tag is created once in the static constructor and exposed
 * read-only through TAG.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1GraphicString : global::com.garlabex.asn1j.runtime.Asn1VarWidthCharString
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)3)]
		public Asn1GraphicString()
			: base((short)25)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 235, 70 })]
		public Asn1GraphicString(string str)
			: base(str, (short)25)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 140, 66, 240, 60 })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int num = b ? 1 : 0;
			decode(abdb, num != 0, i, GraphicTag);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[IKVM.Attributes.LineNumberTable((ushort)5)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer abeb, bool b)
		{
			int num = b ? 1 : 0;
			return encode(abeb, num != 0, GraphicTag);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 141, 130, 244, 60 })]
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1BerOutputStream abos, bool b)
		{
			int num = b ? 1 : 0;
			abos.encodeCharString(value, num != 0, GraphicTag);
		}

		[IKVM.Attributes.LineNumberTable((ushort)9)]
		static Asn1GraphicString()
		{
			global::com.garlabex.asn1j.runtime.Asn1VarWidthCharString.InitVarWidthStatics();
			GraphicTag = new global::com.garlabex.asn1j.runtime.Asn1Tag((short)0, (short)0, (short)25);
		}
		[IKVM.Attributes.HideFromJava]
		protected Asn1GraphicString(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
			: base(aa, ac)
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics()
		{
		}
		/// <summary>
		/// Assigned only in the static constructor in this code; read by the decode and encode
		/// overrides and by TAG.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1Tag GraphicTag;
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return GraphicTag;
			}
		}
	}
}

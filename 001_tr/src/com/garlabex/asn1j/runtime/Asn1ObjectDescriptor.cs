/*
 * Represents an ASN.1 ObjectDescriptor as a variable-width character string, fixing tag number 7
 * for BER work. Each overload forwards to the base class, or writes to the output stream, with the
 * shared DefaultTag, which the static constructor builds after the base statics.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 219, 162

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1ObjectDescriptor : Asn1VarWidthCharString
	{
		/// <summary>
		/// Assigned once in the static constructor and returned by TAG.
		/// </summary>
		internal static Asn1Tag DefaultTag;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 143, 202 })]
		public Asn1ObjectDescriptor(string str) : base(str, 7)
		{
		}

		/// <summary>
		/// The 7 given to the base matches the tag number used for DefaultTag.
		/// </summary>
		[LineNumberTable(7)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1ObjectDescriptor() : base(7)
		{
		}

		/// <summary>
		/// No PER overloads are declared in this class; only the BER forms bind the tag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 142, 162, 240, 70 })]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int flag = b ? 1 : 0;
			// The flag round trip leaves b unchanged, and the tag is always DefaultTag.
			decode(abdb, flag != 0, i, DefaultTag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(8)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int flag = b ? 1 : 0;
			return encode(abeb, flag != 0, DefaultTag);
		}

		[LineNumberTable(new byte[] { 159, 142, 130, 212 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int flag = b ? 1 : 0;
			// Writes value directly to the stream rather than into an encode buffer.
			abos.encodeCharString(value, flag != 0, DefaultTag);
		}

		[LineNumberTable(4)]
		static Asn1ObjectDescriptor()
		{
			// Base-class statics are initialized before this class's tag is built.
			Asn1VarWidthCharString.InitVarWidthStatics();
			// Tag number 7 is the universal tag ASN.1 assigns to ObjectDescriptor.
			DefaultTag = new Asn1Tag(0, 0, 7);
		}

		[HideFromJava]
		protected Asn1ObjectDescriptor(SerializationInfo aa, StreamingContext ac) : base(aa, ac)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return DefaultTag;
			}
		}
	}
}

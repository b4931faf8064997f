/*
 * Represents an ASN.1 NumericString as an 8-bit character string. Every BER encode and decode
 * overload forwards to the base class with the shared DefaultTag, and every PER overload forwards
 * with the shared DefaultCharSet. Both statics are built once in the static constructor before any
 * instance call, and the CHARSET and TAG getters expose them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 219, 162

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1NumericString : Asn18BitCharString
	{
		/// <summary>
		/// Shared by all instances and handed to every PER encode and decode; it is assigned once
		/// in the static constructor.
		/// </summary>
		internal static Asn1CharSet DefaultCharSet;

		/// <summary>
		/// Shared tag for every BER buffer and output-stream overload, so callers never choose the
		/// tag themselves.
		/// </summary>
		internal static Asn1Tag DefaultTag;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeClass()
		{
		}

		/// <summary>
		/// The 18 given to the base matches the tag number later used to build DefaultTag.
		/// </summary>
		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1NumericString() : base(18)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 151, 235, 69 })]
		public Asn1NumericString(string str) : base(str, 18)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 141, 66, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// Converting b to an int and back yields b unchanged, so the caller controls only b
			// and i, while the tag is always DefaultTag.
			int flag = b ? 1 : 0;
			decode(abdb, flag != 0, i, DefaultTag);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			// Returns the base encode's int result unchanged.
			int flag = b ? 1 : 0;
			return encode(abeb, flag != 0, DefaultTag);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 149, 174 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			// PER decoding needs no tag, only the character set.
			decode(apdb, DefaultCharSet);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 160, 240, 47 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void decode(Asn1PerDecodeBuffer apdb, long l1, long l2)
		{
			// l1 and l2 pass through untouched; only the character set is fixed here.
			decode(apdb, DefaultCharSet, l1, l2);
		}

		[LineNumberTable(new byte[] { 159, 154, 238, 54 })]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			encode(apeb, DefaultCharSet);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTable(new byte[] { 159, 147, 240, 74 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void encode(Asn1PerEncodeBuffer apeb, long l1, long l2)
		{
			// Mirrors the bounded decode above, so a matching pair of l1 and l2 on both sides uses
			// the same character set.
			encode(apeb, DefaultCharSet, l1, l2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 140, 162, 244, 70 })]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int flag = b ? 1 : 0;
			// Writes value straight to the stream through encodeCharString rather than into an
			// encode buffer, again under DefaultTag.
			abos.encodeCharString(value, flag != 0, DefaultTag);
		}

		[HideFromJava]
		protected Asn1NumericString(SerializationInfo aa, StreamingContext ac) : base(aa, ac)
		{
		}

		[LineNumberTable(new byte[] { 159, 140, 69, 234, 59 })]
		static Asn1NumericString()
		{
			// Base-class statics are set up before this class's own defaults are created.
			Asn18BitCharString.Init8BitStatics();
			DefaultCharSet = new NumericStringCharSet();
			// Tag number 18 is the universal tag ASN.1 assigns to NumericString.
			DefaultTag = new Asn1Tag(0, 0, 18);
		}

		/// <summary>
		/// Returns the same shared instance that the PER overloads use, not a copy made per call.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1CharSet CHARSET
		{
			[HideFromJava]
			get
			{
				return DefaultCharSet;
			}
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

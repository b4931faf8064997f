/*
 * Represents an ASN.1 PrintableString value on top of the 8-bit character string base class, with
 * number 19 as its tag. The static constructor builds the default character set and tag. Each
 * encode and decode overload hands DefaultTag, along with the caller's flag and buffer or stream,
 * to a base-class or stream routine.
 */
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1PrintableString : Asn18BitCharString
	{
		/// <summary>
		/// Assigned a new PrintableStringCharSet in the static constructor and read back through
		/// CHARSET.
		/// </summary>
		internal static Asn1CharSet DefaultCharSet;

		internal static Asn1Tag DefaultTag;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static Asn1CharSet CHARSET
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return DefaultCharSet;
			}
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return DefaultTag;
			}
		}

		public static void InitializeStatics()
		{
		}

		[IKVM.Attributes.LineNumberTable(1)]
		public Asn1PrintableString() : base(19)
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 151, 235, 60
		})]
		public Asn1PrintableString(string str) : base(str, 19)
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 140, 130, 240,
			57
		})]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// The flag is turned into 0 or 1 and compared back, so the value passed on always
			// equals b.
			int aa = b ? 1 : 0;
			decode(abdb, aa != 0, i, DefaultTag);
		}

		[IKVM.Attributes.LineNumberTable(8)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int aa = b ? 1 : 0;
			return encode(abeb, aa != 0, DefaultTag);
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 141, 130, 244,
			60
		})]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int aa = b ? 1 : 0;
			// Writes the inherited value through the stream's own character-string routine, using
			// DefaultTag.
			abos.encodeCharString(value, aa != 0, DefaultTag);
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 141, 165, 234,
			61
		})]
		static Asn1PrintableString()
		{
			// Runs the base class's static setup before this class creates its own defaults.
			Asn18BitCharString.InitializeStatics();
			DefaultCharSet = new PrintableStringCharSet();
			// Tag with class 0, form 0 and number 19, matching the number given to the base
			// constructors.
			DefaultTag = new Asn1Tag(0, 0, 19);
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1PrintableString(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}
	}
}

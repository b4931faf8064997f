/*
 * Holds an ASN.1 time-of-day value as an 8-bit character string and converts it to and from BER
 * and PER forms. The BER methods pass the caller's flag through and always supply the shared
 * DefaultTag. The PER methods use Asn1PerTime, and encoding and decoding pass it the same
 * constant. The static constructor prepares the base class statics before it builds that tag.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1TimeOfDay : Asn18BitCharString
	{
		/// <summary>
		/// Shared by every instance and set once in the static constructor, so the BER methods rely
		/// on that constructor having run.
		/// </summary>
		internal static Asn1Tag DefaultTag;

		/// <summary>
		/// Calling this empty static method makes the runtime run the static constructor first, so
		/// DefaultTag is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			158,
			243,
			59
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			// The constant 896 must match the one used in decode(Asn1PerDecodeBuffer), or decoding
			// will not reproduce the encoded value.
			Asn1PerTime.encodeTime(apeb, this.value, 896);
		}

		[IKVM.Attributes.LineNumberTable((ushort)5), MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1TimeOfDay() : base(32)
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			150,
			235,
			70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1TimeOfDay(string str) : base(str, 32)
		{
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			141,
			66,
			240,
			69
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int aa = b ? 1 : 0;
			// The flag passes through unchanged, and DefaultTag is added so callers never supply a
			// tag.
			this.decode(abdb, aa != 0, i, Asn1TimeOfDay.DefaultTag);
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[IKVM.Attributes.LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int aa = b ? 1 : 0;
			return this.encode(abeb, aa != 0, Asn1TimeOfDay.DefaultTag);
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			139,
			162,
			20
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int aa = b ? 1 : 0;
			// Writes the string value straight to the stream under DefaultTag rather than going
			// through the base tagged encode.
			abos.encodeCharString(this.value, aa != 0, Asn1TimeOfDay.DefaultTag);
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			145,
			241,
			71
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			// Overwrites the current value with the decoded time string.
			this.value = Asn1PerTime.decodeTime(apdb, 896);
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			154,
			236,
			58,
			233,
			60
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerOutputStream apos)
		{
			this.encode(apos.encodeBuffer);
			// Flushes only after the whole value has been written into the stream's buffer.
			apos.FlushCompleteBytes(false);
		}

		[IKVM.Attributes.LineNumberTable(7)]
		static Asn1TimeOfDay()
		{
			Asn18BitCharString.InitializeStatics();
			// Created only after the base statics are initialized, which the line above ensures.
			Asn1TimeOfDay.DefaultTag = new Asn1Tag(0, 0, 32);
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1TimeOfDay(SerializationInfo aa, StreamingContext ac) : base(aa, ac)
		{
		}

		/// <summary>
		/// Read-only access to the same shared DefaultTag.
		/// </summary>
		public static Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return Asn1TimeOfDay.DefaultTag;
			}
		}
	}
}

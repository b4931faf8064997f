/*
 * DER decode buffer that adds only constructors to the BER decode buffer, passing a byte array or
 * stream straight to the base. Its static constructor runs Asn1BerDecodeBuffer.Initialize when the
 * type is first used, and its two static initializer methods are empty.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1DerDecodeBuffer : Asn1BerDecodeBuffer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeDecodeStatics()
		{
		}

		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			146,
			9
		})]
		public Asn1DerDecodeBuffer(byte[] barr) : base(barr)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			145,
			9
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1DerDecodeBuffer(InputStream @is) : base(@is)
		{
		}

		[HideFromJava]
		static Asn1DerDecodeBuffer()
		{
			Asn1BerDecodeBuffer.Initialize();
		}
	}
}

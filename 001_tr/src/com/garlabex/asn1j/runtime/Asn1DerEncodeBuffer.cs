/*
 * DER encode buffer built on the BER encode buffer that differs only in that isBER returns false;
 * the int is passed to the base constructor, and the static constructor runs
 * Asn1BerEncodeBuffer.EnsureEncodeInitialized.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1DerEncodeBuffer : Asn1BerEncodeBuffer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeEncodeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public Asn1DerEncodeBuffer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		public Asn1DerEncodeBuffer(int i) : base(i)
		{
		}

		public override bool isBER()
		{
			return false;
		}

		[HideFromJava]
		static Asn1DerEncodeBuffer()
		{
			Asn1BerEncodeBuffer.EnsureEncodeInitialized();
		}
	}
}

/*
 * Reads CER input by reusing the BER reader unchanged. The constructor passes the stream to the
 * base class, and the static constructor runs the base input initialization first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.@lang;
using java.io;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1CerInputStream : Asn1BerInputStream
	{
		[HideFromJava]
		static Asn1CerInputStream()
		{
			Asn1BerInputStream.EnsureInputInitialized();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[LineNumberTable(new byte[] { 159, 143, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1CerInputStream(InputStream ıs)
			: base(ıs)
		{
		}
	}
}

/*
 * Decode buffer built from a byte array or an input stream through the Asn1DecodeBuffer base, and
 * also usable as an Asn1InputStream. readByte, available, close and markSupported each forward
 * either to the base's read or to the stream returned by getInputStream.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using j = java;
namespace com.garlabex.asn1j.runtime
{
	[Implements(new string[] { "com.garlabex.asn1j.runtime.Asn1InputStream" })]
	public class Asn1MderDecodeBuffer : Asn1DecodeBuffer, Asn1InputStream
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 149, 9 })]
		public Asn1MderDecodeBuffer(byte[] barr) : 
			base(barr)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 150, 233, 60 })]
		public Asn1MderDecodeBuffer(j.io.InputStream ıs) : 
			base(ıs)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[LineNumberTableAttribute(3)]
		public override int readByte()
		{
			// The result is passed through unchanged, so both the byte value and the way end of
			// input is signalled are decided by read in the base class.
			return this.read();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		[LineNumberTableAttribute(6)]
		public virtual int available()
		{
			return this.getInputStream().available();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		[LineNumberTableAttribute(new byte[] { 159, 144, 45 })]
		public virtual void close()
		{
			// Closing this buffer closes the stream returned by getInputStream itself, so that
			// stream cannot be read afterwards by anything else holding it.
			this.getInputStream().close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(9)]
		public virtual bool markSupported()
		{
			return this.getInputStream().markSupported();
		}
	}
}

/*
 * Holds an encoded message in a growable byte array, mData, with mByteIndex counting the bytes in
 * use. The constructors allocate the starting array, and checkSize enlarges it on demand.
 * Subclasses supply copy, dump, length and write, while the hex dumps read the message back
 * through an input stream.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.garlabex.asn1j.runtime
{
	public abstract class Asn1EncodeBuffer : Asn1MessageBuffer
	{
		protected internal int mByteIndex;

		protected internal byte[] mData;

		public const int INITIAL_SIZE = 1024;

		public abstract void copy(byte b);

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public abstract void copy(byte[] barr);

		public abstract void binDump(global::java.io.PrintStream ps, string str);

		public abstract byte[] getMsgCopy();

		public abstract int getMsgLength();

		public abstract void reset();

		[Throws(new string[] { "java.io.IOException" })]
		public abstract void write(global::java.io.OutputStream os);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 137, 102, 41, byte.MaxValue, 2, 49 })]
		public virtual int trimBitString(Asn1BitString abs)
		{
			// Clears trailing unset bits in place: with numbits 8 and only bit 2 set, the loop
			// stops at numbits 3, and an all-clear string ends at 0.
			for (; abs.numbits > 0 && !abs.isSet(abs.numbits - 1); abs.numbits--){}
			return abs.numbits;
		}

		[LineNumberTable(new byte[] { 159, 161, 236, 54, 231, 79 })]
		protected internal virtual void initBuffer(int i)
		{
			mData = new byte[i];
			mByteIndex = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 165, 232, 42, 237, 74 })]
		internal Asn1EncodeBuffer()
		{
			initBuffer(1024);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 167, 232, 46, 234, 61, 41 })]
		internal Asn1EncodeBuffer(int i)
		{
			// A requested size of zero falls back to the 1024-byte default.
			if (i == 0)
			{
				i = 1024;
			}
			initBuffer(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(8)]
		public virtual void binDump(string str)
		{
			binDump(global::java.lang.System.@out, str);
		}

		[LineNumberTable(new byte[] { 159, 160, 201, 234, 57, 234, 55, 230, 60, 231,
			78, 244, 58, 167 })]
		protected internal virtual void checkSize(int i)
		{
			int num = i + mByteIndex;
			if (num <= mData.Length)
			{
				return;
			}
			// Doubles the length, or uses the exact need if doubling falls short: length 1024,
			// index 1000 and request 3000 need 4000, which is more than 2048, so 4000 bytes are
			// allocated.
			int num2 = mData.Length * 2;
			if (num2 < num)
			{
				num2 = num;
			}
			byte[] array = new byte[num2];
			// Only the mByteIndex bytes already written are carried over, and the index is left
			// unchanged.
			global::System.Array.Copy(mData, 0, array, 0, mByteIndex);
			this.mData = array;
		}

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void hexDump()
		{
			Asn1MessageBufferBase.hexDump(getInputStream());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 154, 142 })]
		public virtual void hexDump(global::java.io.PrintStream ps)
		{
			Asn1MessageBufferBase.hexDump(getInputStream(), ps);
		}
	}
}

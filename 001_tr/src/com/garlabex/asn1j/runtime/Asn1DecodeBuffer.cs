/*
 * Abstract byte source for ASN.1 decoding. It wraps an InputStream, which is buffered when the
 * given stream cannot mark. It counts the bytes consumed through the read and capture methods in
 * mByteCount and copies those bytes into any registered capture streams. The read methods and
 * capture throw Asn1EndOfBufferException when the stream ends early. mark and reset save and
 * restore the stream position and the byte count together. decodeOIDContents and
 * decodeRelOIDContents turn base-128 subidentifiers into int arrays through a shared scratch
 * buffer, pulling bytes through the subclass's readByte.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.util;

namespace com.garlabex.asn1j.runtime
{
	public abstract class Asn1DecodeBuffer : Asn1MessageBuffer
	{
		/// <summary>
		/// Bytes consumed so far through read and capture; init sets it to zero and reset restores
		/// it from markedByteCount.
		/// </summary>
		protected internal int mByteCount;

		private InputStream inputStream;

		/// <summary>
		/// ByteArrayOutputStream entries that receive a copy of consumed bytes; kept null rather
		/// than empty, which is what the read paths test before copying.
		/// </summary>
		private ArrayList captureBuffers;

		/// <summary>
		/// Fixed 128-byte chunk that capture reads through, so capturing a long run never allocates
		/// an array of its full length.
		/// </summary>
		private byte[] readBuffer;

		/// <summary>
		/// Byte count saved by mark, so reset can rewind mByteCount along with the stream.
		/// </summary>
		private int markedByteCount;

		private bool lazyOpenTypeDecode;

		/// <summary>
		/// Scratch arcs shared by both OID decoders, allocated at 128 entries on first use; this
		/// caps an OID at 128 arcs.
		/// </summary>
		private int[] oidBuffer;

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public abstract int readByte();

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1EndOfBufferException",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			75,
			236,
			32,
			228,
			77,
			232,
			80,
			242,
			159,
			175,
			247,
			38,
			230,
			122,
			240,
			85,
			236,
			10
		})]
		public int read()
		{
			int num = this.inputStream.read();
			// A single-byte read returns 0..255, or -1 at end of stream; -1 becomes an exception,
			// so callers never receive it.
			if (num != -1)
			{
				if (this.captureBuffers != null)
				{
					int i = 0;
					int size = this.captureBuffers.size();
					while (i < size)
					{
						((ByteArrayOutputStream)this.captureBuffers.get(i)).write(num);
						i++;
					}
				}
				this.mByteCount++;
			}
			else
			{
				Asn1DecodeBuffer asn1DecodeBuffer = this;
				throw new Asn1EndOfBufferException(asn1DecodeBuffer);
			}
			return num;
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			226,
			85,
			226,
			103,
			228,
			36,
			239,
			118,
			228,
			159,
			184,
			236,
			160,
			77,
			228,
			159,
			178,
			38,
			236,
			43,
			244,
			160,
			78,
			249,
			159,
			173,
			230,
			160,
			99,
			238,
			159,
			166
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1EndOfBufferException",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void read(byte[] barr, int i1, int i2)
		{
			int num = i2;
			int num2 = i1;
			// InputStream.read may return fewer bytes than asked for, so this loops until all i2
			// have arrived; for example, asking for 10 and getting 6 then 4 moves the offset to
			// i1+6, then to i1+10.
			while (num > 0)
			{
				int num3 = this.inputStream.read(barr, num2, num);
				if (num3 < 0)
				{
					Asn1DecodeBuffer asn1DecodeBuffer = this;
					throw new Asn1EndOfBufferException(asn1DecodeBuffer);
				}
				num2 = num3 + num2;
				num -= num3;
			}
			// Capture streams get the whole range in one write, and only after it has fully
			// arrived; if the loop throws, nothing is captured or counted.
			if (this.captureBuffers != null && i2 > 0)
			{
				int i3 = 0;
				int size = this.captureBuffers.size();
				while (i3 < size)
				{
					((ByteArrayOutputStream)this.captureBuffers.get(i3)).write(barr, i1, i2);
					i3++;
				}
			}
			this.mByteCount += i2;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1EndOfBufferException",
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			65,
			236,
			25
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void read(byte[] barr)
		{
			this.read(barr, 0, barr.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1EndOfBufferException",
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			15,
			231,
			100,
			233,
			49,
			246,
			159,
			181
		})]
		public int read2Bytes()
		{
			byte[] array = new byte[2];
			this.read(array, 0, 2);
			// Big-endian: bytes 0x01 and 0x02 give 0x0102 = 258. Masking with 255 stops the signed
			// cast from sign-extending.
			int num = (255 & (int)((sbyte)array[0])) << 8 | (255 & (int)((sbyte)array[1]));
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			57,
			238,
			49,
			232,
			47
		})]
		public virtual void setInputStream(byte[] barr, int i1, int i2)
		{
			// Replaces the source and resets both counters through init; the capture list is left
			// as it is.
			this.inputStream = new ByteArrayInputStream(barr, i1, i2);
			this.init();
		}

		protected internal virtual void init()
		{
			this.mByteCount = 0;
			this.markedByteCount = 0;
		}

		[LineNumberTable(new byte[]
		{
			159,
			185,
			232,
			160,
			85,
			231,
			38,
			240,
			58,
			236,
			12
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1DecodeBuffer(byte[] data)
		{
			this.captureBuffers = null;
			this.readBuffer = new byte[128];
			this.setInputStream(data, 0, data.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			159,
			232,
			160,
			101,
			231,
			159,
			180,
			240,
			160,
			91,
			232,
			159,
			130,
			243,
			160,
			122,
			231,
			159,
			186,
			232,
			15
		})]
		internal Asn1DecodeBuffer(InputStream stream)
		{
			this.captureBuffers = null;
			this.readBuffer = new byte[128];
			// mark and reset need a stream that supports marking, so any other stream is wrapped
			// in a BufferedInputStream.
			if (!stream.markSupported())
			{
				this.inputStream = new BufferedInputStream(stream);
			}
			else
			{
				this.inputStream = stream;
			}
			this.init();
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1EndOfBufferException",
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			112,
			70,
			236,
			71,
			233,
			0,
			249,
			20,
			245,
			114,
			229,
			15,
			232,
			160,
			65,
			232,
			159,
			177,
			255,
			1,
			119,
			105,
			239,
			160,
			68,
			232,
			159,
			151,
			236,
			103,
			230,
			84
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void capture(int i)
		{
			int size = (this.captureBuffers != null) ? this.captureBuffers.size() : 0;
			int num = 0;
			while (num < i)
			{
				// Reads at most 128 bytes per pass; for example, i = 300 reads chunks of 128, 128
				// and 44, or smaller ones if the stream returns less.
				int num2 = (i - num <= this.readBuffer.Length) ? (i - num) : this.readBuffer.Length;
				int num3 = this.inputStream.read(this.readBuffer, 0, num2);
				// Here a return of zero counts as end of data as well as -1, while
				// read(byte[],int,int) only rejects negative returns.
				if (num3 <= 0)
				{
					Asn1DecodeBuffer asn1DecodeBuffer = this;
					throw new Asn1EndOfBufferException(asn1DecodeBuffer);
				}
				if (this.captureBuffers != null)
				{
					int num4 = 0;
					while (num4 < size)
					{
						((ByteArrayOutputStream)this.captureBuffers.get(num4)).write(this.readBuffer, 0, num3);
						num4++;
					}
				}
				this.mByteCount += num3;
				num += num3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[LineNumberTable(112)]
		public virtual long decodeIntValue(int i, bool b)
		{
			bool signed = b;
			return Asn1Utility.ReadIntegerValue(this, i, signed);
		}

		[LineNumberTable(new byte[]
		{
			32,
			226,
			79,
			232,
			0,
			240,
			89,
			231,
			34,
			235,
			39,
			233,
			69,
			231,
			160,
			123,
			251,
			159,
			182,
			229,
			23,
			233,
			160,
			74,
			227,
			82,
			233,
			35,
			246,
			99,
			255,
			7,
			159,
			169,
			226,
			71,
			229,
			160,
			64,
			233,
			33,
			235,
			118,
			227,
			59,
			235,
			20,
			231,
			159,
			186,
			239,
			110
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int[] decodeOIDContents(int i)
		{
			int num = 0;
			if (this.oidBuffer == null)
			{
				this.oidBuffer = new int[128];
			}
			// i is the content length still unread. Each arc takes bytes until one has its high
			// bit clear; for example, 0x81 0x00 gives 1*128+0 = 128.
			while (i > 0)
			{
				// No more arcs fit in oidBuffer.
				if (num >= 128)
				{
					throw new Asn1InvalidObjectIDException();
				}
				this.oidBuffer[num] = 0;
				int num2;
				do
				{
					num2 = this.readByte();
					this.oidBuffer[num] = this.oidBuffer[num] * 128 + (num2 & 127);
					i--;
				}
				while ((num2 & 128) != 0);
				// The first subidentifier packs two arcs as X*40+Y, with X capped at 2. For
				// example, 43 gives 1 and 3, and 85 gives 2 and 5.
				if (num == 0)
				{
					int num3 = this.oidBuffer[0];
					this.oidBuffer[0] = ((num3 / 40 < 2) ? (num3 / 40) : 2);
					this.oidBuffer[1] = ((this.oidBuffer[0] == 2) ? (num3 - 80) : (num3 % 40));
					num = 2;
				}
				else
				{
					num++;
				}
			}
			// When a final arc's continuation bytes run past the declared length, i ends negative,
			// and that is reported as a bad length.
			if (i != 0)
			{
				throw new Asn1InvalidLengthException();
			}
			// Copies the arcs out so the result holds exactly num arcs and does not share the
			// scratch buffer.
			int[] array = new int[num];
			ByteCodeHelper.arraycopy_primitive_4(this.oidBuffer, 0, array, 0, num);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			21,
			226,
			74,
			232,
			4,
			240,
			57,
			228,
			105,
			232,
			92,
			233,
			30,
			231,
			44,
			251,
			73,
			229,
			31,
			233,
			160,
			119,
			230,
			59,
			235,
			159,
			183,
			227,
			30,
			235,
			160,
			98,
			231,
			28,
			239,
			56
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public virtual int[] decodeRelOIDContents(int i)
		{
			int num = 0;
			if (this.oidBuffer == null)
			{
				this.oidBuffer = new int[128];
			}
			while (i > 0)
			{
				if (num >= 128)
				{
					throw new Asn1InvalidObjectIDException();
				}
				this.oidBuffer[num] = 0;
				int num2;
				do
				{
					num2 = this.readByte();
					this.oidBuffer[num] = this.oidBuffer[num] * 128 + (num2 & 127);
					i--;
				}
				while ((num2 & 128) != 0);
				// A relative OID has no combined first subidentifier, so each decoded value is its
				// own arc.
				num++;
			}
			if (i != 0)
			{
				throw new Asn1InvalidLengthException();
			}
			int[] array = new int[num];
			ByteCodeHelper.arraycopy_primitive_4(this.oidBuffer, 0, array, 0, num);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			30,
			232,
			20,
			235,
			29,
			237,
			100
		})]
		public virtual void addCaptureBuffer(ByteArrayOutputStream baos)
		{
			if (this.captureBuffers == null)
			{
				this.captureBuffers = new ArrayList();
			}
			// The same stream can be added twice, and it then receives every byte twice.
			this.captureBuffers.add(baos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			118,
			166,
			232,
			10,
			242,
			160,
			66,
			244,
			159,
			171,
			237,
			160,
			91,
			237,
			70,
			231,
			32,
			225,
			24,
			135
		})]
		public virtual void removeCaptureBuffer(ByteArrayOutputStream baos)
		{
			if (this.captureBuffers != null)
			{
				int i = 0;
				int size = this.captureBuffers.size();
				while (i < size)
				{
					// Matches by reference and removes only the first occurrence; setting the list
					// back to null when it is empty keeps reads from looping over an empty list.
					if ((object)baos == this.captureBuffers.get(i))
					{
						this.captureBuffers.remove(i);
						if (this.captureBuffers.size() == 0)
						{
							this.captureBuffers = null;
						}
						return;
					}
					i++;
				}
			}
		}

		public virtual int getByteCount()
		{
			return this.mByteCount;
		}

		public override InputStream getInputStream()
		{
			return this.inputStream;
		}

		public virtual bool getLazyOpenTypeDecode()
		{
			return this.lazyOpenTypeDecode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		public virtual void hexDump()
		{
			Asn1MessageBufferBase.hexDump(this.inputStream);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			82,
			236,
			21,
			238,
			52
		})]
		public virtual void mark(int i)
		{
			// Pairs the byte count with the stream mark so that reset can restore both.
			this.markedByteCount = this.mByteCount;
			this.inputStream.mark(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1EndOfBufferException",
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			164,
			231,
			160,
			104,
			233,
			33,
			255,
			17,
			37
		})]
		public int read4Bytes()
		{
			byte[] array = new byte[4];
			this.read(array, 0, 4);
			int num = (255 & (int)((sbyte)array[0])) << 24 | (255 & (int)((sbyte)array[1])) << 16 | (255 & (int)((sbyte)array[2])) << 8 | (255 & (int)((sbyte)array[3]));
			return num;
		}

		[LineNumberTable(new byte[]
		{
			159,
			189,
			235,
			41,
			63,
			2,
			227,
			95
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void reset()
		{
			try
			{
				this.inputStream.reset();
				this.mByteCount = this.markedByteCount;
			}
			catch (Exception e)
			{
				// Exceptions that map to java.lang.Exception, such as reset without a mark, are
				// swallowed, and the byte count stays unchanged; any other exception is rethrown.
				if (ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.NoRemapping) == null)
				{
					throw;
				}
			}
		}

		public virtual void setLazyOpenTypeDecode(bool b)
		{
			bool flag = b;
			this.lazyOpenTypeDecode = flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(52)]
		public virtual long skip(long l)
		{
			// Skipped bytes go past the capture streams and are not added to mByteCount.
			return this.inputStream.skip(l);
		}
	}
}

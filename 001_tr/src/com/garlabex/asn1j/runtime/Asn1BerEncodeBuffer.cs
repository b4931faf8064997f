/*
 * Builds BER encodings back to front in a byte array: each write moves mByteIndex down, so the
 * used bytes are always mData[mByteIndex + 1 .. end] and the next free slot is mByteIndex. Callers
 * must therefore encode inner contents first, then the length, then the tag; encodeTagAndLength
 * keeps that order for them. checkSize grows the array when a write would pass the front, keeping
 * the used tail at the end of the new array. The read-out methods (getMsgCopy, getMsgLength,
 * write, toString, the input streams) all take the bytes from mByteIndex + 1 to the end.
 */
using System;
using java.lang;
using java.io;
using com.garlabex.asn1j.runtime;
namespace com.garlabex.asn1j.runtime
{
	
	public class Asn1BerEncodeBuffer:Asn1EncodeBuffer
	{
		private static Asn1Utility utility;
		
		static Asn1BerEncodeBuffer()
		{
			utility = Asn1Utility.GetInstance();
		}

		public static void EnsureEncodeInitialized()
		{
		}

		public Asn1BerEncodeBuffer():base()
		{
			// An empty buffer has mByteIndex on the last slot; reset restores the same state.
			mByteIndex = mData.Length - 1;
		}
		
		public Asn1BerEncodeBuffer(int size):base(size)
		{
			mByteIndex = size - 1;
		}

		/* This method copies the specified string to the buffer. */
		
		public virtual void  copy(System.String str)
		{
			// Each char is cast to a byte, so only its low 8 bits are kept.
			int i, vlen;
			vlen = str.Length;
			checkSize(vlen);
			mByteIndex -= vlen;
			for (i = 0; i < vlen; i++)
				mData[mByteIndex + i + 1] = (byte) str[i];
		}
		
		public override void copy(byte b)
		{
			int bb = b;
			if (mByteIndex < 0)
				checkSize(1);
			mData[mByteIndex--] = (byte) bb;
		}

		public override void copy(byte[] barr)
		{
			checkSize(barr.Length);
			mByteIndex -= barr.Length;
			Array.Copy(barr, 0, mData, mByteIndex + 1, barr.Length);
		}

		public virtual void copy(byte[] barr, int offset, int length)
		{
			checkSize(length);
			mByteIndex -= length;
			Array.Copy(barr, offset, mData, mByteIndex + 1, length);
		}

 		/// <summary>
 		/// Example: with 10 bytes, 8 used (mByteIndex 1) and amt 5, the needed size is 13, doubling
 		/// gives 20, the 8 bytes move to 12..19 and mByteIndex becomes 11.
 		/// </summary>
 		protected internal override void checkSize(int amt)
		{
			if (amt > (mByteIndex + 1))
			{
				int used = mData.Length - (mByteIndex + 1);	// number of bytes used
				int neededSize = amt + used;	// total size needed
				int newSize = mData.Length * 2;	// increase bufr by 2x
				if (newSize < neededSize)
					// is increased bufr big enough
					newSize = neededSize;
				// create a new bufr	
				byte[] newBuf = new byte[newSize];
				int newIdx = newSize - used;
				Array.Copy(mData, mByteIndex + 1, newBuf, newIdx, used);
				mData = newBuf;
				mByteIndex = newIdx - 1;
			}
			utility.lcheck(1);
		}		

		public virtual int encodeTag(short tagClass, short tagForm, int tagId)
		{
			int ret = 0;
			int cf = tagClass | tagForm;
			if (tagId < 31)
			{
				copy((byte) (cf | tagId));
				ret += 1;
			}
			else
			{
				// Tag numbers of 31 or more are written as base-128 digits first, so that the
				// leading byte with the low five bits all set ends up in front of them.
				ret += encodeIdentifier(tagId);
				copy((byte) (cf | 31));
				ret += 1;
			}
			utility.lcheck(1);
			return ret;
		}

		/// <summary>
		/// Writes the lowest base-128 digit first, which lands last; every digit after it gets the
		/// 0x80 bit. Example: 200 writes 0x48, then 0x81, giving 81 48 and returning 2.
		/// </summary>
		public virtual int encodeIdentifier(int id)
		{
			bool first = true;
			int len = 0;
			int num = id;
			do 
			{
				if (mByteIndex < 0)
					checkSize(1);
				mData[mByteIndex] = (byte) (num % 128);
				if (first == false)
					mData[mByteIndex] |= unchecked((byte) 0x80);
				else
					first = false;
				mByteIndex--;
				num = num / 128;
				len++;
			}
			while (num > 0);
			return len;
		}
		
		/* Return the length required to encode the int.  Note
		that this is not the BER notation */
		
		public virtual int encodeIntValue(long value)
		{
			long num;
			
			int numBytes = 0;
			num = value;
			long cur;
			do 
			{
				cur = num % 0x100;
				num = num / 0x100;
				// C# division truncates toward zero, so a negative value with a nonzero remainder
				// is moved down by one to give the floor.
				if (num < 0 && cur != 0)
					num = num - 1;
				copy((byte) cur);
				numBytes++;
			}
			while (num != 0 && num != - 1);
			
			if (value > 0 && ((int) cur & 0x80) == 0x80)
			{
				copy((byte) 0);
				numBytes++;
			}
			else if (value < 0 && ((int) cur & 0x80) == 0)
			{
				copy(unchecked((byte) - 1));
				numBytes++;
			}
			
			return numBytes;
		}

		/// <summary>
		/// A length of 127 or less is one byte. A larger one gets its bytes and then a leading
		/// count byte with 0x80 set, e.g. 300 gives 82 01 2C (3 bytes). A length of -9999 writes
		/// only a lone 0x80; any other negative writes nothing and returns 0.
		/// </summary>
		public virtual int encodeLength(int len)
		{
			int numBytes = 0;
			bool extra;
			int num;
			
			if (len >= 0)
			{
				extra = len > 127;
				num = len;
				do 
				{
					if (mByteIndex < 0)
						checkSize(1);
					mData[mByteIndex--] = (byte) (num % 0x100);
					numBytes++;
					num = num / 0x100;
				}
				while (num > 0);
			}
			else
				extra = len == -9999;
			
			if (extra)
			{
				if (mByteIndex < 0)
					checkSize(1);
				mData[mByteIndex--] = (byte) (numBytes | 0x80);
				numBytes++;
			}

			return (numBytes);
		}
		
		public virtual int encodeTag (Asn1Tag tag)
		{
			return encodeTag(tag.mClass, tag.mForm, tag.mIDCode);
		}
		
		public virtual int encodeTagAndLength (short tagClass, short tagForm, int tagId, int len)
		{
			// The length goes in before the tag because the buffer fills backwards, so the tag
			// ends up in front.
			int tlen = encodeLength(len);
			tlen += encodeTag((short)tagClass, (short)tagForm, tagId);
			return tlen;
		}
		
		public virtual int encodeTagAndLength (Asn1Tag tag, int len)
		{
			int tlen = encodeLength(len);
			tlen += encodeTag(tag);
			return tlen;
		}
		
		public override InputStream getInputStream()
		{
			return getByteArrayInputStream();
		}
		
		public virtual ByteArrayInputStream getByteArrayInputStream()
		{
			int start = mByteIndex + 1;
			return new ByteArrayInputStream(mData, start, mData.Length - start);
		}
		
		public override byte[] getMsgCopy()
		{
			int start = mByteIndex + 1;
			int size = mData.Length - start;
			byte[] outbytes = new byte[size];
			Array.Copy(mData, start, outbytes, 0, size);
			return outbytes;
		}
		
		public override int getMsgLength()
		{
			int start = mByteIndex + 1;
			return mData.Length - start;
		}
		
		public override void  binDump(PrintStream ps, System.String str)
		{
			// Parses the bytes encoded so far and prints each element through the dump handler; a
			// parse failure is printed to standard output rather than thrown.
			Asn1BerDecodeBuffer.Initialize();
			Asn1BerDecodeBuffer decoder = new Asn1BerDecodeBuffer((InputStream) getByteArrayInputStream());
			try
			{
				decoder.parse(new Asn1BerMessageDumpHandler(ps));
			}
			catch (System.Exception e)
			{
				java.lang.System.@out.println(java.lang.Throwable.instancehelper_getMessage(e));
				java.lang.Throwable.instancehelper_printStackTrace(e);
			}
		}
		
		public virtual void  binDump()
		{
			base.binDump((System.String) null);
		}
		
		public override void reset()
		{
			mByteIndex = mData.Length - 1;
		}
		
		public override System.String toString()
		{
			int i;
			int start = mByteIndex + 1;
			int len = mData.Length - start;
			StringBuffer sb = new StringBuffer(len * 2);
			
			for (i = 0; i < len; i++)
			{
				Asn1Util.toHexString((byte) mData[i + start], sb);
			}
			return sb.toString();
		}
		
		public override void  write(OutputStream os)
		{
			int start = mByteIndex + 1;
			int len = mData.Length - start;
			os.write(mData, start, len);
		}
		
		public virtual bool isBER()
		{
			return true;
		}
	}
}

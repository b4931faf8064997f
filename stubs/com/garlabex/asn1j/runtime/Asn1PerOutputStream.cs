// Stand-in for the ASN.1 runtime's Asn1PerOutputStream (missing core of com.garlabex.asn1j.runtime): PER encoding straight to a java.io.OutputStream.
namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// Values encode into encodeBuffer; whole bytes are passed on to the underlying stream
	/// whenever the bit cursor sits on a byte boundary, the rest on a final flush.
	/// </summary>
	public class Asn1PerOutputStream : Asn1OutputStream, Asn1PerMessageBuffer, Asn1PerEncoder
	{
		public Asn1PerEncodeBuffer encodeBuffer;

		private java.util.ArrayList captureBuffers;

		public Asn1PerOutputStream(java.io.OutputStream os, bool aligned) : base(os)
		{
			encodeBuffer = new Asn1PerEncodeBuffer(aligned);
		}

		public Asn1PerOutputStream(java.io.OutputStream os, bool aligned, int bufSize) : base(os)
		{
			encodeBuffer = new Asn1PerEncodeBuffer(aligned, bufSize);
		}

		/// <summary>Copies every byte later written to the stream into the given buffer too.</summary>
		public virtual void addCaptureBuffer(java.io.ByteArrayOutputStream buffer)
		{
			if (captureBuffers == null)
			{
				captureBuffers = new java.util.ArrayList();
			}
			captureBuffers.add(buffer);
		}

		public virtual void removeCaptureBuffer(java.io.ByteArrayOutputStream buffer)
		{
			if (captureBuffers != null)
			{
				captureBuffers.remove(buffer);
			}
		}

		/// <summary>
		/// Passes the encoded bytes on. Unless final, a partly filled last byte stays in the buffer
		/// (nothing is written until the cursor is on a byte boundary).
		/// </summary>
		public virtual void FlushCompleteBytes(bool final)
		{
			if (!final && encodeBuffer.getMsgBitCnt() % 8 != 0)
			{
				return;
			}
			int count = encodeBuffer.getMsgLength();
			if (count > 0)
			{
				byte[] data = encodeBuffer.getMsgCopy();
				UnderlyingStream.write(data, 0, data.Length);
				if (captureBuffers != null)
				{
					for (int i = 0; i < captureBuffers.size(); i++)
					{
						((java.io.ByteArrayOutputStream)captureBuffers.get(i)).write(data, 0, data.Length);
					}
				}
			}
			encodeBuffer.reset();
		}

		public override void flush()
		{
			FlushCompleteBytes(true);
			base.flush();
		}

		public override void close()
		{
			FlushCompleteBytes(true);
			base.close();
		}

		public virtual void encodeOpenType(byte[] data, int offset, int length)
		{
			encodeBuffer.encodeOpenType(data, offset, length);
			FlushCompleteBytes(false);
		}

		public virtual void encodeRelOIDLengthAndValue(int[] value)
		{
			encodeBuffer.encodeRelOIDLengthAndValue(value);
			FlushCompleteBytes(false);
		}

		public virtual void encodeBit(bool value)
		{
			encodeBuffer.encodeBit(value);
			FlushCompleteBytes(false);
		}

		public virtual void encodeInt(long value, bool signExtend, bool encodeLen)
		{
			encodeBuffer.encodeInt(value, signExtend, encodeLen);
			FlushCompleteBytes(false);
		}

		public virtual void encodeConsWholeNumber(long value, long range)
		{
			encodeBuffer.encodeConsWholeNumber(value, range);
			FlushCompleteBytes(false);
		}

		public virtual int getMsgBitCnt()
		{
			return encodeBuffer.getMsgBitCnt();
		}

		public virtual bool isAligned()
		{
			return encodeBuffer.isAligned();
		}

		public virtual void byteAlign()
		{
			encodeBuffer.byteAlign();
			FlushCompleteBytes(false);
		}

		public virtual Asn1PerTraceHandler getTraceHandler()
		{
			return encodeBuffer.getTraceHandler();
		}
	}
}

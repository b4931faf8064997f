/*
 * Wraps an input stream and hands out bytes one at a time from a small buffer that is refilled
 * from the wrapped stream in groups. Flag bit 1 reads up to three bytes per group into a four-byte
 * buffer via Base64.b; otherwise four kept bytes fill a three-byte buffer. A position of -1 marks
 * the buffer as empty, so ReadByte refills it. Read just loops over ReadByte.
 */
using java.io;

namespace com.garlabex.asn1j.runtime
{
	public class Base64InputStream : FilterInputStream
	{
		public Base64InputStream(InputStream ıs, int i)
			: base(ıs)
		{
			// Newlines are inserted only when bit 8 is clear, and only in the bit-1 mode.
			this.breakLines = (i & 8) != 8;
			this.encode = (i & 1) == 1;
			this.bufferLength = ((!this.encode) ? 3 : 4);
			this.buffer = new byte[this.bufferLength];
			this.position = -1;
			this.lineLength = 0;
		}

		public Base64InputStream(InputStream ıs)
			: this(ıs, 0)
		{
		}

		public override int read(byte[] barr, int i1, int i2)
		{
			return Read(barr, i1, i2);
		}

		public override int read()
		{
			return ReadByte();
		}

		public int Read(byte[] barr, int i1, int i2)
		{
			int num = 0;
			while (num < i2)
			{
				int num2 = ReadByte();
				if (num2 < 0)
				{
					// A short read returns its count; -1 comes only when nothing was read.
					if (num != 0)
					{
						break;
					}
					return -1;
				}
				barr[i1 + num] = (byte)num2;
				num++;
			}
			return num;
		}

		public int ReadByte()
		{
			if (this.position < 0)
			{
				if (this.encode)
				{
					byte[] array = new byte[3];
					int num = 0;
					for (int i = 0; i < 3; i++)
					{
						try
						{
							// An IOException on the first byte of a group is rethrown; on a later
							// byte it only leaves the group short.
							int num2 = @in.read();
							if (num2 >= 0)
							{
								array[i] = (byte)num2;
								num++;
							}
						}
						catch (IOException)
						{
							if (i == 0)
							{
								throw;
							}
						}
					}
					if (num <= 0)
					{
						return -1;
					}
					Base64.b(array, 0, num, this.buffer, 0);
					this.position = 0;
					this.numSigBytes = 4;
				}
				else
				{
					byte[] array2 = new byte[4];
					int i2 = 0;
					for (int j = 0; j < 4; j++)
					{
						int num3;
						do
						{
							num3 = @in.read();
						}
						while (num3 >= 0 && (sbyte)Base64.a()[num3 & 127] <= -5);
						if (num3 < 0)
						{
							break;
						}
						array2[j] = (byte)num3;
						i2++;
					}
					if (i2 == 4)
					{
						this.numSigBytes = Base64.b(array2, 0, this.buffer, 0);
						this.position = 0;
					}
					else
					{
						if (i2 == 0)
						{
							return -1;
						}
						// A partial group of one to three bytes at end of input is an error.
						throw new IOException(Base64InputStream.errorMessages[1]);
					}
				}
			}
			if (this.position >= 0)
			{
				// Position is not reset here, so every later call also returns -1.
				if (this.position >= this.numSigBytes)
				{
					return -1;
				}
				// After 76 bytes a newline (10) is returned without consuming the buffer.
				if (this.encode && this.breakLines && this.lineLength >= 76)
				{
					this.lineLength = 0;
					return 10;
				}
				this.lineLength++;
				int num5 = this.buffer[this.position++];
				if (this.position >= this.bufferLength)
				{
					this.position = -1;
				}
				return num5 & 255;
			}
			throw new IOException(Base64InputStream.errorMessages[0]);
		}

		public static void InitializeStatics()
		{
		}

		private bool encode;

		private int position;

		private byte[] buffer;

		private int bufferLength;

		private int numSigBytes;

		private int lineLength;

		private bool breakLines;

		private static readonly string[] errorMessages = new string[]
		{
			"",
			""
		};
	}
}

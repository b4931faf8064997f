/*
 * Builds the file descriptor byte string that FCI stores as its descriptor bytes. Which values are
 * set depends on the constructor: the one-argument form refuses FixedRecord and FixedCycRecord.
 * The two-argument form takes only FixedRecord with a record length, and the three-argument form
 * takes FixedRecord or FixedCycRecord with a record length and a recordNumber. toByteArray then
 * writes the descriptor's byte, a data coding byte and the record values, and its output length
 * depends on which of these were set.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FDB : java.lang.Object
	{
		private FileDescriptor fd;

		/// <summary>
		/// Only ever assigned 0 in this class, so the second output byte is always 0.
		/// </summary>
		private byte dataCodingByte;

		/// <summary>
		/// -1 means not set; toByteArray appends record bytes only when this is positive.
		/// </summary>
		private int recordLength;

		private int recordNumber;

		[LineNumberTable(new byte[]
		{
			26,
			194,
			105,
			109,
			133,
			105,
			109,
			197,
			103,
			143,
			108,
			138,
			109,
			139,
			105,
			109,
			101,
			100,
			136,
			139,
			109,
			203
		})]
		public virtual byte[] toByteArray()
		{
			// Output length is 1 when no record length is set, 2 plus the 1 or 2 length bytes when
			// only recordLength is set, and 4 plus the 1 or 2 recordNumber bytes when both are
			// set. For example recordLength 20 gives {fd, 0, 20}, and recordLength 300 with
			// recordNumber 5 gives {fd, 0, 1, 44, 5}.
			int num = 1;
			if (this.recordLength > 0)
			{
				byte[] array = this.intToByteArray(this.recordLength);
				num = 2 + array.Length;
				if (this.recordNumber > 0)
				{
					array = this.intToByteArray(this.recordNumber);
					num = 4 + array.Length;
				}
			}
			byte[] array2 = new byte[num];
			array2[0] = (byte)this.fd.getValue();
			if (this.recordLength > 0)
			{
				array2[1] = this.dataCodingByte;
				byte[] array = this.intToByteArray(this.recordLength);
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 2, array.Length);
				if (this.recordNumber > 0)
				{
					// With a recordNumber present, the record length always fills indexes 2 and 3,
					// with a leading 0 when it fits in one byte, so recordNumber always starts at
					// index 4.
					array = this.intToByteArray(this.recordLength);
					if (array.Length == 1)
					{
						array2[2] = 0;
						array2[3] = array[0];
					}
					else
					{
						ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 2, array.Length);
					}
					array = this.intToByteArray(this.recordNumber);
					ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 4, array.Length);
				}
			}
			return array2;
		}

		[LineNumberTable(new byte[]
		{
			68,
			104,
			103,
			135,
			103,
			103,
			165
		})]
		protected internal virtual byte[] intToByteArray(int len)
		{
			// Values below 256, negative ones included, give one byte; larger ones give two
			// big-endian bytes of which only the low 16 bits survive, e.g. 300 gives {1, 44}.
			byte[] array;
			if (len < 256)
			{
				array = new byte[1];
				array[0] = (byte)len;
			}
			else
			{
				array = new byte[2];
				array[0] = (byte)(len >> 8);
				array[1] = (byte)len;
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			159,
			165,
			232,
			53,
			103,
			103,
			231,
			74,
			112,
			144,
			103
		})]
		public FDB(FileDescriptor fileDescriptor)
		{
			this.dataCodingByte = 0;
			this.recordLength = -1;
			this.recordNumber = -1;
			// These two kinds need record values, so only the longer constructors accept them.
			if (fileDescriptor == FileDescriptor.FixedRecord || fileDescriptor == FileDescriptor.FixedCycRecord)
			{
				string text = "Requires more parameters.";
				throw new RuntimeException(text);
			}
			this.fd = fileDescriptor;
		}

		[LineNumberTable(new byte[]
		{
			159,
			181,
			232,
			37,
			103,
			103,
			231,
			90,
			104,
			144,
			103,
			100,
			137,
			112
		})]
		public FDB(FileDescriptor fileDescriptor, int recordLength)
		{
			this.dataCodingByte = 0;
			this.recordLength = -1;
			this.recordNumber = -1;
			if (fileDescriptor != FileDescriptor.FixedRecord)
			{
				string text = "Invalid parameter";
				throw new RuntimeException(text);
			}
			this.fd = fileDescriptor;
			// The record length must be positive; 0 or less throws.
			if (recordLength > 0)
			{
				this.recordLength = recordLength;
			}
			else
			{
				string text2 = "Invalid parameter";
				throw new RuntimeException(text2);
			}
		}

		[LineNumberTable(new byte[]
		{
			11,
			232,
			15,
			103,
			103,
			231,
			112,
			112,
			112,
			103,
			100,
			137,
			112,
			100,
			137,
			112
		})]
		public FDB(FileDescriptor fileDescriptor, int recordLength, int recordNumber)
		{
			this.dataCodingByte = 0;
			this.recordLength = -1;
			this.recordNumber = -1;
			if (fileDescriptor != FileDescriptor.FixedRecord && fileDescriptor != FileDescriptor.FixedCycRecord)
			{
				string text = "Invalid parameter";
				throw new RuntimeException(text);
			}
			this.fd = fileDescriptor;
			if (recordLength > 0)
			{
				this.recordLength = recordLength;
			}
			else
			{
				string text2 = "Invalid parameter";
				throw new RuntimeException(text2);
			}
			if (recordNumber > 0)
			{
				this.recordNumber = recordNumber;
			}
			else
			{
				string text3 = "Invalid parameter";
				throw new RuntimeException(text3);
			}
		}
	}
}

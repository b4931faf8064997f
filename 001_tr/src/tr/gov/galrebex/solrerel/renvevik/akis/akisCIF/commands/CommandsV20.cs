/*
 * Builds ISO 7816-style command APDUs for file and record access on one card command set, and
 * sends each one through sendCommand. The constructor fills the inherited parameter tables with
 * this command set's values. selectEFUnderDF stores the returned FCI in lastFCI.
 * readBinaryFile(start, len) and ReadRecord with record 0 take their length limit from lastFCI, so
 * a select must come first for those reads to work on the intended file. Binary reads and writes
 * are split into chunks. For offsets up to 0x8000 they use the plain instruction; otherwise they
 * use the odd-instruction form with the offset carried in a 0x54 tag.
 */
using System;
using System.Linq;
using javax.smartcardio;


using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands;
using Version = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Version;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
	public partial class CommandsV20 : AbstractAkisCommands
	{
		protected internal static byte deletableKeyType = 0;
		protected internal static byte undeletableKeyType = 1;
		protected internal static byte[] K_SM_ENC = null;
		protected internal static byte[] K_SM_MAC = null;
		protected internal static byte[] SSC = null;
		/// <summary>
		/// Only assigns the command-set values: the file access rules, the file types, the P1/P2
		/// pairs for PUT DATA, and the P1/P2 pairs for each PERFORM SECURITY OPERATION variant.
		/// </summary>
		public CommandsV20(ICommandTransmitter transmitter, Version vers) : base(transmitter, vers)
		{
			phaseBytePosition = 3;
			fileAccessRules = new FileAccessRules(48, 48, 48, 0);
			fileTypes = new FileTypes(1, 1, 1, 1);
			putDataParam.cardLabel = new BytePair(1, 6);
			putDataParam.userInfo = new BytePair(1, 9);
			putDataParam.setBaudRate = new BytePair(1, 10);
			putDataParam.company = new BytePair(1, 13);
			putDataParam.applicationUnit = new BytePair(1, 14);
			putDataParam.cardSerialNumber = new BytePair(1, 15);
			putDataParam.currentDate = new BytePair(1, 16);
			putDataParam.atrOptionalBytes = new BytePair(1, 17);
			pso_param.cds = new BytePair(unchecked((byte)0x9E), unchecked((byte)0x9A));
			pso_param.vds = new BytePair(0, unchecked((byte)0xA8));
			pso_param.ccc = new BytePair(unchecked((byte)0x8E), unchecked((byte)0x80));
			pso_param.vcc = new BytePair(0, unchecked((byte)0xA2));
			pso_param.enc = new BytePair(unchecked((byte)0x86), unchecked((byte)0x80));
			pso_param.dec = new BytePair(unchecked((byte)0x80), unchecked((byte)0x82));
			pso_param.hash = new BytePair(unchecked((byte)0x90), unchecked((byte)0x80));
			pso_param.cer = new BytePair(0, unchecked((byte)0xAE));
		}

		public override void deleteByFIDUnderDF(byte[] FID, FileLevel level)
		{
			// P1 is 1 when the target is at DF level and 2 for any other level, including EF
			// level.
			int P1 = level != FileLevel.DfLevel?2:1;
			// The layout is CLA 0, INS E4, P1, P2 0, Lc 2, the two FID bytes and a trailing 0.
			byte[] DELETE_FILE_UNDER_DF = new byte[] {0,unchecked((byte)0xe4),(byte)P1,0,0x02,FID[0],FID[1],0};
			sendCommand(DELETE_FILE_UNDER_DF);
		}

		public override FCI selectEFUnderDF(byte[] FID)
		{
			// SELECT with P1 0x02, Lc 2 and a trailing 0. The placeholder FID bytes at index 5 and
			// 6 are overwritten below.
			byte[] SELECT_EF_UNDER_DF = new byte[] {0,unchecked((byte)0xa4),0x02,0,0x02,0,0,0};
			SELECT_EF_UNDER_DF[5] = FID[0];
			SELECT_EF_UNDER_DF[6] = FID[1];
			ResponseAPDU response = sendCommand(SELECT_EF_UNDER_DF);
			byte[] data = response.getData();
			// The FCI is stored in lastFCI because later reads use its file length to clamp
			// lengths and to size record reads.
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		public override byte[] readBinaryFile(int len)
		{
			// Reads from offset 0. The length is still clamped to the selected file's length.
			return readBinaryFile(0, len);
		}


		public override byte[] readBinaryFile(int start, int len)
		{
			byte[] data = null;
			// The file length comes from the last selected EF. For example, with a length of 100,
			// start 80 and len 50, len becomes 20. If start is past the end, len goes to zero or
			// below and the method returns null.
			int maxsize = lastFCI.getFileLength();
			if (maxsize < start + len)
			{
				len = maxsize - start;
			}
			int left = len;
			// p is the write position in the result buffer and offset is the file offset on the
			// card. Both advance by the number of bytes actually returned.
			int p=0, offset = start;

			// Offsets of 0x8000 or more cannot fit the 15-bit P1-P2 offset of plain READ BINARY,
			// so this branch uses the odd-instruction form with the offset in a 0x54 tag, e.g.
			// offset 0x9234 goes into bytes 7 and 8 as 0x92, 0x34. The branch is chosen by length
			// or by end offset.
			if (len >= 0x8000 || (len > 0 && start + len > 0x8000))
			{
				data = new byte[len];
				// The layout is CLA 0, INS B1, P1-P2 0, Lc 4, tag 54 with length 2, two offset
				// bytes, and Le as the last byte.
				byte[] READ_BINARY = new byte[] {0,unchecked((byte)0xB1),0x00,0x00,0x04,0x54,0x02,0,0,0};
				while (left > 0)
				{
					READ_BINARY[7] = (byte)(offset >> 8);
					READ_BINARY[8] = (byte)(offset);
					int size;
					// Each request asks for at most 0xD0 (208) bytes. For example, 500 bytes take
					// requests of 208, 208 and 84.
					if (left > 0xD0)
					{
						size = 0xD0;
					}
					else
					{
						size = left;
					}
					READ_BINARY[READ_BINARY.Length - 1] = (byte)size;
					ResponseAPDU response = sendCommand(READ_BINARY);
					int gotsize = response.getData().Length;
					byte[] got = response.getData();
					// Only min(left, gotsize) bytes are copied, so a response longer than the
					// remaining length cannot overrun the buffer.
					if (left > gotsize)
					{
						System.Array.Copy(got, 0, data, p, gotsize);
					}
					else
					{
						System.Array.Copy(got, 0, data, p, left);
					}
					// The loop advances by the bytes received rather than by the amount requested.
					// A short response is then continued from where it stopped.
					left = left - gotsize;
					p = p + gotsize;
					offset = offset + gotsize;
				}
				return data;
			}
			else if (len > 0)
			{
				data = new byte[len];

				// Plain READ BINARY: the offset goes in P1-P2 and Le in the fifth byte.
				byte[] READ_BINARY = new byte[] {0,unchecked((byte)0xB0),0x00,0x00,0x00};
				while (left > 0)
				{
					// In this branch every offset stays below 0x8000, so bit 8 of P1 is always
					// clear. When set, that bit marks short-file addressing, as in the FID
					// overload.
					READ_BINARY[2] = (byte)((offset & 0xFF00) >> 8);
					READ_BINARY[3] = (byte)((offset & (0xFF)));
					int size;
					if (left > 0xD0)
					{
						size = 0xD0;
					}
					else
					{
						size = left;
					}
					READ_BINARY[4] = (byte)size;
					ResponseAPDU response = sendCommand(READ_BINARY);
					int gotsize = response.getData().Length;
					byte[] got = response.getData();
					if (left > gotsize)
					{
						System.Array.Copy(got, 0, data, p, gotsize);
					}
					else
					{
						System.Array.Copy(got, 0, data, p, left);
					}
					left = left - gotsize;
					p = p + gotsize;
					offset = offset + gotsize;
				}
				return data;
			}
			// This line is reached only when len is zero or negative, and it returns null.
			return data;
		}

		/// <summary>
		/// Addresses the file directly instead of relying on the current selection, and does not
		/// clamp len against lastFCI.
		/// </summary>
		public override byte[] readBinaryFile(int start, int len, byte[] FID)
		{
			byte[] data = null;
			int left = len;

			int p=0, offset = start;

			// Unlike the two-argument overload, this branch is chosen only by length. A short read
			// at a high offset still takes the short-file path below.
			if (len >= 0x8000)
			{
				data = new byte[len];

				byte[] READ_BINARY = new byte[] {0,unchecked((byte)0xB1),0x00,0x00,0x04,0x54,0x02,0,0,0};
				// In the odd-instruction form, the two FID bytes go straight into P1-P2.
				READ_BINARY[2] = FID[0];
				READ_BINARY[3] = FID[1];
				while (left > 0)
				{
					READ_BINARY[7] = (byte)(offset >> 8);
					READ_BINARY[8] = (byte)(offset);
					int size;
					if (left > 0xD0)
					{
						size = 0xD0;
					}
					else
					{
						size = left;
					}
					READ_BINARY[READ_BINARY.Length - 1] = (byte)(size);
					ResponseAPDU response = sendCommand(READ_BINARY);
					int gotsize = response.getData().Length;
					byte[] got = response.getData();
					if (left > gotsize)
					{
						System.Array.Copy(got, 0, data, p, gotsize);
					}
					else
					{
						System.Array.Copy(got, 0, data, p, left);
					}
					left = left - gotsize;
					p = p + gotsize;
					offset = offset + gotsize;
				}
			}
			else if (len > 0)
			{
				// The FID must be a 5-bit short identifier: the first byte is 0 and the second
				// byte is at most 0x1F. Otherwise an exception is thrown before any command is
				// sent.
				if (FID[0] != 0x00 || (FID[1] & 0xe0) != 0)
				{
					throw new java.lang.RuntimeException("Invalid parameter");
				}
				data = new byte[len];
				byte[] READ_BINARY = new byte[] {0,unchecked((byte)0xB0),0x00,0x00,0x00};
				while (left > 0)
				{
					// Setting bit 8 marks short-file addressing. For example, FID {0x00, 0x05}
					// gives P1 0x85.
					READ_BINARY[2] = (byte)((FID[1] | 0x80));
					// P2 carries only the low 8 bits of the offset.
					READ_BINARY[3] = (byte)(offset);
					int size;
					if (left > 0xD0)
					{
						size = 0xD0;
					}
					else
					{
						size = left;
					}
					READ_BINARY[4] = (byte)size;
					ResponseAPDU response = sendCommand(READ_BINARY);
					int gotsize = response.getData().Length;
					byte[] got = response.getData();
					if (left > gotsize)
					{
						System.Array.Copy(got, 0, data, p, gotsize);
					}
					else
					{
						System.Array.Copy(got, 0, data, p, left);
					}
					left = left - gotsize;
					p = p + gotsize;
					offset = offset + gotsize;
				}
			}
			return data;
		}

		/// <summary>
		/// ReadRecord
		/// </summary>
		/// <param name="recNo">0 means current record in other words all records</param>
		/// <param name="SFI">SFI value of the File. Between 00001-11110.</param>
		/// <returns>Read from EF.</returns>
		protected internal virtual byte[] ReadRecord(byte recNo, byte SFI)
		{
			byte[] data;
			int a = recNo;
			int b = SFI;
			// A nonzero record number reads one record. Record number 0 reads records until the
			// file length from lastFCI is filled.
			if (a != 0)
			{
				// P2 is SFI shifted left by 3 with 0x04 in the low bits. For example, SFI 3 gives
				// 0x1C.
				data = A_ReadRecord((byte)a, (byte)(b << 3 | 0x04));
				return data;
			}
			else
			{
				// The total length comes from lastFCI, so the file must have been selected before
				// this call.
				int lenToRead = lastFCI.getFileLength();
				data = new byte[lenToRead];
				int a_l = 0;
				int c = 0;
				while (a_l < lenToRead)
				{
					// The counter starts at 0 and rises by one for each call. Each record is
					// appended after the previous ones.
					byte[] tempdata = A_ReadRecord((byte)c++, (byte)(b << 3 | 0x04));
					Array.Copy(tempdata, 0, data, a_l, tempdata.Length);
					a_l += tempdata.Length;
				}
				return data;
			}
		}

		/// <summary>
		/// Sends READ RECORD with the record number as P1 and the caller's P2 unchanged, and
		/// returns a copy of the response data.
		/// </summary>
		protected internal virtual byte[] A_ReadRecord(byte recNo, byte type)
		{
			int a = recNo;
			int b = type;
			// The final byte is Le 0, which lets the card return the whole record.
			byte[] READ_RECORD = new byte[] {0,unchecked((byte)0xB2),0,0,0};
			READ_RECORD[2] = (byte)a;
			READ_RECORD[3] = (byte)b;

			ResponseAPDU response = sendCommand(READ_RECORD);
			int gotsize = response.getData().Length;
			byte[] data = new byte[gotsize];
			System.Array.Copy(response.getData(), 0, data, 0, gotsize);
			return data;
		}

		public override void updateBinaryFile(byte[] data, int start)
		{
			int len = data.Length;
			int offSet = 0;
			int start_l = start;

			// Same branch rule as readBinaryFile(start, len): the odd-instruction form is used
			// once the length or the end offset goes past 0x8000.
			if (len >= 0x8000 || (len > 0 && start + len > 0x8000))
			{
				// The layout is CLA 0, INS D7, P1-P2 0, Lc, tag 54 with length 2, two offset
				// bytes, tag 53 and its length byte. The chunk data is appended after this header.
				byte[] UPDATE_BINARY = new byte[] {0,unchecked((byte)0xD7),0x00,0x00,0x00,0x54,0x02,0,0,0x53,0};
				while (len > 0)
				{
					UPDATE_BINARY[7] = (byte)(start_l >> 8);
					UPDATE_BINARY[8] = (byte)(start_l);
					int dataLen;
					// The chunk limit is 0xBE (190), so Lc = 190 + 11 - 5 = 196. That matches the
					// 0xC4 (196) chunk limit of the plain form.
					if (len > 0xbe)
					{
						dataLen = 0xbe;
					}
					else
					{
						dataLen = len;
					}
					UPDATE_BINARY[10] = (byte)dataLen;
					UPDATE_BINARY[4] = (byte)(dataLen + UPDATE_BINARY.Length - 5);
					byte[] APDU = new byte[UPDATE_BINARY.Length + dataLen];
					System.Array.Copy(UPDATE_BINARY, 0, APDU, 0, UPDATE_BINARY.Length);
					System.Array.Copy(data, offSet, APDU, UPDATE_BINARY.Length, dataLen);
					sendCommand(APDU);
					offSet = offSet + dataLen;
					len = len - dataLen;
					start_l = start_l + dataLen;
				}
			}
			else if (len > 0)
			{

				// Plain UPDATE BINARY: the offset goes in P1-P2, Lc is the chunk size, and the
				// data follows. Empty data sends nothing.
				byte[] UPDATE_BINARY = new byte[] {0,unchecked((byte)0xD6),0x00,0x00,0x00};
				while (len > 0)
				{
					UPDATE_BINARY[2] = (byte)((start_l & 0xFF00) >> 8);
					UPDATE_BINARY[3] = (byte)(start_l & 0xFF);
					int dataLen;
					// For example, 400 bytes are sent as 196, 196 and 8.
					if (len > 0xc4)
					{
						dataLen = 0xc4;
					}
					else
					{
						dataLen = len;
					}
					UPDATE_BINARY[4] = (byte)dataLen;
					byte[] APDU = new byte[UPDATE_BINARY.Length + dataLen];
					System.Array.Copy(UPDATE_BINARY, 0, APDU, 0, UPDATE_BINARY.Length);
					System.Array.Copy(data, offSet, APDU, UPDATE_BINARY.Length, dataLen);
					sendCommand(APDU);
					offSet = offSet + dataLen;
					len = len - dataLen;
					start_l = start_l + dataLen;
				}
			}
		}

		/// <summary>
		/// Same split as the read overload with a FID: 0x8000 bytes or more use the odd form with
		/// the FID in P1-P2, and shorter data uses short-file addressing.
		/// </summary>
		public override void updateBinaryFile(byte[] data, int start, byte[] FID)
		{
			int len = data.Length;
			int offSet = 0;
			int start_l = start;

			if (len >= 0x8000)
			{
				byte[] UPDATE_BINARY = new byte[] {0,unchecked((byte)0xD7),0x00,0x00,0x00,0x54,0x02,0,0,0x53,0};
				while (len > 0)
				{
					UPDATE_BINARY[2] = FID[0];
					UPDATE_BINARY[3] = FID[1];
					UPDATE_BINARY[7] = (byte)(start_l >> 8);
					UPDATE_BINARY[8] = (byte)(start_l);
					int dataLen;
					if (len > 0xbe)
					{
						dataLen = 0xbe;
					}
					else
					{
						dataLen = len;
					}
					UPDATE_BINARY[10] = (byte)dataLen;
					UPDATE_BINARY[4] = (byte)((dataLen + UPDATE_BINARY.Length - 5));
					byte[] APDU = new byte[UPDATE_BINARY.Length + dataLen];
					System.Array.Copy(UPDATE_BINARY, 0, APDU, 0, UPDATE_BINARY.Length);
					System.Array.Copy(data, offSet, APDU, UPDATE_BINARY.Length, dataLen);
					sendCommand(APDU);
					offSet = offSet + dataLen;
					len = len - dataLen;
					start_l = start_l + dataLen;
				}
			}
			else if (len > 0)
			{

				byte[] UPDATE_BINARY = new byte[] {0,unchecked((byte)0xD6),0x00,0x00,0x00};
				// This check runs before the loop, so an invalid FID sends no command.
				if (FID[0] != 0x00 || (FID[1] & 0xe0) != 0)
				{
					throw new java.lang.RuntimeException("Invalid parameter");
				}
				while (len > 0)
				{
					UPDATE_BINARY[2] = (byte)((FID[1] | 0x80));
					UPDATE_BINARY[3] = (byte)start_l;
					int dataLen;
					if (len > 0xc4)
					{
						dataLen = 0xc4;
					}
					else
					{
						dataLen = len;
					}
					UPDATE_BINARY[4] = (byte)dataLen;
					byte[] APDU = new byte[UPDATE_BINARY.Length + dataLen];
					System.Array.Copy(UPDATE_BINARY, 0, APDU, 0, UPDATE_BINARY.Length);
					System.Array.Copy(data, offSet, APDU, UPDATE_BINARY.Length, dataLen);
					sendCommand(APDU);
					offSet = offSet + dataLen;
					len = len - dataLen;
					start_l = start_l + dataLen;
				}
			}
		}
		/// <summary>
		/// UpdateRecord </summary>
		/// <param name="recNo"> 0 means current record </param>
		/// <param name="record">data to update</param>
		/// <param name="SFI">sfi of the file</param>
		protected internal virtual void UpdateRecord(byte recNo, byte[] record, byte SFI)
		{

			int a = recNo;
			int b = SFI;
			byte[] UPDATE_RECORD = new byte[] {0,unchecked((byte)0xDC),0x00,0x00,0x00};
			if (record == null)
			{
				throw new java.lang.RuntimeException("Invalid parameter");
			}
			UPDATE_RECORD[2] = (byte)a;
			// P2 uses the same SFI encoding as ReadRecord. A null record throws before any command
			// is sent.
			UPDATE_RECORD[3] = (byte)(b << 3 | 0x04);
			UPDATE_RECORD[4] = (byte)record.Length;
			byte[] APDU = new byte[UPDATE_RECORD.Length + record.Length];
			System.Array.Copy(UPDATE_RECORD, 0, APDU, 0, UPDATE_RECORD.Length);
			System.Array.Copy(record, 0, APDU, UPDATE_RECORD.Length, record.Length);
			sendCommand(APDU);

		}

		/// <summary>
		/// Sends APPEND RECORD with the record as the data field. A null record throws before any
		/// command is sent.
		/// </summary>
		protected internal virtual void AppendRecord(byte[] record, byte SFI)
		{
			int b = SFI;
			byte[] APPEND_RECORD = new byte[] {0,unchecked((byte)0xE2),0,0,0};

			if (record == null)
			{
				throw new java.lang.RuntimeException("Invalid parameter");
			}
			// The low three bits of P2 stay zero, unlike the 0x04 used by read and update record.
			APPEND_RECORD[3] = (byte)(b << 3);
			APPEND_RECORD[4] = (byte)record.Length;
			byte[] APDU = new byte[APPEND_RECORD.Length + record.Length];
			System.Array.Copy(APPEND_RECORD, 0, APDU, 0, APPEND_RECORD.Length);
			System.Array.Copy(record, 0, APDU, APPEND_RECORD.Length, record.Length);
			sendCommand(APDU);
		}

		public override void eraseBinaryFile(int start)
		{
			// A length of 0 selects the single-offset form of erase.
			eraseBinaryFile(start, 0);
		}

		public override void eraseBinaryFile(int start, int len)
		{
			// max is the end offset sent in the ranged form. For example, start 0x10 and len 0x20
			// give 0x30.
			int max = start + len;
			// Only start decides the form used; the end offset is not checked here.
			if (start >= 0x8000)
			{
				byte[] ERASE = new byte[] {0,0x0f,0x00,0x00,0x04,0x54,0x02,0x00,0x00};
				byte[] RANGED_ERASE = new byte[] {0,0x0f,0x00,0x00,0x08,0x54,0x02,0x00,0x00,0x54,0x02,0x00,0x00,0x00};

				// On these two versions the class byte becomes 0x80.
				if ((version == Version.V22InfInstance) || (version == Version.V22NxpInstance))
				{
					ERASE[0] = unchecked((byte)0x80);
					RANGED_ERASE[0] = unchecked((byte)0x80);

				}
				// With len 0 only the start offset is sent, in one 0x54 tag.
				if (len == 0)
				{
					ERASE[7] = (byte)(start >> 8);
					ERASE[8] = (byte)(start);
					sendCommand(ERASE);
				}
				else
				{
					RANGED_ERASE[7] = (byte)(start >> 8);
					RANGED_ERASE[8] = (byte)(start);
					// The ranged form carries a second 0x54 tag holding the end offset.
					RANGED_ERASE[11] = (byte)(max >> 8);
					RANGED_ERASE[12] = (byte)(max);
					sendCommand(RANGED_ERASE);
				}
			}
			else if (start >= 0x0000)
			{
				// Plain form with class 0x80 and INS 0x0E, with start in P1-P2. A negative start
				// matches neither branch and sends nothing.
				byte[] ERASE = new byte[] {unchecked((byte)0x80),0x0e,0x00,0x00,0x00};
				byte[] RANGED_ERASE = new byte[] {unchecked((byte)0x80),0x0e,0x00,0x00,0x00,0x00,0x00};

				if ((version == Version.V22InfInstance) || (version == Version.V22NxpInstance))
				{
					ERASE[0] = unchecked((byte)0x80);
					RANGED_ERASE[0] = unchecked((byte)0x80);
				}
				if (len == 0)
				{
					ERASE[2] = (byte)((start & 0xFF00) >> 8);
					ERASE[3] = (byte)(start & 0xFF);
					sendCommand(ERASE);
				}
				else
				{
					RANGED_ERASE[2] = (byte)((start & 0xFF00) >> 8);
					RANGED_ERASE[3] = (byte)(start & 0xFF);

					// The end offset is sent in one byte or two. For example, max 0x30 gives Lc 1
					// with data 0x30, and max 0x180 gives Lc 2 with data 0x01 0x80.
					if (max <= 0xFF)
					{
						RANGED_ERASE[4] = 0x01;
						RANGED_ERASE[5] = (byte)max;
					}
					else
					{
						RANGED_ERASE[4] = 0x02;
						RANGED_ERASE[5] = (byte)(max >> 8);
						RANGED_ERASE[6] = (byte)max;
					}
					sendCommand(RANGED_ERASE);
				}

			}
		}

	}

}

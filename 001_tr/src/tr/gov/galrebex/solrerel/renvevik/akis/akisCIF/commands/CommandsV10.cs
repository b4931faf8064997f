/*
 * Builds ISO 7816 command APDUs for one card version and sends them through the inherited
 * sendCommand. It covers file selection, creation and deletion, chunked binary reads and writes,
 * RSA key loading and listing, PIN checks and changes, and signing. Most methods assemble class,
 * instruction and P1/P2 bytes, add a length byte and data, then either return the response data or
 * wrap it in an FCI. Operations this version lacks throw UnsupportedVersionException. Secure
 * messaging needs an order: decideSecureMessageKeyGeneratingKey fills TripleDesKey,
 * generateSecureMessagingKey then derives secureMessagingKey_ABA, and only then can
 * createEncryptedCommand and createDecryptedCommand wrap commands and unwrap responses.
 */
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
	public class CommandsV10 : AbstractAkisCommands
	{
		/// <summary>
		/// 24-byte triple-DES key used only to encrypt and decrypt the two challenge halves in
		/// generateSecureMessagingKey; decideSecureMessageKeyGeneratingKey replaces it with a fresh
		/// array.
		/// </summary>
		protected internal byte[] TripleDesKey;

		/// <summary>
		/// Sets the version-specific constants the base class reads. Each pso_param pair is later
		/// sent as the P1 and P2 bytes of a PSO command by pso, so a change here changes the bytes
		/// on the wire for that operation.
		/// </summary>
		public CommandsV10(ICommandTransmitter transmitter, Version vers)
			: base(transmitter, vers)
		{
			TripleDesKey = new byte[24];
			phaseBytePosition = 6;
			pso_param.cds = new BytePair(158, 154);
			pso_param.ccc = new BytePair(142, 128);
			pso_param.vcc = new BytePair(0, 162);
			pso_param.enc = new BytePair(134, 128);
			pso_param.dec = new BytePair(128, 134);
			pso_param.hash = new BytePair(144, 128);
			pso_param.vds = new BytePair(0, 168);
			fileAccessRules = new FileAccessRules(255, 190, 190, 0);
			fileTypes = new FileTypes(128, 65, 67, 69);
		}

		public override FCI selectFileUnderMF(byte[] FID)
		{
			// SELECT (0xA4) with P1 0, a two-byte file ID and no Le byte. The card's response
			// data, whatever its length, is parsed as an FCI.
			byte[] array = new byte[7] { 0, 164, 0, 0, 2, 0, 0 };
			array[5] = FID[0];
			array[6] = FID[1];
			ResponseAPDU responseAPDU = sendCommand(array);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		public override FCI selectEFUnderDF(byte[] FID)
		{
			// Same SELECT layout as selectFileUnderMF, but P1 is 2, which ISO 7816-4 uses to
			// select an EF under the current DF.
			byte[] array = new byte[7] { 0, 164, 2, 0, 2, 0, 0 };
			array[5] = FID[0];
			array[6] = FID[1];
			ResponseAPDU responseAPDU = sendCommand(array);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		/// <summary>
		/// Sends key material with the proprietary class 0x80 and instruction 0x1E. P1 is keyID
		/// with bit 0x80 set and P2 is the component type. Data longer than 230 bytes is split
		/// across several commands.
		/// </summary>
		protected internal virtual void writeKey(byte[] data, byte type, int keyID)
		{
			int num = type;
			byte[] array = new byte[4] { 128, 30, (byte)(keyID | 0x80), (byte)num };
			if (data.Length > 230)
			{
				int num2 = data.Length;
				int num3 = 0;
				do
				{
					// Each chunk carries at most 230 bytes because the Lc length is a single byte.
					// For example, 500 bytes go out as 230, 230 and 40.
					int num4 = ((num2 > 230) ? 230 : num2);
					byte[] array2 = new byte[array.Length + 1 + num4];
					ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
					array2[array.Length] = (byte)num4;
					ByteCodeHelper.arraycopy_primitive_1(data, num3, array2, array.Length + 1, num4);
					// The chaining bit 0x10 in the class byte is set on every chunk except the
					// last. With 460 bytes, the first chunk is sent with 460 remaining and is
					// chained, and the second has exactly 230 remaining and is not.
					if (num2 > 230)
					{
						array2[0] = (byte)(array2[0] | 0x10);
					}
					sendCommand(array2);
					num2 += -230;
					num3 += num4;
				}
				while (num2 > 0);
			}
			else
			{
				// A single command holds the four header bytes, one length byte, then the data.
				byte[] array3 = new byte[array.Length + 1 + data.Length];
				array3[array.Length] = (byte)data.Length;
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 0, array.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, 0, array3, array.Length + 1, data.Length);
				sendCommand(array3);
			}
		}

		/// <summary>
		/// GET DATA (0xCA) with P1 1 and P2 set to the mode. The expected response length Le
		/// depends on the mode, for example 77 for the system block. A mode not listed leaves Le at
		/// 0.
		/// </summary>
		public override byte[] getData(byte mode)
		{
			int num = mode;
			byte[] array = new byte[5] { 0, 202, 1, 0, 0 };
			int num2 = 0;
			if (num == GetDataModes.copyright)
			{
				num2 = 23;
			}
			else if (num == GetDataModes.chip)
			{
				num2 = 2;
			}
			else if (num == GetDataModes.atr)
			{
				num2 = 18;
			}
			else if (num == GetDataModes.memory)
			{
				num2 = 10;
			}
			else if (num == GetDataModes.cardType)
			{
				num2 = 1;
			}
			else if (num == GetDataModes.system)
			{
				num2 = 77;
			}
			else if (num == GetDataModes.romCheckSum)
			{
				num2 = 2;
			}
			array[3] = (byte)mode;
			array[array.Length - 1] = (byte)num2;
			ResponseAPDU responseAPDU = sendCommand(array);
			return responseAPDU.getData();
		}

		/// <summary>
		/// Builds an 8-byte serial from the 77-byte system block: 2 bytes taken from offset 57 and
		/// 6 bytes from offset 61. It needs at least 67 bytes because the last byte copied sits at
		/// index 66.
		/// </summary>
		protected internal override byte[] getSerialGetData()
		{
			byte[] data = getData(GetDataModes.system);
			byte[] array = new byte[8];
			if (data.Length < 67)
			{
				string text = "Serial number can not be read. Get Data command returned insufficient length data.";
				throw new RuntimeException(text);
			}
			ByteCodeHelper.arraycopy_primitive_1(data, 57, array, 0, 2);
			ByteCodeHelper.arraycopy_primitive_1(data, 61, array, 2, 6);
			return array;
		}

		public override FCI selectMF()
		{
			// Selects the master file by its fixed ID through the P1 0 SELECT.
			return selectFileUnderMF(FileIDs.MfId);
		}

		/// <summary>
		/// MSE (0x22) with P1 0xC3 and the key ID as P2, with no data. It picks the key that the
		/// next PSO uses.
		/// </summary>
		public override void mse(byte keyID)
		{
			int num = keyID;
			byte[] array = new byte[4] { 0, 34, 195, (byte)num };
			sendCommand(array);
		}

		/// <summary>
		/// PSO (0x2A) with P1 and P2 from psoMode. Only the ccc and hash modes add a trailing Le (8
		/// and 20). Every other pair, including vds, sends no Le.
		/// </summary>
		public override byte[] pso(BytePair psoMode, byte[] data)
		{
			int num = -1;
			// The checks compare pairs by value and none of them stops early, so the last match
			// wins. The constructor gives each of these modes a distinct pair, so at most one can
			// match.
			if (Object.instancehelper_equals(psoMode, pso_param.ccc))
			{
				num = 8;
			}
			if (Object.instancehelper_equals(psoMode, pso_param.cds))
			{
				num = -1;
			}
			if (Object.instancehelper_equals(psoMode, pso_param.enc))
			{
				num = -1;
			}
			if (Object.instancehelper_equals(psoMode, pso_param.dec))
			{
				num = -1;
			}
			if (Object.instancehelper_equals(psoMode, pso_param.vcc))
			{
				num = -1;
			}
			if (Object.instancehelper_equals(psoMode, pso_param.hash))
			{
				num = 20;
			}
			byte[] array = new byte[4]
			{
				0,
				42,
				(byte)psoMode.getp1(),
				(byte)psoMode.getp2()
			};
			// Length is 4 header bytes plus Lc plus data, and one more byte when Le is present.
			// For example, hash with 20 data bytes gives 00 2A 90 80 14, the 20 bytes, then 14,
			// which is 26 bytes. The data must fit in one length byte.
			int num2 = array.Length + data.Length + 1;
			if (num > -1)
			{
				num2++;
			}
			byte[] array2 = new byte[num2];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			array2[array.Length] = (byte)data.Length;
			ByteCodeHelper.arraycopy_primitive_1(data, 0, array2, array.Length + 1, data.Length);
			if (num > -1)
			{
				array2[array2.Length - 1] = (byte)num;
			}
			return sendCommand(array2).getData();
		}

		/// <summary>
		/// Sends the encrypted host challenge as 80 86 00 00 Lc data and asks for 8 bytes back. Any
		/// status word other than 0x9000 (36864) is raised as an AkisException carrying that word.
		/// </summary>
		protected internal override byte[] exchangeChallenge(byte[] encryptedRandomNumber)
		{
			byte[] array = new byte[encryptedRandomNumber.Length + 6];
			array[0] = 128;
			array[1] = 134;
			array[2] = 0;
			array[3] = 0;
			array[4] = (byte)encryptedRandomNumber.Length;
			array[encryptedRandomNumber.Length + 5] = 8;
			ByteCodeHelper.arraycopy_primitive_1(encryptedRandomNumber, 0, array, 5, encryptedRandomNumber.Length);
			ResponseAPDU responseAPDU = sendCommand(array);
			if (responseAPDU.getSW() != 36864)
			{
				long sW = responseAPDU.getSW();
				throw new AkisException(sW);
			}
			return responseAPDU.getData();
		}

		public override void createBinaryEFbySFI(byte[] FID, byte SFI, FileTypes.FileType type, FileAccessRules.FileAccessRule access)
		{
			throw new UnsupportedVersionException();
		}

		public override void createDFbyFID(byte[] FID, FileTypes.FileType type, FileAccessRules.FileAccessRule access)
		{
			// Proprietary create command 80 10 00 B7 with the two-byte file ID as its only data.
			byte[] array = new byte[7] { 128, 16, 0, 183, 2, 0, 0 };
			array[5] = FID[0];
			array[6] = FID[1];
			sendCommand(array);
		}

		public override void createDFbyName(byte[] FID, byte[] name, FileTypes.FileType type, FileAccessRules.FileAccessRule access)
		{
			// Same create instruction with P2 0x37, carrying the DF name as data instead of a file
			// ID.
			byte[] array = new byte[5] { 128, 16, 0, 55, 0 };
			array[4] = (byte)name.Length;
			byte[] array2 = new byte[name.Length + array.Length];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(name, 0, array2, array.Length, name.Length);
			sendCommand(array2);
		}

		public override void deleteCurrent()
		{
			throw new UnsupportedVersionException();
		}

		public override void deleteByFIDUnderMF(byte[] FID, FileLevel level)
		{
			// Every delete uses instruction 17 (0x11) for a DF and 22 (0x16) for any other level.
			// P1 tells how the target is addressed.
			int num = ((level != FileLevel.DfLevel) ? 22 : 17);
			byte[] array = new byte[7] { 128, (byte)num, 0, 0, 2, FID[0], FID[1] };
			sendCommand(array);
		}

		public override void deleteByFIDUnderDF(byte[] FID, FileLevel level)
		{
			// Under a DF, P1 is 1 for a DF and 2 for anything else, matching the P1 values the
			// SELECT methods use for a child DF and an EF.
			int num = ((level != FileLevel.DfLevel) ? 22 : 17);
			int num2 = ((level != FileLevel.DfLevel) ? 2 : 1);
			byte[] array = new byte[7]
			{
				128,
				(byte)num,
				(byte)num2,
				0,
				2,
				FID[0],
				FID[1]
			};
			sendCommand(array);
		}

		public override void deleteDFByName(byte[] name)
		{
			// Delete by DF name: P1 is 4, the same value selectDFByName uses, and the name follows
			// Lc.
			byte[] array = new byte[5] { 128, 17, 4, 0, 0 };
			byte[] array2 = new byte[array.Length + name.Length];
			array[4] = (byte)name.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(name, 0, array2, array.Length, name.Length);
			sendCommand(array2);
		}

		public override void deleteByFIDPathFromMF(byte[] path, FileLevel level)
		{
			int num = ((level != FileLevel.DfLevel) ? 22 : 17);
			// Path deletes share one layout: header, a one-byte Lc set to the path length, then
			// the path. P1 is 8 here for a path from the MF.
			byte[] array = new byte[5] { 128, (byte)num, 8, 0, 0 };
			byte[] array2 = new byte[array.Length + path.Length];
			array[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			sendCommand(array2);
		}

		public override void deleteByFIDPathFromDF(byte[] path, FileLevel level)
		{
			int num = ((level != FileLevel.DfLevel) ? 22 : 17);
			// P1 9 marks a path that starts from the current DF.
			byte[] array = new byte[5] { 128, (byte)num, 9, 0, 0 };
			byte[] array2 = new byte[array.Length + path.Length];
			array[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			sendCommand(array2);
		}

		public override void deleteByNamePathFromMF(byte[] path, FileLevel level)
		{
			int num = ((level != FileLevel.DfLevel) ? 22 : 17);
			// P1 12 addresses the target by a path of names from the MF.
			byte[] array = new byte[5] { 128, (byte)num, 12, 0, 0 };
			byte[] array2 = new byte[array.Length + path.Length];
			array[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			sendCommand(array2);
		}

		public override void deleteByNamePathFromDF(byte[] path, FileLevel level)
		{
			int num = ((level != FileLevel.DfLevel) ? 22 : 17);
			// P1 13 addresses the target by a path of names from the current DF.
			byte[] array = new byte[5] { 128, (byte)num, 13, 0, 0 };
			byte[] array2 = new byte[array.Length + path.Length];
			array[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			sendCommand(array2);
		}

		public override void deleteParentDF()
		{
			throw new UnsupportedVersionException();
		}

		public override FCI selectChildDF(byte[] FID)
		{
			// SELECT with P1 1, the ISO 7816-4 mode for a child DF of the current DF.
			byte[] array = new byte[7] { 0, 164, 1, 0, 2, 0, 0 };
			array[5] = FID[0];
			array[6] = FID[1];
			ResponseAPDU responseAPDU = sendCommand(array);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		public override FCI selectParentDF()
		{
			// SELECT with P1 3 (parent DF). It is a four-byte command with no Lc, no data and no
			// Le.
			byte[] array = new byte[4] { 0, 164, 3, 0 };
			ResponseAPDU responseAPDU = sendCommand(array);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		public override FCI selectDFByName(byte[] name)
		{
			// SELECT with P1 4 (by DF name). The name length becomes Lc and the name is appended.
			byte[] array = new byte[5] { 0, 164, 4, 0, 0 };
			array[4] = (byte)name.Length;
			byte[] array2 = new byte[name.Length + 5];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(name, 0, array2, array.Length, name.Length);
			ResponseAPDU responseAPDU = sendCommand(array2);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		public override FCI selectFromMFByPath(byte[] path)
		{
			// SELECT with P1 8 (path from MF). The path is sent as given, so it must be the
			// concatenated two-byte file IDs.
			byte[] array = new byte[5] { 0, 164, 8, 0, 0 };
			array[4] = (byte)path.Length;
			byte[] array2 = new byte[path.Length + 5];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			ResponseAPDU responseAPDU = sendCommand(array2);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		public override FCI selectFromDFByPath(byte[] path)
		{
			// SELECT with P1 9 (path from the current DF), with the same layout as
			// selectFromMFByPath.
			byte[] array = new byte[5] { 0, 164, 9, 0, 0 };
			array[4] = (byte)path.Length;
			byte[] array2 = new byte[path.Length + 5];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			ResponseAPDU responseAPDU = sendCommand(array2);
			byte[] data = responseAPDU.getData();
			return new FCI(data);
		}

		/// <summary>
		/// Selects the EF, sizes the buffer from the FCI file length, then issues READ BINARY
		/// (0xB0) commands until that many bytes have arrived. It returns null when the FCI reports
		/// a length of 0 or less.
		/// </summary>
		public override byte[] readFileBySelectingUnderActiveDF(byte[] FID)
		{
			FCI fCI = selectEFUnderDF(FID);
			int num = fCI.getFileLength();
			byte[] array = null;
			if (num > 0)
			{
				array = new byte[num];
				int num2 = num;
				int num3 = 0;
				while (num2 > 0)
				{
					// The running offset is split into P1 (high byte) and P2 (low byte).
					int num4 = num3 >> 8 & 0xFF;
					int num5 = num3 & 0xFF;
					// Le is the remaining count when it is below 255, otherwise -1, which casts to
					// 0xFF. For example, 600 bytes are read as 255 at offset 0, 255 at offset 255
					// and 90 at offset 510 (P1 1, P2 0xFE).
					int num6 = -1;
					if (num2 < 255)
					{
						num6 = num2;
					}
					byte[] array2 = new byte[5] { 0, 176, (byte)num4, (byte)num5, (byte)num6 };
					ResponseAPDU responseAPDU;
					try
					{
						responseAPDU = sendCommand(array2);
					}
					catch (AkisException ex)
					{
						// Error code -126 makes the loop send the same chunk again without moving
						// the offset. Any other AkisException is rethrown.
						if (ex.getErrorCode() != -126L)
						{
							throw;
						}
						continue;
					}
					// The offset and remaining count advance by the bytes actually returned, so a
					// short reply is followed by a read of the rest.
					int num7 = responseAPDU.getData().Length;
					byte[] data = responseAPDU.getData();
					ByteCodeHelper.arraycopy_primitive_1(data, 0, array, num3, num7);
					num2 -= num7;
					num3 += num7;
				}
			}
			return array;
		}

		/// <summary>
		/// UPDATE BINARY (0xD6) in chunks of at most 196 bytes, with the running offset in P1/P2.
		/// For example, 500 bytes are written as 196 at 0, 196 at 196 and 108 at 392 (P1 1, P2
		/// 0x88). Empty data sends nothing.
		/// </summary>
		public override void updateBinaryFile(byte[] data)
		{
			int num = 0;
			int num2 = data.Length;
			while (num2 > 0)
			{
				int num3 = (num & 0xFF00) >> 8;
				int num4 = num & 0xFF;
				byte[] array = new byte[5] { 0, 214, (byte)num3, (byte)num4, 0 };
				int num5 = ((num2 > 196) ? 196 : num2);
				array[4] = (byte)num5;
				byte[] array2 = new byte[array.Length + num5];
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, num, array2, array.Length, num5);
				sendCommand(array2);
				num += num5;
				num2 -= num5;
			}
		}

		/// <summary>
		/// Lists keys with the proprietary 80 1F 00 00 command. With secure messaging active, it
		/// starts with Le 8 and raises Le by 8 after each error 27010, for up to five attempts.
		/// Other errors are rethrown.
		/// </summary>
		public override AkisKey[] getKeyInfos()
		{
			byte[] array;
			byte[] array2;
			if (isSecureMessagingActive)
			{
				array = new byte[5] { 128, 31, 0, 0, 8 };
				// array2 refers to the same array as array, so the Le change inside the loop edits
				// the command that is sent again.
				array2 = array;
			}
			else
			{
				array = new byte[4] { 128, 31, 0, 0 };
				array2 = array;
			}
			array = null;
			for (int i = 0; i < 5; i++)
			{
				try
				{
					array = sendCommand(array2).getData();
				}
				catch (AkisException ex)
				{
					if (ex.getErrorCode() == 27010L)
					{
						array2[4] = (byte)(array2[4] + 8);
						continue;
					}
					throw;
				}
				break;
			}
			// Response layout as parsed: byte 2 holds the key count, and entries of 3 bytes start
			// at offset 5. Each entry has the key ID first and a type byte third.
			int num2 = (sbyte)array[2];
			int num3 = 5;
			AkisKey[] array6 = new AkisKey[num2];
			for (int num4 = 0; num4 < num2; num4++)
			{
				int num5 = array[num3 + 3 * num4];
				int num6 = array[num3 + 2 + 3 * num4];
				KeyType keyType;
				// The private test comes first, so a type byte matching both masks, such as 0x7F,
				// counts as private. Only if low bits 0x1F are not all set does 0x60 mark a public
				// key. Anything else is unknown.
				if ((num6 & 0x1F) == 31)
				{
					keyType = KeyType.PrivateRsaKey;
				}
				else if ((num6 & 0x60) == 96)
				{
					keyType = KeyType.PublicRsaKey;
				}
				else
				{
					keyType = KeyType.UnknownKey;
				}
				array6[num4] = new AkisKey((byte)num5, keyType);
			}
			return array6;
		}

		/// <summary>
		/// Sends the key list command with Le 0 and returns the largest key ID, compared as a
		/// signed byte, found in the same 3-byte entries from offset 5. Error 25625 returns 0, and
		/// an empty list also returns 0.
		/// </summary>
		public override int getMaxKeyID()
		{
			byte[] array = new byte[5] { 128, 31, 0, 0, 0 };
			int result = 0;
			ResponseAPDU responseAPDU;
			try
			{
				responseAPDU = sendCommand(array);
			}
			catch (AkisException ex)
			{
				if (ex.getErrorCode() == 25625L)
				{
					return 0;
				}
				throw;
			}
			byte[] data = responseAPDU.getData();
			for (int i = 0; i < (sbyte)data[2]; i++)
			{
				result = (((sbyte)data[i * 3 + 5] <= result) ? result : (sbyte)data[i * 3 + 5]);
			}
			return result;
		}

		public override byte[] getPublicExponent(byte keyID)
		{
			int num = keyID;
			// Reads a public key component with P1 0x40, the key ID in P2 and Le 1. On a normal
			// reply the data is returned unchanged.
			byte[] array = new byte[5] { 128, 31, 64, (byte)num, 1 };
			ResponseAPDU responseAPDU = null;
			ArrayList arrayList = new ArrayList();
			try
			{
				responseAPDU = sendCommand(array);
			}
			catch (AkisException ex) when (ex.getErrorCode() < -1L && ex.getErrorCode() > 0)
			{
				while (ex.getErrorCode() < -1L && ex.getErrorCode() > 0)
				{
					((java.util.List)arrayList).add(Byte.valueOf(responseAPDU.getData()[0]));
					responseAPDU = sendCommand(array);
				}
				byte[] array2 = new byte[((java.util.List)arrayList).size()];
				for (int i = 0; i < ((java.util.List)arrayList).size(); i++)
				{
					array2[0] = (byte)((Byte)((java.util.List)arrayList).get(i)).byteValue();
				}
				return array2;
			}
			return responseAPDU.getData();
		}

		public override byte[] getModulus(byte keyID)
		{
			int num = keyID;
			// Same read command with P1 0x20 and Le 128. On a normal reply the response data is
			// returned unchanged.
			byte[] array = new byte[5] { 128, 31, 32, (byte)num, 128 };
			byte[] array2 = new byte[256];
			ResponseAPDU responseAPDU = null;
			try
			{
				responseAPDU = sendCommand(array);
			}
			catch (AkisException ex) when (ex.getErrorCode() < -1L && ex.getErrorCode() > 0)
			{
				if (ex.getErrorCode() < -1L && ex.getErrorCode() > 0)
				{
					ByteCodeHelper.arraycopy_primitive_1(responseAPDU.getBytes(), 0, array2, 0, 128);
					responseAPDU = sendCommand(array);
					ByteCodeHelper.arraycopy_primitive_1(responseAPDU.getBytes(), 0, array2, 128, 128);
					return array2;
				}
			}
			return responseAPDU.getData();
		}

		/// <summary>
		/// Writes the exponent (tag 0xD6) and then the modulus (tag 0xD7) through writeKey. Each
		/// component is a tag byte, a length byte and the value. A 256-byte length is written as 0
		/// because it cannot fit in one byte.
		/// </summary>
		public override void writePublicKey(RSAKeyFields fields, int keyID)
		{
			byte[] array = new byte[fields.public_Exponent.Length + 2];
			array[0] = 214;
			array[1] = (byte)((fields.public_Exponent.Length != 256) ? fields.public_Exponent.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.public_Exponent, 0, array, 2, fields.public_Exponent.Length);
			writeKey(array, 76, keyID);
			array = new byte[fields.modBytes.Length + 2];
			array[0] = 215;
			array[1] = (byte)((fields.modBytes.Length != 256) ? fields.modBytes.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.modBytes, 0, array, 2, fields.modBytes.Length);
			writeKey(array, 44, keyID);
		}

		public override void writeBACKey(byte[] key, byte passportKeyProp, byte passportKeyId)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Loads the CRT components in a fixed order: both primes, both exponents, the coefficient,
		/// then the modulus. Each uses its own tag from 0xD1 upward and its own type byte, and
		/// writeKey chunks anything over 230 bytes.
		/// </summary>
		public override void writePrivateKey(RSAKeyFields fields, int keyID)
		{
			byte[] array = new byte[fields.prime_1.Length + 2];
			array[0] = 209;
			array[1] = (byte)fields.prime_1.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.prime_1, 0, array, 2, fields.prime_1.Length);
			writeKey(array, 156, keyID);
			array = new byte[fields.prime_2.Length + 2];
			array[0] = 210;
			array[1] = (byte)fields.prime_2.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.prime_2, 0, array, 2, fields.prime_2.Length);
			writeKey(array, 172, keyID);
			array = new byte[fields.exponent_1.Length + 2];
			array[0] = 211;
			array[1] = (byte)fields.exponent_1.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.exponent_1, 0, array, 2, fields.exponent_1.Length);
			writeKey(array, 188, keyID);
			array = new byte[fields.exponent_2.Length + 2];
			array[0] = 212;
			array[1] = (byte)fields.exponent_2.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.exponent_2, 0, array, 2, fields.exponent_2.Length);
			writeKey(array, 204, keyID);
			array = new byte[fields.coefficient.Length + 2];
			array[0] = 213;
			array[1] = (byte)fields.coefficient.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.coefficient, 0, array, 2, fields.coefficient.Length);
			writeKey(array, 220, keyID);
			array = new byte[fields.modBytes.Length + 2];
			array[0] = 215;
			// Lengths above 256 are written as 0. A 256-byte modulus also comes out as 0, because
			// (byte)256 wraps to 0, the same result writePublicKey gets.
			array[1] = (byte)((fields.modBytes.Length > 256) ? 0 : fields.modBytes.Length);
			ByteCodeHelper.arraycopy_primitive_1(fields.modBytes, 0, array, 2, fields.modBytes.Length);
			writeKey(array, 44, keyID);
		}

		public override void deleteKey(int keyID)
		{
			// Uses the same instruction as writeKey, but P1 is the bare key ID without bit 0x80,
			// P2 is 0 and no data is sent.
			byte[] array = new byte[4] { 128, 30, (byte)keyID, 0 };
			sendCommand(array);
		}

		public override void putData(BytePair @params, byte[] data)
		{
			throw new RuntimeException("Not implemented yet");
		}

		protected internal override byte[] getSerialGetDataForActivation()
		{
			// This version reads the activation serial the same way as the normal serial, from the
			// system GET DATA block.
			return getSerialGetData();
		}

		/// <summary>
		/// Free memory is read big-endian from bytes 73 and 74 of the system block. For example,
		/// 0x01 and 0x2C give 300.
		/// </summary>
		public override int getEmptyMemory()
		{
			byte[] data = getData(GetDataModes.system);
			int num = 0xFF & data[73];
			num <<= 8;
			num += 0xFF & data[74];
			return num;
		}

		public override void activate(byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		public override void verifyInit(byte[] initKey)
		{
			throw new UnsupportedVersionException();
		}

		public override void verifyPerso(byte[] persoKey)
		{
			throw new UnsupportedVersionException();
		}

		public override byte[] getChallenge(int len)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// VERIFY (0x20). Each ASCII digit becomes its value by subtracting '0' (48), and this
		/// conversion happens in the caller's pin array. For example, "1234" becomes 01 02 03 04.
		/// P2 is 0x80, or 1 when isMF is true.
		/// </summary>
		public override void verify(byte[] pin, bool isMF)
		{
			int num = (isMF ? 1 : 0);
			for (int i = 0; i < pin.Length; i++)
			{
				pin[i] = (byte)(pin[i] - 48);
			}
			byte[] array = new byte[5] { 0, 32, 0, 128, 0 };
			if (num != 0)
			{
				array[3] = 1;
			}
			array[4] = (byte)pin.Length;
			byte[] array2 = new byte[array.Length + pin.Length];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(pin, 0, array2, array.Length, pin.Length);
			sendCommand(array2);
		}

		public override void verify(byte pinNo, byte[] pin, bool isMF)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Unblocks a DF PIN. Both codes are turned into digit values, but changePhaseToAdmin
		/// receives the original ASCII PUK. The method then selects fid under the MF and sends a
		/// proprietary 80 19 command that carries fid before the reset command.
		/// </summary>
		public override void unlockDFPIN(byte[] fid, byte[] PUK, byte[] yeniPIN)
		{
			byte[] array = new byte[PUK.Length];
			byte[] array2 = new byte[yeniPIN.Length];
			for (int i = 0; i < PUK.Length; i++)
			{
				array[i] = (byte)(PUK[i] - 48);
			}
			for (int i = 0; i < yeniPIN.Length; i++)
			{
				array2[i] = (byte)(yeniPIN[i] - 48);
			}
			changePhaseToAdmin(PUK);
			selectFileUnderMF(fid);
			byte[] array3 = new byte[7] { 128, 25, 5, 61, 2, 61, 0 };
			if (fid != null)
			{
				array3[5] = fid[0];
				array3[6] = fid[1];
			}
			sendCommand(array3);
			// Reset payload: Lc, then the PUK length and PUK digits, then the new PIN length and
			// its digits. With an 8-digit PUK and a 4-digit PIN, Lc is 14 and the command is 19
			// bytes.
			byte[] array4 = new byte[4] { 0, 36, 2, 0 };
			int num = PUK.Length + array2.Length + 2;
			byte[] array5 = new byte[num + 5];
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array5, 0, 4);
			array5[4] = (byte)num;
			array5[5] = (byte)PUK.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array5, 6, PUK.Length);
			array5[6 + PUK.Length] = (byte)array2.Length;
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, array5, 6 + PUK.Length + 1, array2.Length);
			sendCommand(array5);
		}

		public override void unlockMFPIN(byte[] PUK, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Change-PIN command (0x24) with P1 2. The body is old length, old digits, new length, new
		/// digits, with Lc covering both codes plus their two length bytes. For example, "1234" to
		/// "5678" gives 00 24 02 00 0A 04 01 02 03 04 04 05 06 07 08.
		/// </summary>
		public override void changeDFPIN(byte[] fid, byte[] eskiPIN, byte[] yeniPIN)
		{
			byte[] array = new byte[eskiPIN.Length];
			byte[] array2 = new byte[yeniPIN.Length];
			for (int i = 0; i < eskiPIN.Length; i++)
			{
				array[i] = (byte)(eskiPIN[i] - 48);
			}
			for (int i = 0; i < yeniPIN.Length; i++)
			{
				array2[i] = (byte)(yeniPIN[i] - 48);
			}
			byte[] array3 = new byte[7 + array.Length + array2.Length];
			byte[] array4 = new byte[4] { 0, 36, 2, 0 };
			byte[] array5 = new byte[1] { (byte)(array2.Length + array.Length + 2) };
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array3, 0, 4);
			ByteCodeHelper.arraycopy_primitive_1(array5, 0, array3, 4, 1);
			array4 = new byte[2] { (byte)array.Length, 0 };
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array3, 5, 1);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 6, array4[0]);
			array4[1] = (byte)array2.Length;
			ByteCodeHelper.arraycopy_primitive_1(array4, 1, array3, 6 + array4[0], 1);
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, 6 + array4[0] + 1, array4[1]);
			// The command is built first but sent only after selecting the MF and then fid, so the
			// change applies to that DF.
			selectMF();
			selectFileUnderMF(fid);
			sendCommand(array3);
		}

		public override void changeDFPUK(byte[] fid, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Same layout as changeDFPIN with P1 1. It selects the MF, then calls changePhaseToAdmin
		/// with the old PIN still in ASCII before sending.
		/// </summary>
		public override void changeMFPIN(byte[] eskiPIN, byte[] yeniPIN)
		{
			byte[] array = new byte[eskiPIN.Length];
			byte[] array2 = new byte[yeniPIN.Length];
			for (int i = 0; i < eskiPIN.Length; i++)
			{
				array[i] = (byte)(eskiPIN[i] - 48);
			}
			for (int i = 0; i < yeniPIN.Length; i++)
			{
				array2[i] = (byte)(yeniPIN[i] - 48);
			}
			byte[] array3 = new byte[7 + array.Length + array2.Length];
			byte[] array4 = new byte[4] { 0, 36, 1, 0 };
			byte[] array5 = new byte[1] { (byte)(array2.Length + array.Length + 2) };
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array3, 0, 4);
			ByteCodeHelper.arraycopy_primitive_1(array5, 0, array3, 4, 1);
			array4 = new byte[2] { (byte)array.Length, 0 };
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array3, 5, 1);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 6, array4[0]);
			array4[1] = (byte)array2.Length;
			ByteCodeHelper.arraycopy_primitive_1(array4, 1, array3, 6 + array4[0], 1);
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, 6 + array4[0] + 1, array4[1]);
			selectMF();
			changePhaseToAdmin(eskiPIN);
			sendCommand(array3);
		}

		public override void changeMFPUK(byte[] mfPIN, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// mse is sent before pso so that the signature PSO runs with keyID selected in the
		/// security environment.
		/// </summary>
		public override byte[] sign(byte[] data, byte keyID)
		{
			int num = keyID;
			mse((byte)num);
			return pso(pso_param.cds, data);
		}

		protected internal override void decideSecureMessageKeyGeneratingKey()
		{
			// Builds the 24-byte key as the first 8-byte half, the second half, then the first
			// half again, the same layout used for secureMessagingKey_ABA.
			byte[] array = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
			byte[] array2 = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
			TripleDesKey = new byte[24];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, TripleDesKey, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, TripleDesKey, 8, 8);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, TripleDesKey, 16, 8);
		}

		/// <summary>
		/// Sends a fresh 8-byte random value to the card encrypted under TripleDesKey and decrypts
		/// the card's 8-byte reply. The session key becomes host random, card value, host random.
		/// Any reply that is not exactly 8 bytes raises RuntimeException.
		/// </summary>
		protected internal override void generateSecureMessagingKey()
		{
			byte[] array = new byte[8];
			byte[] array2 = new byte[8];
			Random random = new java.security.SecureRandom();
			byte[] array3 = new byte[8];
			random.nextBytes(array3);
			byte[] array5 = Crypto.triDes(TripleDesKey, array3, encrypt: true);
			byte[] array7 = exchangeChallenge(array5);
			if (array7 == null || array7.Length != 8)
			{
				string text = "Exchange Challange returned data with unexpected length (not 16 byte)";
				throw new RuntimeException(text);
			}
			byte[] array9 = Crypto.triDes(TripleDesKey, array7, encrypt: false);
			ByteCodeHelper.arraycopy_primitive_1(array3, 0, array, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array9, 0, array2, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, secureMessagingKey_ABA, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, secureMessagingKey_ABA, 8, 8);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, secureMessagingKey_ABA, 16, 8);
		}

		protected internal override void generateSecureMessagingKey(string documentNumber, string dateOfBirth, string expireDate)
		{
			throw new UnsupportedVersionException();
		}

		protected internal override byte[] createEncryptedCommand(byte[] command)
		{
			// Output layout: the class byte gets bit 0x04, which ISO 7816-4 uses to flag secure
			// messaging. Command data is wrapped as 0x86, length, data, zero-padded to a multiple
			// of 8 and encrypted with secureMessagingKey_ABA. Lc is replaced by the padded length.
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = -2;
			int num5 = -2;
			int num6 = -2;
			int num7 = 1000;
			// Lc is read only when a fifth byte exists. A trailing Le is recognised for a 5-byte
			// command, or when Lc is shorter than the bytes after the header.
			if (command.Length > 4)
			{
				num7 = command[4];
			}
			if (command.Length >= 5)
			{
				if (command.Length == 5)
				{
					num4 = command[command.Length - 1];
					num5 = num4 & 0xFF;
				}
				else if (command.Length > 5 && num7 < command.Length - 5)
				{
					num4 = command[command.Length - 1];
					num5 = num4 & 0xFF;
				}
			}
			// Le 0 and 255 are kept. Other values are enlarged by the branches below: 20 becomes
			// 24, 16 becomes 24, and 9 becomes 24. The byte cast wraps results above 255, so 250
			// becomes 0.
			if (num5 == 0 || num5 == 255)
			{
				num6 = num4;
			}
			else
			{
				if (num5 > -2 && (num5 + 8) % 8 == 0)
				{
					num6 = (byte)(num5 + 8);
				}
				else if (num5 > -2 && (num5 + 8) % 8 < 2)
				{
					num6 = (byte)((num5 + 16) - (num5 + 8) % 8);
				}
				else if (num5 > -2)
				{
					num6 = (byte)(num5 + (8 - (num5 + 8) % 8));
				}
			}
			if (command.Length > 5)
			{
				num = 1;
			}
			byte[] array = new byte[256];
			ByteCodeHelper.arraycopy_primitive_1(command, 0, array, 0, command.Length);
			array[0] = (byte)(array[0] | 4);
			int num8 = 0;
			// With no data, nothing is encrypted: the command keeps its length and only the
			// recomputed Le replaces byte 4.
			if (num == 0)
			{
				num2 = 4;
				num8 = command.Length;
				if (num5 > -2)
				{
					array[num2++] = (byte)num6;
				}
			}
			else if (num == 1)
			{
				int num9 = 5;
				if (num5 > -2)
				{
					num9++;
				}
				int num10 = command.Length - num9;
				// The padded length is the data length plus the two tag bytes, rounded up to a
				// multiple of 8. For example, 20 data bytes give 22, rounded to 24, and a 25-byte
				// command becomes 5 header bytes plus 24 encrypted bytes, 29 in all.
				num3 = ((num10 + 2 + 8) % 8 <= 0) ? (num10 + 2) : (num10 + 2 + (8 - (num10 + 2 + 8) % 8));
				num2 = 4;
				array[num2++] = (byte)num3;
				array[num2++] = 134;
				array[num2++] = (byte)num10;
				for (int i = 0; i < num10; i++)
				{
					array[num2 + i] = (byte)command[i + 5];
				}
				num2 += num10;
				num8 = num3 + num9;
				if (num5 > -2)
				{
					array[num2++] = (byte)num6;
				}
			}
			if (num3 > 0)
			{
				for (int j = num2; j < num8; j++)
				{
					array[j] = 0;
				}
				byte[] array2 = new byte[num3];
				ByteCodeHelper.arraycopy_primitive_1(array, 5, array2, 0, num3);
				byte[] array3 = Crypto.triDes(secureMessagingKey_ABA, array2, encrypt: true);
				// A null result from the cipher makes the whole method return null instead of a
				// command.
				if (array3 == null)
				{
					return null;
				}
				ByteCodeHelper.arraycopy_primitive_1(array3, 0, array, 5, array3.Length);
			}
			byte[] array4 = new byte[num8];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array4, 0, num8);
			return array4;
		}

		/// <summary>
		/// Responses shorter than 3 bytes are returned unchanged. Otherwise the leading
		/// multiple-of-8 block is decrypted and the data is taken from inside its 0x86, length
		/// wrapper, with the response's last two status bytes appended.
		/// </summary>
		protected internal override byte[] createDecryptedCommand(byte[] response)
		{
			if (response.Length < 3)
			{
				return response;
			}
			if (response.Length % 8 <= 2)
			{
				int num;
				byte[] array;
				if (response.Length % 8 <= 2)
				{
					// For a remainder of 2, the ciphertext is everything before the status word.
					// For example, 26 bytes give a 24-byte block.
					num = response.Length - response.Length % 8;
					array = new byte[num];
					ByteCodeHelper.arraycopy_primitive_1(response, 0, array, 0, array.Length);
				}
				else
				{
					num = response.Length - response.Length % 8;
					array = new byte[num];
					ByteCodeHelper.arraycopy_primitive_1(response, response.Length - (response.Length - response.Length % 8 + 2), array, 0, array.Length);
				}
				byte[] array2 = Crypto.triDes(secureMessagingKey_ABA, array, encrypt: false);
				if (array2 == null || array2.Length == 0)
				{
					return null;
				}
				int num2 = array2[1];
				int num3 = 2;
				// A 256-byte plaintext that does not start with 0x86 is taken whole. Otherwise the
				// length byte at index 1 gives the data length, read from index 2. For example, 86
				// 10 followed by 16 bytes yields 16 data bytes plus the two status bytes.
				if ((array2[0] != 134) & (array2.Length == 256))
				{
					num2 = 256;
					num3 = 0;
				}
				byte[] array3 = new byte[num2 + 2];
				for (int i = 0; i < array3.Length - 2; i++)
				{
					array3[i] = (byte)array2[num3++];
				}
				array3[array3.Length - 2] = response[response.Length - 2];
				array3[array3.Length - 1] = response[response.Length - 1];
				return array3;
			}
			// Any response whose length modulo 8 is above 2 is rejected with RuntimeException.
			string text = "Secure Messaging Decrypt Error: data length is not multiple of 8.";
			throw new RuntimeException(text);
		}
	}
}

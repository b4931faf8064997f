/*
 * Builds command APDUs for one card command set as byte arrays and sends each through sendCommand,
 * returning the response data raw, as FCI objects or as key lists. The constructor loads the
 * inherited pso_param, fileAccessRules and fileTypes tables with this set's values, and sign
 * relies on pso_param.cds after mse has named the key. Multi-step operations select files before
 * acting: PIN changes and unlocks start from selectMF, and readFileBySelectingUnderActiveDF
 * selects the EF to learn its length before reading. Secure messaging needs a fixed order:
 * decideSecureMessageKeyGeneratingKey loads an RSA public key chosen by version,
 * generateSecureMessagingKey uses it to derive secureMessagingKey_ABA, and createEncryptedCommand
 * and createDecryptedCommand then wrap and unwrap APDUs through Crypto.triDes under that key.
 * Operations this command set lacks throw UnsupportedVersionException without sending anything.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using javax.crypto;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
	
	/// <summary>
	/// Subclass of AbstractAkisCommands that uses the inherited sendCommand, version, manufacturer,
	/// pso_param and secureMessagingKey_ABA. Each command method lays out class, instruction, P1
	/// and P2 first, then Lc, data and Le, in one array before sending.
	/// </summary>
	public class CommandsV11 : AbstractAkisCommands
	{
		/// <summary>
		/// Holds the RSA key that decideSecureMessageKeyGeneratingKey builds and
		/// generateSecureMessagingKey encrypts with. It stays null until the first of those runs.
		/// </summary>
		protected internal global::java.security.PublicKey currentSecureMessagingGeneratingKey;

		/// <summary>
		/// Runs the base constructor with the transmitter and version, then overwrites the
		/// inherited tables with this command set's values. Nothing is sent to the card here.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 178, 234, 61, 199, 135, 116, 115, 116, 116, 116, 147, 113, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandsV11(ICommandTransmitter @transmitter, Version vers)
			: base(transmitter, vers)
		{
			// Discards anything the base constructor may have put here. generateSecureMessagingKey
			// therefore depends on decideSecureMessageKeyGeneratingKey having run first.
			currentSecureMessagingGeneratingKey = null;
			phaseBytePosition = 8;
			// pso copies a pair's two values into P1 and P2. sign uses cds, so a signature request
			// goes out with P1 0x9E and P2 0x9A.
			pso_param.cds = new BytePair(158, 154);
			pso_param.vds = new BytePair(0, 168);
			pso_param.enc = new BytePair(134, 128);
			pso_param.dec = new BytePair(128, 134);
			pso_param.ccc = new BytePair(142, 128);
			pso_param.vcc = new BytePair(0, 162);
			fileAccessRules = new FileAccessRules(191, 179, 255, 0);
			fileTypes = new FileTypes(128, 65, 67, 69);
		}

		/// <summary>
		/// Selects by two-byte file ID with P1 0 and hands the response data to FCI. The eight
		/// bytes are 00 A4 00 00 02 F1 F2 00: the header, Lc 2, the ID and a trailing Le 0. Only
		/// FID[0] and FID[1] are read, so a shorter array throws and extra bytes are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 86, 127, 9, 102, 102, 136, 135
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override FCI selectFileUnderMF(byte[] FID)
		{
			byte[] command = new byte[8] { 0, 164, 0, 0, 2, 0, 0, 0 };
			command[5] = FID[0];
			command[6] = FID[1];
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// Same layout as selectFileUnderMF but with P1 2. readFileBySelectingUnderActiveDF takes
		/// the file length from the FCI this returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 108, 127, 9, 102, 102, 136, 135
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override FCI selectEFUnderDF(byte[] FID)
		{
			byte[] command = new byte[8] { 0, 164, 2, 0, 2, 0, 0, 0 };
			command[5] = FID[0];
			command[6] = FID[1];
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// Sends key material with class 0x80, instruction 0x1E, P1 set to keyID with bit 0x80 and
		/// P2 set to type. A payload of up to 230 bytes goes in one command. A longer one is split
		/// into 230-byte pieces, each with its own Lc, and every piece except the last carries the
		/// chaining bit. writePrivateKey and writePublicKey call this once per key component.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 22, 99, 159, 1, 108, 99, 226, 69, 114,
			142, 108, 104, 143, 104, 140, 137, 104, 133, 135,
			98, 110, 104, 108, 111, 137
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void writeKey(byte[] data, byte type, int keyID)
		{
			// Bit 0x80 is ORed into P1, so keyID 3 becomes 0x83. deleteKey sends the same
			// instruction with the bare keyID.
			byte[] header = new byte[4]
			{
				128,
				30,
				(byte)(keyID | 0x80),
				type
			};
			// Exactly 230 bytes still takes the single-command branch; chaining starts at 231.
			if (data.Length > 230)
			{
				int remaining = data.Length;
				int offset = 0;
				do
				{
					// For 500 bytes the pieces are 230 at offset 0 (remaining 500), 230 at offset
					// 230 (remaining 270) and 40 at offset 460 (remaining 40). The first two are
					// marked as chained.
					int chunkLength = ((remaining > 230) ? 230 : remaining);
					byte[] chunk = new byte[header.Length + 1 + chunkLength];
					ByteCodeHelper.arraycopy_primitive_1(header, 0, chunk, 0, header.Length);
					chunk[header.Length] = (byte)chunkLength;
					ByteCodeHelper.arraycopy_primitive_1(data, offset, chunk, header.Length + 1, chunkLength);
					// 0x10 in the class byte is the ISO 7816-4 command-chaining bit, which turns
					// class 0x80 into 0x90. It is set only while more than 230 bytes remain, which
					// means more pieces follow.
					if (remaining > 230)
					{
						chunk[0] = (byte)((sbyte)chunk[0] | 0x10);
					}
					sendCommand(chunk);
					// Subtracting a full 230 after the short last piece takes remaining to zero or
					// below, which ends the loop. The offset advances by the real piece length.
					remaining += -230;
					offset += chunkLength;
				}
				while (remaining > 0);
			}
			else
			{
				// Lc is written before the header copy, which is fine because that copy fills only
				// bytes 0 to 3. An empty payload gives Lc 0.
				byte[] command = new byte[header.Length + 1 + data.Length];
				command[header.Length] = (byte)data.Length;
				ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, 0, command, header.Length + 1, data.Length);
				sendCommand(command);
			}
		}

		/// <summary>
		/// Sends GET DATA (instruction 0xCA) with P1 1, P2 set to the mode and an Le chosen from
		/// the mode, then returns the raw response data. The system mode asks for 81 bytes.
		/// getSerialGetData, getSerialGetDataForActivation and getEmptyMemory read that block at
		/// fixed offsets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 8, 67, 156, 130, 105, 104, 105, 100, 105,
			101, 105, 101, 105, 100, 105, 101, 105, 130, 100,
			135, 136
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override byte[] getData(byte mode)
		{
			// Both sides of each comparison go through sbyte, so modes above 127 still match. For
			// example, 0xC0 becomes -64 on both sides.
			int dataMode = (sbyte)mode;
			byte[] command = new byte[5] { 0, 202, 1, 0, 0 };
			int expectedLength = 0;
			if (dataMode == (sbyte)GetDataModes.copyright)
			{
				expectedLength = 23;
			}
			else if (dataMode == (sbyte)GetDataModes.chip)
			{
				expectedLength = 2;
			}
			else if (dataMode == (sbyte)GetDataModes.atr)
			{
				expectedLength = 18;
			}
			else if (dataMode == (sbyte)GetDataModes.memory)
			{
				expectedLength = 11;
			}
			else if (dataMode == (sbyte)GetDataModes.cardType)
			{
				expectedLength = 1;
			}
			else if (dataMode == (sbyte)GetDataModes.system)
			{
				expectedLength = 81;
			}
			else if (dataMode == (sbyte)GetDataModes.romCheckSum)
			{
				expectedLength = 2;
			}
			// Casting back to byte restores the caller's original bit pattern after the sign
			// extension.
			command[3] = (byte)dataMode;
			// A mode outside the list leaves Le 0, which a short ISO 7816 APDU treats as a request
			// for up to 256 bytes.
			command[command.Length - 1] = (byte)expectedLength;
			ResponseAPDU response = sendCommand(command);
			return response.getData();
		}

		/// <summary>
		/// Selects the MF through selectFileUnderMF with FileIDs.MfId. The PIN-change and unlock
		/// methods call this first, so the IDs they select next are looked up under the MF.
		/// </summary>
		[LineNumberTable((ushort)196)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override FCI selectMF()
		{
			return selectFileUnderMF(FileIDs.MfId);
		}

		/// <summary>
		/// Changes a DF PIN or PUK with instruction 0x24, P2 0x81 for the PIN or 0x82 for the PUK.
		/// The body is the old value's length, the old value, the new value's length and the new
		/// value. A 4-byte old PIN and 6-byte new PIN give a 17-byte command: Lc 12, byte 5 = 4,
		/// old PIN at 6–9, byte 10 = 6, new PIN at 11–16.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			158, 232, 98, 142, 121, 99, 133, 115, 106, 138,
			104, 135, 107, 141, 104, 112, 179, 167, 168, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		private void changeDFPINPUK(byte[] fid, bool isPuk, byte[] oldPIN, byte[] newPIN)
		{
			// The seven fixed bytes are four header bytes, Lc and one length byte in front of each
			// value.
			byte[] command = new byte[7 + newPIN.Length + oldPIN.Length];
			byte[] header = new byte[4] { 0, 36, 0, 129 };
			if (isPuk)
			{
				header[3] = 130;
			}
			// Lc counts both values plus their two length bytes. A total above 255 wraps in the
			// byte cast.
			byte[] lc = new byte[1] { (byte)(newPIN.Length + oldPIN.Length + 2) };
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, 4);
			ByteCodeHelper.arraycopy_primitive_1(lc, 0, command, 4, 1);
			byte[] lengths = new byte[2] { (byte)oldPIN.Length, 0 };
			ByteCodeHelper.arraycopy_primitive_1(lengths, 0, command, 5, 1);
			// Copy counts pass through sbyte, so each value must be at most 127 bytes; a longer
			// one yields a negative count.
			ByteCodeHelper.arraycopy_primitive_1(oldPIN, 0, command, 6, (sbyte)lengths[0]);
			lengths[1] = (byte)newPIN.Length;
			ByteCodeHelper.arraycopy_primitive_1(lengths, 1, command, 6 + (sbyte)lengths[0], 1);
			ByteCodeHelper.arraycopy_primitive_1(newPIN, 0, command, 7 + (sbyte)lengths[0], (sbyte)lengths[1]);
			// The command is built first but sent only after these two selections. The DF named by
			// fid is therefore the current file when the change arrives.
			selectMF();
			selectFileUnderMF(fid);
			sendCommand(command);
		}

		/// <summary>
		/// MF counterpart of changeDFPINPUK, with the same body layout but P2 1 for the PIN or 2
		/// for the PUK. Instead of selecting a DF, it calls changePhaseToAdmin with fid after
		/// selecting the MF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			158, 217, 66, 142, 152, 99, 132, 115, 106, 138,
			104, 135, 107, 141, 104, 112, 179, 167, 167, 104
		})]
		private void changeMFPINPUK(bool isPuk, byte[] fid, byte[] oldPIN, byte[] newPIN)
		{
			byte[] command = new byte[7 + newPIN.Length + oldPIN.Length];
			// The PIN/PUK references 1 and 2 here, against 0x81 and 0x82 for a DF, mirror verify's
			// split between MF and DF.
			byte[] header = new byte[4] { 0, 36, 0, 1 };
			if (isPuk)
			{
				header[3] = 2;
			}
			byte[] lc = new byte[1] { (byte)(newPIN.Length + oldPIN.Length + 2) };
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, 4);
			ByteCodeHelper.arraycopy_primitive_1(lc, 0, command, 4, 1);
			byte[] lengths = new byte[2] { (byte)oldPIN.Length, 0 };
			ByteCodeHelper.arraycopy_primitive_1(lengths, 0, command, 5, 1);
			ByteCodeHelper.arraycopy_primitive_1(oldPIN, 0, command, 6, (sbyte)lengths[0]);
			lengths[1] = (byte)newPIN.Length;
			ByteCodeHelper.arraycopy_primitive_1(lengths, 1, command, 6 + (sbyte)lengths[0], 1);
			ByteCodeHelper.arraycopy_primitive_1(newPIN, 0, command, 7 + (sbyte)lengths[0], (sbyte)lengths[1]);
			// changeMFPIN passes oldPIN in the fid slot and changeMFPUK passes mfPIN.
			selectMF();
			changePhaseToAdmin(fid);
			sendCommand(command);
		}

		/// <summary>
		/// Sends the four-byte header 00 22 C3 keyID with no Lc or Le. sign calls this immediately
		/// before pso with the same keyID.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			158, 197, 99, 121, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override void mse(byte keyID)
		{
			byte[] command = new byte[4] { 0, 34, 195, keyID };
			sendCommand(command);
		}

		/// <summary>
		/// Builds 00 2A P1 P2 from psoMode, then Lc, the data and a trailing Le 0, and returns the
		/// response data. With 35 data bytes the command is 41 bytes: header at 0–3, Lc 35 at 4,
		/// data at 5–39, Le at 40. Data over 255 bytes wraps Lc in the byte cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 185, 127, 5, 109, 107, 103, 110, 135
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override byte[] pso(BytePair psoMode, byte[] data)
		{
			byte[] header = new byte[4]
			{
				0,
				42,
				(byte)psoMode.getp1(),
				(byte)psoMode.getp2()
			};
			byte[] command = new byte[header.Length + data.Length + 2];
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			command[header.Length] = (byte)data.Length;
			ByteCodeHelper.arraycopy_primitive_1(data, 0, command, header.Length + 1, data.Length);
			// Le 0 asks for the whole result. sign returns this response data unchanged.
			command[command.Length - 1] = 0;
			ResponseAPDU response = sendCommand(command);
			return response.getData();
		}

		/// <summary>
		/// Sends class 0x80 and instruction 0x86 with Lc fixed at 128 and Le 16 at fixed index 133.
		/// encryptedRandomNumber must therefore be exactly 128 bytes, the size of a 1024-bit RSA
		/// cryptogram; a shorter array makes the Le write throw. Returns the card's reply for
		/// generateSecureMessagingKey to XOR.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 238, 106, 101, 101, 100, 100, 101, 137, 139,
			136
		})]
		protected internal override byte[] exchangeChallenge(byte[] encryptedRandomNumber)
		{
			byte[] command = new byte[encryptedRandomNumber.Length + 6];
			command[0] = 128;
			command[1] = 134;
			command[2] = 0;
			command[3] = 0;
			command[4] = 128;
			// Le is set before the copy. A 128-byte input fills indices 5 to 132, so index 133 is
			// left alone.
			command[133] = 16;
			ByteCodeHelper.arraycopy_primitive_1(encryptedRandomNumber, 0, command, 5, encryptedRandomNumber.Length);
			ResponseAPDU response = sendCommand(command);
			return response.getData();
		}

		/// <summary>
		/// Creation by SFI is unsupported in this command set, so it throws without sending
		/// anything.
		/// </summary>
		[LineNumberTable((ushort)56)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void createBinaryEFbySFI(byte[] FID, byte SFI, FileTypes.FileType type, FileAccessRules.FileAccessRule access)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Sends class 0x80, instruction 0x10, P1 0, P2 0xB7, Lc 2 and the two-byte FID, with no
		/// Le.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			11, 127, 7, 102, 102, 104
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void createDFbyFID(byte[] FID, FileTypes.FileType type, FileAccessRules.FileAccessRule access)
		{
			byte[] command = new byte[7] { 128, 16, 0, 183, 2, 0, 0 };
			command[5] = FID[0];
			command[6] = FID[1];
			sendCommand(command);
		}

		/// <summary>
		/// Same instruction as createDFbyFID but with P2 0x37. The command is the header plus the
		/// name, with Lc equal to the name's length, so a name over 255 bytes wraps Lc.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			19, 126, 98, 102, 139, 107, 108, 136
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void createDFbyName(byte[] FID, byte[] name, FileTypes.FileType type, FileAccessRules.FileAccessRule access)
		{
			byte[] header = new byte[5] { 128, 16, 0, 55, 0 };
			header[4] = (byte)name.Length;
			byte[] command = new byte[name.Length + header.Length];
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(name, 0, command, header.Length, name.Length);
			sendCommand(command);
		}

		/// <summary>
		/// Unsupported here: throws before any command is built.
		/// </summary>
		[LineNumberTable((ushort)100)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void deleteCurrent()
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Deletes by two-byte FID with P1 0, using instruction 0x11 for a DF level and 0x16
		/// otherwise. The command is the header, Lc 2 and the ID.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			55, 112, 127, 9, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void deleteByFIDUnderMF(byte[] FID, FileLevel level)
		{
			// Reference comparison: only the FileLevel.DfLevel instance picks 0x11, while null and
			// every other instance give 0x16.
			int instruction = (((object)level != (object)FileLevel.DfLevel) ? 22 : 17);
			byte[] command = new byte[7] { 128, (byte)instruction, 0, 0, 2, FID[0], FID[1] };
			sendCommand(command);
		}

		/// <summary>
		/// Same instruction choice as deleteByFIDUnderMF. P1 is 1 for a DF and 2 otherwise, the
		/// same P1 values selectChildDF and selectEFUnderDF send.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			62, 112, 110, 127, 9, 104
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteByFIDUnderDF(byte[] FID, FileLevel level)
		{
			int instruction = (((object)level != (object)FileLevel.DfLevel) ? 22 : 17);
			// The same DfLevel test drives P1, so instruction 0x11 always travels with P1 1 and
			// 0x16 with P1 2.
			int p1 = (((object)level != (object)FileLevel.DfLevel) ? 2 : 1);
			byte[] command = new byte[7] { 128, (byte)instruction, (byte)p1, 0, 2, FID[0], FID[1] };
			sendCommand(command);
		}

		/// <summary>
		/// Uses instruction 0x11 with P1 4, the P1 selectDFByName also sends, and the name as data
		/// with no Le.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			70, 125, 107, 102, 107, 108, 104
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteDFByName(byte[] name)
		{
			byte[] header = new byte[5] { 128, 17, 4, 0, 0 };
			byte[] command = new byte[header.Length + name.Length];
			// Lc goes into the header after the command array is sized but before the header is
			// copied, so it reaches the command.
			header[4] = (byte)name.Length;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(name, 0, command, header.Length, name.Length);
			sendCommand(command);
		}

		/// <summary>
		/// P1 8 matches selectFromMFByPath. The path bytes are sent unchanged with Lc set to their
		/// count, and the level picks 0x11 or 0x16 as in the FID variants.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			80, 112, 124, 107, 102, 107, 108, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteByFIDPathFromMF(byte[] path, FileLevel level)
		{
			int instruction = (((object)level != (object)FileLevel.DfLevel) ? 22 : 17);
			byte[] header = new byte[5] { 128, (byte)instruction, 8, 0, 0 };
			byte[] command = new byte[header.Length + path.Length];
			header[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, command, header.Length, path.Length);
			sendCommand(command);
		}

		/// <summary>
		/// P1 9, the same value as selectFromDFByPath; everything else matches
		/// deleteByFIDPathFromMF.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			91, 112, 125, 107, 102, 107, 108, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteByFIDPathFromDF(byte[] path, FileLevel level)
		{
			int instruction = (((object)level != (object)FileLevel.DfLevel) ? 22 : 17);
			byte[] header = new byte[5] { 128, (byte)instruction, 9, 0, 0 };
			byte[] command = new byte[header.Length + path.Length];
			header[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, command, header.Length, path.Length);
			sendCommand(command);
		}

		/// <summary>
		/// P1 12 for a name path from the MF; the layout matches the FID-path variants.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			102, 112, 125, 107, 102, 107, 108, 104
		})]
		public override void deleteByNamePathFromMF(byte[] path, FileLevel level)
		{
			int instruction = (((object)level != (object)FileLevel.DfLevel) ? 22 : 17);
			byte[] header = new byte[5] { 128, (byte)instruction, 12, 0, 0 };
			byte[] command = new byte[header.Length + path.Length];
			header[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, command, header.Length, path.Length);
			sendCommand(command);
		}

		/// <summary>
		/// P1 13, the value selectFileByNameUnderActiveDF also sends.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			113, 112, 125, 107, 102, 107, 108, 104
		})]
		public override void deleteByNamePathFromDF(byte[] path, FileLevel level)
		{
			int instruction = (((object)level != (object)FileLevel.DfLevel) ? 22 : 17);
			byte[] header = new byte[5] { 128, (byte)instruction, 13, 0, 0 };
			byte[] command = new byte[header.Length + path.Length];
			header[4] = (byte)path.Length;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, command, header.Length, path.Length);
			sendCommand(command);
		}

		/// <summary>
		/// Unsupported in this command set; nothing reaches the card.
		/// </summary>
		[LineNumberTable((ushort)173)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteParentDF()
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Selects by name with P1 13: the header, Lc and the name, with no Le. The response is
		/// discarded, so unlike selectDFByName no FCI comes back.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			127, 121, 205, 98, 107, 133, 102, 132, 171, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public virtual void selectFileByNameUnderActiveDF(byte[] name)
		{
			byte[] header = new byte[4] { 0, 164, 13, 0 };
			byte[] command = new byte[header.Length + name.Length + 1];
			int position = 0;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, position, header.Length);
			position += header.Length;
			command[position] = (byte)name.Length;
			position++;
			ByteCodeHelper.arraycopy_primitive_1(name, 0, command, position, name.Length);
			sendCommand(command);
		}

		/// <summary>
		/// SELECT with P1 1 and the two-byte FID, framed like selectFileUnderMF.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 97, 127, 9, 102, 102, 136, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FCI selectChildDF(byte[] FID)
		{
			byte[] command = new byte[8] { 0, 164, 1, 0, 2, 0, 0, 0 };
			command[5] = FID[0];
			command[6] = FID[1];
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// Five bytes 00 A4 03 00 00. createEncryptedCommand reads byte 4 of a five-byte command as
		/// Le, so under secure messaging this goes out as its Le-only case.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 119, 124, 136, 135
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FCI selectParentDF()
		{
			byte[] command = new byte[5] { 0, 164, 3, 0, 0 };
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// Selects by name with P1 4: the header, Lc, the name and Le 0. A 7-byte name gives a
		/// 13-byte command, and the response data becomes the FCI.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 128, 124, 98, 102, 138, 98, 107, 101, 107,
			101, 100, 136, 136
		})]
		public override FCI selectDFByName(byte[] name)
		{
			byte[] header = new byte[5] { 0, 164, 4, 0, 0 };
			header[4] = (byte)name.Length;
			byte[] command = new byte[name.Length + 6];
			int position = 0;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, position, header.Length);
			position += header.Length;
			ByteCodeHelper.arraycopy_primitive_1(name, 0, command, position, name.Length);
			position += name.Length;
			command[position] = 0;
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// P1 8, with the path bytes as data and framing like selectDFByName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 147, 124, 98, 102, 138, 98, 107, 101, 107,
			101, 100, 136, 136
		})]
		public override FCI selectFromMFByPath(byte[] path)
		{
			byte[] header = new byte[5] { 0, 164, 8, 0, 0 };
			header[4] = (byte)path.Length;
			byte[] command = new byte[path.Length + 6];
			int position = 0;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, position, header.Length);
			position += header.Length;
			ByteCodeHelper.arraycopy_primitive_1(path, 0, command, position, path.Length);
			position += path.Length;
			command[position] = 0;
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// P1 9; otherwise the same as selectFromMFByPath.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 166, 125, 98, 102, 138, 98, 107, 101, 107,
			101, 100, 136, 136
		})]
		public override FCI selectFromDFByPath(byte[] path)
		{
			byte[] header = new byte[5] { 0, 164, 9, 0, 0 };
			header[4] = (byte)path.Length;
			byte[] command = new byte[path.Length + 6];
			int position = 0;
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, position, header.Length);
			position += header.Length;
			ByteCodeHelper.arraycopy_primitive_1(path, 0, command, position, path.Length);
			position += path.Length;
			command[position] = 0;
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			return new FCI(respData);
		}

		/// <summary>
		/// Selects the EF by ID under the current DF and takes the length from its FCI. It then
		/// reads the file with READ BINARY (instruction 0xB0) at successive offsets until that many
		/// bytes have arrived. Each read asks with Le 0, and the offset advances by however many
		/// bytes the response actually held.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 186, 130, 109, 103, 135, 98, 98, 103, 108,
			138, 159, 0, 138, 106, 137, 140, 101, 101, 133
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] readFileBySelectingUnderActiveDF(byte[] FID)
		{
			byte[] fileData = null;
			// A length of zero or less skips reading, and the method returns null rather than an
			// empty array.
			int fileLength = selectEFUnderDF(FID).getFileLength();
			if (fileLength > 0)
			{
				fileData = new byte[fileLength];
				int remaining = fileLength;
				int offset = 0;
				// If each read returns 256 bytes, a 600-byte file is read at offsets 0, 256 and
				// 512, and the last read returns 88 bytes.
				while (remaining > 0)
				{
					// The offset is split big-endian into P1 and P2; offset 300 (0x012C) gives P1
					// 0x01 and P2 0x2C. The sbyte cast followed by the byte cast keeps the same
					// bits.
					int offsetHigh = (sbyte)((offset & 0xFF00) >> 8);
					int offsetLow = (sbyte)(offset & 0xFF);
					byte[] command = new byte[5] { 0, 176, (byte)offsetHigh, (byte)offsetLow, 0 };
					ResponseAPDU response = sendCommand(command);
					int readLength = response.getData().Length;
					byte[] readData = response.getData();
					ByteCodeHelper.arraycopy_primitive_1(readData, 0, fileData, offset, readLength);
					remaining -= readLength;
					offset += readLength;
				}
			}
			return fileData;
		}

		/// <summary>
		/// Writes data with UPDATE BINARY (instruction 0xD6) in pieces of at most 196 bytes, each
		/// at its own offset in P1 and P2, with no Le. No file is selected here, so the target is
		/// whatever the card has selected. Empty data sends nothing.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 215, 98, 99, 103, 107, 137, 157, 98, 104,
			137, 131, 135, 141, 110, 142, 137, 101, 101, 101
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void updateBinaryFile(byte[] data)
		{
			int offset = 0;
			int remaining = data.Length;
			while (remaining > 0)
			{
				int offsetHigh = (sbyte)((offset & 0xFF00) >> 8);
				int offsetLow = (sbyte)(offset & 0xFF);
				byte[] header = new byte[5] { 0, 214, (byte)offsetHigh, (byte)offsetLow, 0 };
				int chunkLength;
				// 500 bytes go as 196 at offset 0, 196 at offset 196 and 108 at offset 392 (P1
				// 0x01, P2 0x88).
				if (remaining > 196)
				{
					chunkLength = 196;
				}
				else
				{
					chunkLength = remaining;
				}
				header[4] = (byte)chunkLength;
				byte[] command = new byte[header.Length + chunkLength];
				ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, offset, command, header.Length, chunkLength);
				sendCommand(command);
				offset += chunkLength;
				remaining -= chunkLength;
			}
		}

		/// <summary>
		/// Lists keys with class 0x80, instruction 0x1F, P1 0, P2 0 and Le 0, then builds one
		/// AkisKey per entry from its ID and type byte.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 254, 125, 109, 100, 98, 104, 107, 106, 108,
			130, 105, 105, 105, 137, 135, 238, 52, 235, 78
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override AkisKey[] getKeyInfos()
		{
			byte[] command = new byte[5] { 128, 31, 0, 0, 0 };
			ResponseAPDU response = sendCommand(command);
			byte[] respData = response.getData();
			// The key count is response byte 2. Entries start at byte 5 and are four bytes each,
			// with the ID at entry byte 0 and the type byte at entry byte 2. With two keys the IDs
			// are at 5 and 9 and the type bytes at 7 and 11.
			int keyCount = (sbyte)respData[2];
			int offset = 5;
			AkisKey[] keys = new AkisKey[keyCount];
			for (int i = 0; i < keyCount; i++)
			{
				int keyID = (sbyte)respData[offset + 4 * i];
				int keyInfo = (sbyte)respData[offset + 2 + 4 * i];
				KeyType type;
				// The tests run in order. A type byte of 0x7F has its low five bits set and is
				// private, even though 0x60 is also set. 0x60 or 0x61 is public, and 0x40 is
				// unknown.
				if ((keyInfo & 0x1F) == 31)
				{
					type = KeyType.PrivateRsaKey;
				}
				else if ((keyInfo & 0x60) == 96)
				{
					type = KeyType.PublicRsaKey;
				}
				else
				{
					type = KeyType.UnknownKey;
				}
				keys[i] = new AkisKey((byte)keyID, type);
			}
			return keys;
		}

		/// <summary>
		/// Sends the same listing command as getKeyInfos and returns the highest ID among the
		/// entries, using the same count at byte 2 and four-byte entries from byte 5.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 22, 125, 98, 130, 250, 71, 226, 58, 130,
			111, 130, 168, 104, 107, 57, 168
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override int getMaxKeyID()
		{
			byte[] command = new byte[5] { 128, 31, 0, 0, 0 };
			int maxKeyID = 0;
			ResponseAPDU response;
			try
			{
				response = sendCommand(command);
			}
			catch (AkisException e)
			{
				// This one error code makes the method return 0 instead of propagating; any other
				// AkisException is rethrown.
				if (e.getErrorCode() == 25625L)
				{
					return 0;
				}
				throw;
			}
			byte[] respData = response.getData();
			// IDs 2, 5 and 3 give 5. IDs are read as sbyte, so an ID of 0x80 or above is negative
			// and never beats the starting 0. With no entries the result is 0.
			for (int i = 0; i < (sbyte)respData[2]; i++)
			{
				maxKeyID = ((maxKeyID > (sbyte)respData[i * 4 + 5]) ? maxKeyID : (sbyte)respData[i * 4 + 5]);
			}
			return maxKeyID;
		}

		/// <summary>
		/// Uses the listing instruction with P1 0x40 and P2 keyID and returns the response bytes
		/// unparsed. getModulus differs only in P1.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 39, 99, 126, 104
		})]
		public override byte[] getPublicExponent(byte keyID)
		{
			byte[] command = new byte[5] { 128, 31, 64, keyID, 0 };
			ResponseAPDU response = sendCommand(command);
			return response.getData();
		}

		/// <summary>
		/// P1 0x20 picks this query instead of getPublicExponent's 0x40; the response data is
		/// returned as is.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 38, 163, 126, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getModulus(byte keyID)
		{
			byte[] command = new byte[5] { 128, 31, 32, keyID, 0 };
			ResponseAPDU response = sendCommand(command);
			return response.getData();
		}

		/// <summary>
		/// Sends six components through writeKey, each as a tag, a one-byte length and the value,
		/// all with type 0xF0. Tags 0xD1 to 0xD5 carry prime_1, prime_2, exponent_1, exponent_2 and
		/// coefficient in that order, and 0xD7 carries modBytes. A 256-byte modulus makes 258 bytes
		/// of keyData, which writeKey sends as a chained 230-byte piece and a final 28-byte piece.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 56, 111, 101, 107, 117, 138, 111, 101, 107,
			117, 138, 111, 101, 107, 117, 138, 111, 101, 107,
			117, 138, 111, 101, 107, 117, 138, 111, 101, 124,
			117, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void writePrivateKey(RSAKeyFields fields, int keyID)
		{
			byte[] keyData = new byte[fields.prime_1.Length + 2];
			keyData[0] = 209;
			keyData[1] = (byte)fields.prime_1.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.prime_1, 0, keyData, 2, fields.prime_1.Length);
			writeKey(keyData, 240, keyID);
			keyData = new byte[fields.prime_2.Length + 2];
			keyData[0] = 210;
			keyData[1] = (byte)fields.prime_2.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.prime_2, 0, keyData, 2, fields.prime_2.Length);
			writeKey(keyData, 240, keyID);
			keyData = new byte[fields.exponent_1.Length + 2];
			keyData[0] = 211;
			keyData[1] = (byte)fields.exponent_1.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.exponent_1, 0, keyData, 2, fields.exponent_1.Length);
			writeKey(keyData, 240, keyID);
			keyData = new byte[fields.exponent_2.Length + 2];
			keyData[0] = 212;
			keyData[1] = (byte)fields.exponent_2.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.exponent_2, 0, keyData, 2, fields.exponent_2.Length);
			writeKey(keyData, 240, keyID);
			keyData = new byte[fields.coefficient.Length + 2];
			keyData[0] = 213;
			keyData[1] = (byte)fields.coefficient.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.coefficient, 0, keyData, 2, fields.coefficient.Length);
			writeKey(keyData, 240, keyID);
			keyData = new byte[fields.modBytes.Length + 2];
			keyData[0] = 215;
			// A 256-byte modulus cannot be stated in one length byte and is written as 0; lengths
			// above 256 also give 0.
			keyData[1] = (byte)((fields.modBytes.Length <= 256) ? fields.modBytes.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.modBytes, 0, keyData, 2, fields.modBytes.Length);
			writeKey(keyData, 240, keyID);
		}

		/// <summary>
		/// Sends the public exponent under tag 0xD6 and the modulus under 0xD7. The keyData layout
		/// and writeKey type 0xF0 are the same as in writePrivateKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 97, 111, 101, 124, 117, 138, 111, 101, 124,
			117, 108
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void writePublicKey(RSAKeyFields fields, int keyID)
		{
			byte[] keyData = new byte[fields.public_Exponent.Length + 2];
			keyData[0] = 214;
			// A length of 256 is encoded as 0, which the byte cast would produce anyway. A
			// three-byte exponent gives five bytes of keyData.
			keyData[1] = (byte)((fields.public_Exponent.Length != 256) ? fields.public_Exponent.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.public_Exponent, 0, keyData, 2, fields.public_Exponent.Length);
			writeKey(keyData, 240, keyID);
			keyData = new byte[fields.modBytes.Length + 2];
			keyData[0] = 215;
			keyData[1] = (byte)((fields.modBytes.Length != 256) ? fields.modBytes.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.modBytes, 0, keyData, 2, fields.modBytes.Length);
			writeKey(keyData, 240, keyID);
		}

		/// <summary>
		/// BAC keys are not supported by this command set; the call throws immediately.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable((ushort)518)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void writeBACKey(byte[] key, byte passportKeyProp, byte passportKeyId)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Sends the four-byte header 80 1E keyID 00. Unlike writeKey, P1 is the bare keyID without
		/// bit 0x80, and there is no data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[] { 161, 152, 154, 104 })]
		public override void deleteKey(int keyID)
		{
			byte[] command = new byte[4]
			{
				128,
				30,
				(byte)keyID,
				0
			};
			sendCommand(command);
		}

		[LineNumberTable((ushort)532)]
		[Throws(new string[]
		{
			"javax.smartcardio.CardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void putData(BytePair @params, byte[] data)
		{
			string message = "Not implemented yet";
			throw new RuntimeException(message);
		}

		/// <summary>
		/// Requests the system block through getData and returns its eight bytes at offsets 57 to
		/// 64. A response under 69 bytes raises RuntimeException before any copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 194, 109, 103, 102, 144, 139
		})]
		protected internal override byte[] getSerialGetData()
		{
			byte[] systemData = getData((byte)GetDataModes.system);
			byte[] serial = new byte[8];
			if (systemData.Length < 69)
			{
				string message = "Serial number can not be read. Get Data command returned insufficient length data.";
				throw new RuntimeException(message);
			}
			ByteCodeHelper.arraycopy_primitive_1(systemData, 57, serial, 0, 8);
			return serial;
		}

		/// <summary>
		/// Uses the same system block and length check as getSerialGetData, but where the eight
		/// bytes come from depends on manufacturer.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 205, 109, 103, 102, 176, 114, 107, 205, 171
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override byte[] getSerialGetDataForActivation()
		{
			byte[] systemData = getData((byte)GetDataModes.system);
			byte[] serial = new byte[8];
			if (systemData.Length < 69)
			{
				string message = "Serial number can not be read. Get Data command returned insufficient length data.";
				throw new RuntimeException(message);
			}
			// For InfManufacturer the bytes are 59–60 followed by 63–68, skipping 61 and 62. Any
			// other manufacturer gets the contiguous bytes 61–68.
			if (manufacturer.equals((object)Manufacturer.InfManufacturer))
			{
				ByteCodeHelper.arraycopy_primitive_1(systemData, 59, serial, 0, 2);
				ByteCodeHelper.arraycopy_primitive_1(systemData, 63, serial, 2, 6);
			}
			else
			{
				ByteCodeHelper.arraycopy_primitive_1(systemData, 61, serial, 0, 8);
			}
			return serial;
		}

		/// <summary>
		/// Reads the free-memory figure from the system block returned by getData. The response is
		/// not length-checked, so one under 79 bytes makes the indexing throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			161, 224, 130, 141, 107, 100, 109, 100, 141
		})]
		public override int getEmptyMemory()
		{
			byte[] systemData = getData((byte)GetDataModes.system);
			// Bytes 76, 77 and 78 form a big-endian 24-bit value, and the 0xFF masks undo sign
			// extension from the sbyte casts. Bytes 01 02 03 give ((1 << 8) + 2) << 8 + 3 = 66051.
			int emptyMemory = (0xFF & (sbyte)systemData[76]) << 8;
			emptyMemory += 0xFF & (sbyte)systemData[77];
			return (emptyMemory << 8) + (0xFF & (sbyte)systemData[78]);
		}

		/// <summary>
		/// Activation is reported as unsupported for this command set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable((ushort)624)]
		public override void activate(byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Unsupported here; throws without contacting the card.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable((ushort)628)]
		public override void verifyInit(byte[] initKey)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Unsupported here; throws without contacting the card.
		/// </summary>
		[LineNumberTable((ushort)632)]
		[Throws(new string[]
		{
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void verifyPerso(byte[] persoKey)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Challenge requests are unsupported in this command set.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable((ushort)640)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getChallenge(int len)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Sends VERIFY (instruction 0x20) with P2 1 for the MF PIN or 0x81 otherwise, Lc equal to
		/// the PIN length and the PIN as data. No file is selected here, so the PIN is checked
		/// against whatever earlier calls left selected.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			158, 237, 66, 125, 99, 132, 134, 139, 107, 140,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override void verify(byte[] pin, bool isMF)
		{
			byte[] header = new byte[5] { 0, 32, 0, 129, 0 };
			if (isMF)
			{
				header[3] = 1;
			}
			header[4] = (byte)pin.Length;
			byte[] command = new byte[header.Length + pin.Length];
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, header.Length);
			ByteCodeHelper.arraycopy_primitive_1(pin, 0, command, header.Length, pin.Length);
			sendCommand(command);
		}

		/// <summary>
		/// The numbered-PIN form of verify is unsupported here.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable((ushort)660)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void verify(byte pinNo, byte[] pin, bool isMF)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Resets a DF PIN with instruction 0x2C and P2 0x81. The body is the length-prefixed PUK
		/// followed by the length-prefixed new PIN. The MF and then the DF fid are selected before
		/// sending. A 4-byte PUK and 6-byte PIN give Lc 12 and a 17-byte command.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 72, 141, 121, 139, 138, 135, 102, 106, 140,
			102, 110, 144, 103, 104, 136
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void unlockDFPIN(byte[] fid, byte[] PUK, byte[] newPIN)
		{
			byte[] command = new byte[7 + newPIN.Length + PUK.Length];
			byte[] header = new byte[4] { 0, 44, 0, 129 };
			// Lc is written straight into the command; the header copy that follows touches only
			// bytes 0 to 3, so Lc survives.
			command[4] = (byte)(newPIN.Length + PUK.Length + 2);
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, 4);
			byte[] lengths = new byte[2] { (byte)PUK.Length, 0 };
			ByteCodeHelper.arraycopy_primitive_1(lengths, 0, command, 5, 1);
			ByteCodeHelper.arraycopy_primitive_1(PUK, 0, command, 6, (sbyte)lengths[0]);
			lengths[1] = (byte)newPIN.Length;
			ByteCodeHelper.arraycopy_primitive_1(lengths, 1, command, 6 + (sbyte)lengths[0], 1);
			ByteCodeHelper.arraycopy_primitive_1(newPIN, 0, command, 7 + (sbyte)lengths[0], (sbyte)lengths[1]);
			selectMF();
			selectFileUnderMF(fid);
			sendCommand(command);
		}

		/// <summary>
		/// Same layout as unlockDFPIN with P2 1; only the MF is selected before sending.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			162, 131, 141, 120, 139, 138, 135, 102, 106, 140,
			102, 110, 144, 103, 136
		})]
		public override void unlockMFPIN(byte[] PUK, byte[] newPIN)
		{
			byte[] command = new byte[7 + newPIN.Length + PUK.Length];
			byte[] header = new byte[4] { 0, 44, 0, 1 };
			command[4] = (byte)(newPIN.Length + PUK.Length + 2);
			ByteCodeHelper.arraycopy_primitive_1(header, 0, command, 0, 4);
			byte[] lengths = new byte[2] { (byte)PUK.Length, 0 };
			ByteCodeHelper.arraycopy_primitive_1(lengths, 0, command, 5, 1);
			ByteCodeHelper.arraycopy_primitive_1(PUK, 0, command, 6, (sbyte)lengths[0]);
			lengths[1] = (byte)newPIN.Length;
			ByteCodeHelper.arraycopy_primitive_1(lengths, 1, command, 6 + (sbyte)lengths[0], 1);
			ByteCodeHelper.arraycopy_primitive_1(newPIN, 0, command, 7 + (sbyte)lengths[0], (sbyte)lengths[1]);
			selectMF();
			sendCommand(command);
		}

		/// <summary>
		/// PIN variant of the DF change: isPuk false gives P2 0x81.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[] { 162, 154, 140 })]
		public override void changeDFPIN(byte[] fid, byte[] oldPIN, byte[] newPIN)
		{
			changeDFPINPUK(fid, isPuk: false, oldPIN, newPIN);
		}

		/// <summary>
		/// isPuk true gives P2 0x82; the selection and layout match changeDFPIN.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 159, 140 })]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void changeDFPUK(byte[] fid, byte[] oldPIN, byte[] newPIN)
		{
			changeDFPINPUK(fid, isPuk: true, oldPIN, newPIN);
		}

		/// <summary>
		/// Goes through changeMFPINPUK with P2 1. oldPIN fills both the argument handed to
		/// changePhaseToAdmin and the old-value field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 165, 108 })]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void changeMFPIN(byte[] oldPIN, byte[] newPIN)
		{
			changeMFPINPUK(isPuk: false, oldPIN, oldPIN, newPIN);
		}

		/// <summary>
		/// P2 2: mfPIN goes to changePhaseToAdmin, and oldPUK and newPUK form the body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 170, 108 })]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void changeMFPUK(byte[] mfPIN, byte[] oldPUK, byte[] newPUK)
		{
			changeMFPINPUK(isPuk: true, mfPIN, oldPUK, newPUK);
		}

		/// <summary>
		/// Runs mse with keyID and then pso with pso_param.cds on the data, with no other command
		/// in between, and returns the PSO response data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[] { 158, 193, 131, 135 })]
		public override byte[] sign(byte[] data, byte keyID)
		{
			mse(keyID);
			return pso(pso_param.cds, data);
		}

		/// <summary>
		/// Picks the embedded public-key bytes for this version and turns them into an RSA
		/// PublicKey held in currentSecureMessagingGeneratingKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 207, 130, 127, 8, 139, 122, 136, 122, 136,
			109, 136, 171, 103, 107, 191, 5, 2, 98, 159,
			12
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		protected internal override void decideSecureMessageKeyGeneratingKey()
		{
			byte[] publicBytes;
			// Versions are matched by reference against the Version instances. V11Inf, V12Inf and
			// V12Nxp share one key, and a version outside the listed instances throws
			// UnsupportedVersionException before any parsing.
			if ((object)version == (object)Version.V11InfInstance || (object)version == (object)Version.V12InfInstance || (object)version == (object)Version.V12NxpInstance)
			{
				publicBytes = PublicKeys.RSAPubKey1024_Akis12;
			}
			else if ((object)version == (object)Version.V121InfInstance || (object)version == (object)Version.V121NxpInstance)
			{
				publicBytes = PublicKeys.RSAPubKey1024_Akis121;
			}
			else if ((object)version == (object)Version.V122InfInstance || (object)version == (object)Version.V122NxpInstance)
			{
				publicBytes = PublicKeys.RSAPubKey1024_Akis122;
			}
			else
			{
				if ((object)version != (object)Version.V13InfInstance)
				{
					throw new UnsupportedVersionException();
				}
				publicBytes = PublicKeys.RSAPubKey1024_Akis13;
			}
			try
			{
				// The bytes are read as an X.509 SubjectPublicKeyInfo encoding. Any parse or
				// provider failure becomes a RuntimeException carrying the original text.
				java.security.spec.X509EncodedKeySpec keySpec = new java.security.spec.X509EncodedKeySpec(publicBytes);
				java.security.KeyFactory keyFactory = java.security.KeyFactory.getInstance("RSA");
				currentSecureMessagingGeneratingKey = keyFactory.generatePublic(keySpec);
			}
			catch (global::java.lang.Exception e)
			{
				throw new RuntimeException("X509 Encoding Failed: " + e.toString());
			}
		}

		/// <summary>
		/// Builds the session key. 16 random bytes are RSA-encrypted with
		/// currentSecureMessagingGeneratingKey, sent through exchangeChallenge, and XORed with the
		/// first 16 bytes of the card's reply. The result fills secureMessagingKey_ABA, which the
		/// wrap and unwrap methods use afterwards. This must therefore run after
		/// decideSecureMessageKeyGeneratingKey and before any wrapped command.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			162, 235, 102, 104, 167, 98, 171, 107, 109, 191,
			2, 2, 98, 223, 12, 136, 137, 100, 208, 105,
			52, 168, 104, 55, 168
		})]
		protected internal override void generateSecureMessagingKey()
		{
			global::java.security.SecureRandom random = new global::java.security.SecureRandom();
			byte[] randomNumber = new byte[16];
			random.nextBytes(randomNumber);
			Cipher cipher;
			byte[] encryptedRandomNumber;
			try
			{
				cipher = Cipher.getInstance("RSA");
				// Mode 1 is Cipher.ENCRYPT_MODE. With a 1024-bit modulus the cryptogram is 128
				// bytes, the size exchangeChallenge's fixed Lc expects.
				cipher.init(1, (java.security.Key)currentSecureMessagingGeneratingKey);
				encryptedRandomNumber = cipher.doFinal(randomNumber);
			}
			catch (global::java.lang.Exception e)
			{
				throw new RuntimeException("Encryption Failed: " + e.toString());
			}
			byte[] cardRandomNumber = exchangeChallenge(encryptedRandomNumber);
			// A null reply raises RuntimeException. A reply under 16 bytes throws in the XOR loop.
			if (cardRandomNumber == null)
			{
				string message = "Exchange Challange returns NULL";
				throw new RuntimeException(message);
			}
			// Each key byte is our random byte XOR the card's byte, for example 0x5A ^ 0x0F =
			// 0x55.
			for (int i = 0; i < 16; i++)
			{
				secureMessagingKey_ABA[i] = (byte)(randomNumber[i] ^ cardRandomNumber[i]);
			}
			// Bytes 16–23 repeat bytes 0–7, so the 24-byte key reads first eight, second eight,
			// then the first eight again. secureMessagingKey_ABA must hold at least 24 bytes.
			for (int j = 0; j < 8; j++)
			{
				secureMessagingKey_ABA[j + 16] = (byte)(randomNumber[j] ^ cardRandomNumber[j]);
			}
		}

		/// <summary>
		/// The document-data form of key generation is unsupported here.
		/// </summary>
		[LineNumberTable((ushort)897)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		protected internal override void generateSecureMessagingKey(string documentNumber, string dateOfBirth, string expireDate)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Wraps a plain APDU for secure messaging. It sets 0x04 in the class byte and packs any
		/// data and Le into tagged fields. It then zero-pads those fields to a multiple of eight
		/// and replaces them with Crypto.triDes output under secureMessagingKey_ABA. The case
		/// depends on whether the command carries data and whether a trailing Le was found. Returns
		/// null if triDes returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 20, 98, 98, 98, 98, 130, 133, 101, 137,
			110, 167, 105, 100, 105, 100, 105, 100, 105, 130,
			140, 108, 203, 131, 163, 98, 105, 164, 98, 105,
			106, 105, 106, 98, 103, 106, 231, 69, 102, 114,
			153, 133, 98, 106, 106, 139, 105, 45, 168, 101,
			138, 231, 69, 102, 114, 153, 133, 98, 106, 106,
			139, 105, 45, 168, 133, 106, 105, 106, 105, 165,
			103, 106, 38, 168, 136, 172, 144, 100, 130, 174,
			105, 141
		})]
		[Throws(new string[] { "tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException" })]
		protected internal override byte[] createEncryptedCommand(byte[] command)
		{
			int commandCase = 0;
			int position = 0;
			int paddedLength = 0;
			int expectedLength = -1;
			// A command of five or more bytes is checked for a trailing Le. A five-byte command's
			// last byte is Le. A longer one has an Le when Lc at byte 4 is smaller than the bytes
			// after the header: pso with 35 data bytes is 41 bytes long, 35 < 36, so its last byte
			// is Le.
			if (command.Length >= 5)
			{
				if (command.Length == 5)
				{
					// Le is read as sbyte, so an Le of 0x80 or above comes out negative and the
					// command is treated as having no Le.
					expectedLength = (sbyte)command[command.Length - 1];
				}
				else if (command.Length > 5 && (sbyte)command[4] < command.Length - 5)
				{
					// Lc is compared as sbyte too, so an Lc of 0x80 or more is negative and always
					// counts as smaller. exchangeChallenge's Lc 128 takes this path and yields Le
					// 16.
					expectedLength = (sbyte)command[command.Length - 1];
				}
			}
			// Case 0 has no data and no Le, as with the four-byte mse and deleteKey headers, which
			// keep -1. Case 1 has Le only, case 2 data only, and case 3 both.
			if (command.Length <= 5 && expectedLength < 0)
			{
				commandCase = 0;
			}
			else if (command.Length <= 5 && expectedLength >= 0)
			{
				commandCase = 1;
			}
			else if (command.Length > 5 && expectedLength < 0)
			{
				commandCase = 2;
			}
			else if (command.Length > 5 && expectedLength >= 0)
			{
				commandCase = 3;
			}
			// Zero-filled 256-byte work area that keeps the original header at 0 to 3. The
			// rewritten Lc goes at 4 and the fields to encrypt start at 5. A command over 256
			// bytes makes the copy throw.
			byte[] buffer = new byte[256];
			ByteCodeHelper.arraycopy_primitive_1(command, 0, buffer, 0, command.Length);
			// Set in every case, so class 0x00 becomes 0x04 and 0x80 becomes 0x84.
			buffer[0] = (byte)(buffer[0] | 4);
			int resultLength = 0;
			if (commandCase == 0)
			{
				// paddedLength stays 0, so nothing is encrypted and the result is the original
				// command with only the class byte changed.
				position = 5;
				resultLength = command.Length;
			}
			else if (commandCase == 1)
			{
				// Example: selectParentDF's 00 A4 03 00 00 becomes 04 A4 03 00, then Lc 08, then
				// the encryption of 96 01 00 plus five zero pad bytes, then Le 00 — 14 bytes in
				// all.
				position = 4;
				buffer[position++] = 8;
				buffer[position++] = 150;
				buffer[position++] = 1;
				buffer[position++] = (byte)expectedLength;
				paddedLength = 8;
				// The outer Le sits at index 13, just past the encrypted bytes at 5 to 12. The
				// padding loop runs from 8 up to 13 exclusive, so it never touches this byte.
				buffer[paddedLength + 5] = 0;
				resultLength = paddedLength + 6;
			}
			else if (commandCase == 2)
			{
				int dataLength = command.Length - 5;
				// The fields are tag 0x86, a length byte and the data, two bytes of overhead,
				// rounded up to a multiple of eight. createDFbyFID's two FID bytes give 4, padded
				// to 8. A six-byte PIN in verify gives exactly 8.
				if ((dataLength + 2) % 8 > 0)
				{
					paddedLength = dataLength + 2 + (8 - (dataLength + 2) % 8);
				}
				else
				{
					paddedLength = dataLength + 2;
				}
				position = 4;
				// Lc becomes the padded length. The real data length is the byte after tag 0x86.
				buffer[position++] = (byte)paddedLength;
				buffer[position++] = 134;
				buffer[position++] = (byte)dataLength;
				for (int i = 0; i < dataLength; i++)
				{
					buffer[position + i] = command[i + 5];
				}
				position += dataLength;
				// There is no outer Le in this case: the result is the header, Lc and the padded
				// cryptogram.
				resultLength = paddedLength + 5;
			}
			else if (commandCase == 3)
			{
				int dataLength = command.Length - 6;
				// Overhead counts as five: tag 0x86 and its length, then 0x96, 0x01 and Le. For
				// pso with 35 bytes, 35 + 5 = 40 is already a multiple of eight, so paddedLength
				// is 40 and the result is 46 bytes.
				if ((dataLength + 5) % 8 > 0)
				{
					paddedLength = dataLength + 5 + (8 - (dataLength + 5) % 8);
				}
				else
				{
					paddedLength = dataLength + 5;
				}
				position = 4;
				buffer[position++] = (byte)paddedLength;
				buffer[position++] = 134;
				buffer[position++] = (byte)dataLength;
				for (int i = 0; i < dataLength; i++)
				{
					buffer[position + i] = command[i + 5];
				}
				position += dataLength;
				buffer[position++] = 150;
				buffer[position++] = 1;
				buffer[position++] = (byte)expectedLength;
				// This zero is the first pad byte inside the cryptogram when padding is needed.
				// When dataLength + 5 is a multiple of eight, as in the pso example, it lands just
				// past the cryptogram as the outer Le. The byte at paddedLength + 5 is zero either
				// way, because the command copy ends before it.
				buffer[position++] = 0;
				resultLength = paddedLength + 6;
			}
			byte[] result;
			if (paddedLength > 0)
			{
				// Zero-pads from the end of the fields up to index paddedLength + 5, the end of
				// the block to encrypt.
				for (int i = position; i < paddedLength + 5; i++)
				{
					buffer[i] = 0;
				}
				result = new byte[paddedLength];
				ByteCodeHelper.arraycopy_primitive_1(buffer, 5, result, 0, paddedLength);
				// The fields from index 5 are encrypted in one call and copied back over the same
				// span. resultLength counts on the output length matching paddedLength.
				byte[] encrypted = Crypto.triDes(secureMessagingKey_ABA, result, true);
				if (encrypted == null)
				{
					return null;
				}
				ByteCodeHelper.arraycopy_primitive_1(encrypted, 0, buffer, 5, encrypted.Length);
			}
			// resultLength is paddedLength + 5 in case 2, paddedLength + 6 in cases 1 and 3, and
			// the original command length in case 0.
			result = new byte[resultLength];
			ByteCodeHelper.arraycopy_primitive_1(buffer, 0, result, 0, resultLength);
			return result;
		}

		/// <summary>
		/// Unwraps a response by its length modulo eight. A remainder of at most two means an
		/// 8-byte-aligned block to decrypt with Crypto.triDes under secureMessagingKey_ABA; any
		/// other remainder keeps only the final two bytes. Decrypted content starting with 0x86
		/// yields the data plus two bytes from a 0x99 field, and content starting with 0x99 yields
		/// just those two bytes.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException" })]
		[LineNumberTable(new byte[]
		{
			163, 145, 101, 130, 243, 71, 107, 130, 112, 118,
			107, 176, 106, 107, 206, 103, 130, 130, 138, 100,
			105, 107, 42, 232, 70, 234, 70, 106, 140, 130,
			103, 103, 105, 42, 232, 74, 104, 226, 69, 162,
			121
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override byte[] createDecryptedCommand(byte[] response)
		{
			// Responses of zero to two bytes come back unchanged.
			if (response.Length < 3)
			{
				return response;
			}
			byte[] encryptedData;
			if (response.Length % 8 <= 2)
			{
				byte[] decrypted;
				// A remainder of 0 or 1 decrypts the largest multiple-of-eight prefix, so a
				// 17-byte response drops its last byte and decrypts 16.
				if (response.Length % 8 < 2)
				{
					encryptedData = new byte[response.Length - response.Length % 8];
					ByteCodeHelper.arraycopy_primitive_1(response, 0, encryptedData, 0, encryptedData.Length);
					decrypted = Crypto.triDes(secureMessagingKey_ABA, encryptedData, false);
				}
				else
				{
					// With a remainder of 2 the final two bytes stay out of decryption, so an
					// 18-byte response decrypts its first 16.
					encryptedData = new byte[response.Length - 2];
					ByteCodeHelper.arraycopy_primitive_1(response, 0, encryptedData, 0, encryptedData.Length);
					decrypted = Crypto.triDes(secureMessagingKey_ABA, encryptedData, false);
				}
				// A null or empty decryption result makes the method return null.
				if (decrypted == null || decrypted.Length == 0)
				{
					return null;
				}
				byte[] result;
				// -122 is 0x86 read as sbyte.
				if ((sbyte)decrypted[0] == -122)
				{
					// decrypted[1] is a byte, so dataLength ranges from 0 to 255. Two extra slots
					// are kept for the 0x99 bytes. 86 08 d1..d8 99 02 s1 s2 00 00 gives d1..d8 s1
					// s2, ten bytes.
					int dataLength = decrypted[1];
					result = new byte[dataLength + 2];
					int i;
					for (i = 0; i < result.Length - 2; i++)
					{
						result[i] = decrypted[i + 2];
					}
					// After the data comes tag 0x99 (-103 as sbyte) and a length byte, then the
					// two bytes copied from i + 4 and i + 5. Without that tag the last two slots
					// stay zero.
					if (i + 2 < decrypted.Length && (sbyte)decrypted[i + 2] == -103)
					{
						result[i] = decrypted[i + 4];
						result[i + 1] = decrypted[i + 5];
					}
				}
				else if ((sbyte)decrypted[0] == -103)
				{
					// A leading 0x99 with no data field returns the two bytes after the tag and
					// its length byte.
					result = new byte[2];
					for (int i = 0; i < result.Length; i++)
					{
						result[i] = decrypted[i + 2];
					}
				}
				else
				{
					// Any other leading byte returns the whole decrypted block, padding included.
					result = decrypted;
				}
				return result;
			}
			// A remainder of 3 to 7 skips decryption and returns only the last two bytes; for a
			// 13-byte response these are bytes 11 and 12.
			encryptedData = new byte[2]
			{
				response[response.Length - 2],
				response[response.Length - 1]
			};
			return encryptedData;
		}
	}
}

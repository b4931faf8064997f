/*
 * Builds ISO 7816 command APDUs for one card command version and sends each through the inherited
 * sendCommand, turning the response data into FCI objects, byte arrays or key descriptors. Large
 * payloads for key writing, activation and binary updates are split into chunks. Key writing and
 * activation set the chaining bit on every chunk but the last, while binary updates move an offset
 * carried in P1-P2. Basic access control hashes the document number, birth and expiry strings into
 * 3DES keys and runs a challenge and mutual-authentication exchange. That leaves session keys in
 * secureMessagingKey_ABA and bacKeyMAC and sets a send sequence counter. createEncryptedCommand
 * and createDecryptedCommand then wrap and unwrap APDUs in 0x87, 0x97, 0x99 and 0x8E data objects,
 * each incrementing the shared counter before computing a retail MAC, so host and card must see
 * the same sequence of messages.
 */
using IKVM.Runtime;

using java.lang;

using javax.smartcardio;

using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;

using FileAccessRule = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.FileAccessRules.FileAccessRule;
using FileType = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.FileTypes.FileType;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{

	public class CommandsV14 : AbstractAkisCommands
	{
		static CommandsV14()
		{
			icaoAID = new byte[7] { 160, 0, 0, 2, 71, 16, 1 };
			deletableKeyType = 0;
			undeletableKeyType = 1;
			// Four-byte big-endian counters appended to the key seed before hashing: value 1
			// yields the encryption key and value 2 the MAC key.
			CounterEnc = new byte[4] { 0, 0, 0, 1 };
			c_MAC = new byte[4] { 0, 0, 0, 2 };
		}

		protected internal static byte[] icaoAID;
		protected internal static byte deletableKeyType;
		protected internal static byte undeletableKeyType;
		protected internal static byte[] CounterEnc;
		protected internal static byte[] c_MAC;
		/// <summary>
		/// Eight-byte halves of the 3DES keys; generateBACKeys rewrites all six key arrays, first
		/// with document-derived keys and later with session keys.
		/// </summary>
		protected internal byte[] bacKeyENC_a = new byte[8];
		protected internal byte[] bacKeyENC_b = new byte[8];
		/// <summary>
		/// The 24-byte keys are laid out as a, b, a, so the triple DES routine works as two-key
		/// 3DES.
		/// </summary>
		protected internal byte[] bacKeyENC = new byte[24];
		protected internal byte[] bacKeyMAC_a = new byte[8];
		protected internal byte[] bacKeyMAC_b = new byte[8];
		protected internal byte[] bacKeyMAC = new byte[24];
		/// <summary>
		/// Set at the end of the handshake from the two nonces and incremented by incrementSSC
		/// before each MAC on outgoing and incoming messages.
		/// </summary>
		protected internal byte[] SendSequenceCounter = new byte[8];
		public CommandsV14(ICommandTransmitter transmitter, Version vers)
			: base(transmitter , vers)
		{
			// Configures inherited settings for this version: file access and type codes, and the
			// P1-P2 pair putData uses for each data item.
			phaseBytePosition = 8;
			this.fileAccessRules = new FileAccessRules(48, 48, 48, 0);
			this.fileTypes = new FileTypes(1, 1, 1, 1);
			this.putDataParam.flag1 = new BytePair(1, 1);
			this.putDataParam.flag2 = new BytePair(1, 2);
			this.putDataParam.flag3 = new BytePair(1, 6);
			this.putDataParam.configuration1 = new BytePair(1, 4);
			this.putDataParam.configuration2 = new BytePair(1, 5);
			this.putDataParam.bacErrorInfo = new BytePair(1, 7);
			this.putDataParam.cardTag = new BytePair(1, 3);
			this.putDataParam.AtsPrivateSpaceInfo = new BytePair(1, 9);
			this.putDataParam.userInfo = new BytePair(1, 8);
			// Sets the mode value that getData matches in its atr branch, which asks for 18 bytes.
			GetDataModes.atr = 12;
		}

		public override void deleteByFIDUnderDF(byte[] FID, FileLevel level)
		{
			// P1 is 1 at DF level and 2 otherwise; the data field is the two FID bytes after an Lc
			// of 2.
			int p = level == FileLevel.DfLevel ? 1 : 2;
			byte[] array = new byte[7]
			{
				0,
				228,
				(byte)p,
				0,
				2,
				(byte)FID[0],
				(byte)FID[1]
			};

            sendCommand(array);
		}

		public override FCI selectEFUnderDF(byte[] FID)
		{
			// Template: CLA 0, INS 0xA4, P1 2, P2 0, Lc 2, two FID bytes, Le 0; the FID bytes are
			// patched in below.
			byte[] array = new byte[8] { 0, 164, 2, 0, 2, 0, 0, 0 };
			array[5] = (byte)FID[0];
			array[6] = (byte)FID[1];
			ResponseAPDU rESP = this.sendCommand(array);
			byte[] data = rESP.getData();
			// The FCI is parsed from the response data; its file length drives
			// readFileBySelectingUnderActiveDF.
			return new FCI(data);
		}

		protected internal virtual void writeKey(byte[] data, byte isUnDeletable, int keyID)
		{
			int num = (int) (sbyte) isUnDeletable;
			// Header: class 0x80, INS 0x1E, P1 is keyID with its top bit set, P2 is the caller's
			// deletable flag.
			byte[] array = new byte[4] { 128, (byte) 30, (byte) (keyID | 128), (byte) num };
			// Payloads above 230 bytes go out as a chain; each APDU is the header, one length byte
			// and up to 230 data bytes.
			if (data.Length > 230)
			{
				int num2 = data.Length;
				int num3 = 0;
				do
				{
					int num4 = (num2 <= 230 ? num2 : 230);
					byte[] array2 = new byte[array.Length + 1 + num4];
					ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
					array2[array.Length] = (byte) (sbyte) num4;
					ByteCodeHelper.arraycopy_primitive_1(data, num3, array2, array.Length + 1, num4);
					// 0x10 in CLA marks every chunk except the last as chained; e.g. 500 bytes go
					// out as 230 and 230 flagged, then 40 unflagged.
					if (num2 > 230)
					{
						array2[0] = (byte) ((sbyte) array2[0] | 16);
					}
					sendCommand(array2);
					// num2 goes negative after the last chunk, which ends the loop; num3 is the
					// read offset into data.
					num2 += -230;
					num3 += num4;
				}
				while (num2 > 0);
			}
			else
			{
				// Short payload: a single APDU without the chaining bit, its length fitting the
				// one length byte.
				byte[] array3 = new byte[array.Length + 1 + data.Length];
				array3[array.Length] = (byte) (sbyte) data.Length;
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 0, array.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, 0, array3, array.Length + 1, data.Length);
				sendCommand(array3);
			}
		}

		public override byte[] getData(byte mode)
		{
			int num = (int) (sbyte) mode;
			// GET DATA with P1 1, P2 set to the mode and Le chosen per mode; a mode matching no
			// branch keeps Le 0.
			byte[] data = new byte[5] { 0, 202, 1, 0, 0 };
			int num2 = 0;
			// Each branch sets how many bytes the card is asked to return for that mode, e.g. 81
			// for system data.
			if (num == (int) (sbyte) GetDataModes.copyright)
			{
				num2 = 23;
			}
			else if (num == (int) (sbyte) GetDataModes.chip)
			{
				num2 = 2;
			}
			else if (num == (int) (sbyte) GetDataModes.atr)
			{
				num2 = 18;
			}
			else if (num == (int) (sbyte) GetDataModes.memory)
			{
				num2 = 11;
			}
			else if (num == (int) (sbyte) GetDataModes.cardType)
			{
				num2 = 1;
			}
			else if (num == (int) (sbyte) GetDataModes.system)
			{
				num2 = 81;
			}
			else if (num == (int) (sbyte) GetDataModes.romCheckSum)
			{
				num2 = 2;
			}
			data[3] = (byte) num;
			data[data.Length - 1] = (byte) num2;
			ResponseAPDU rESP = this.sendCommand(data);
			return rESP.getData();
		}

		protected internal override byte[] getSerialGetData()
		{
			// The serial number is bytes 57 to 64 of the system data; fewer than 69 bytes is
			// treated as a failed read and throws.
			byte[] data = this.getData((byte) (sbyte) GetDataModes.system);
			byte[] destination = new byte[8];
			if (data.Length < 69)
			{
				string message = "Serial number can not be read. Get Data command returned insufficient length data.";
				throw new RuntimeException(message);
			}
			ByteCodeHelper.arraycopy_primitive_1(data, 57, destination, 0, 8);
			return destination;
		}

		public override void activate(byte[] data)
		{
			// Header 0x80 0x86 with P1 2 and P2 2; data over 248 bytes is chained as in writeKey,
			// e.g. 600 bytes as 248 and 248 flagged, then 104.
			byte[] data2 = new byte[4] { 128, 134, 2, 2 };
			int num;
			int num2;
			if (data.Length > 248)
			{
				num = data.Length;
				num2 = 0;
				do
				{
					int num3 = (num <= 248 ? num : 248);
					byte[] array = new byte[data2.Length + 1 + num3];
					ByteCodeHelper.arraycopy_primitive_1(data2, 0, array, 0, data2.Length);
					array[data2.Length] = (byte) (sbyte) num3;
					ByteCodeHelper.arraycopy_primitive_1(data, num2, array, data2.Length + 1, num3);
					if (num > 248)
					{
						array[0] = (byte) ((sbyte) array[0] | 16);
					}
					sendCommand(array);
					num += -248;
					num2 += num3;
				}
				while (num > 0);
			}
			else
			{
				byte[] array2 = new byte[data2.Length + 1 + data.Length];
				array2[data2.Length] = (byte) (sbyte) data.Length;
				ByteCodeHelper.arraycopy_primitive_1(data2, 0, array2, 0, data2.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, 0, array2, data2.Length + 1, data.Length);
				sendCommand(array2);
			}
		}

		/// <summary>
		/// Empty in this version; activateSecureMsging still calls it before key generation.
		/// </summary>
		protected internal override void decideSecureMessageKeyGeneratingKey()
		{
		}

		/// <summary>
		/// Performs basic access control: derives keys from the document data, exchanges challenges
		/// with the applet under icaoAID, checks the card's MAC, then derives the session keys and
		/// send sequence counter. The order matters, because generateBACKeys overwrites the key
		/// buffers.
		/// </summary>
		protected internal override void generateSecureMessagingKey(string documentNumber, string dateOfBirth, string expireDate)
		{
			this.selectMF();
			// The applet under icaoAID is selected before any key exchange, so the challenge and
			// authentication go to it.
			this.selectDFByName(icaoAID);
			byte[] kSeed = this.calculateKSeed(documentNumber, dateOfBirth, expireDate);
			// Fills bacKeyENC and bacKeyMAC with document-derived keys, which encrypt and MAC the
			// host message below.
			this.generateBACKeys(kSeed);
			byte[] challenge = this.getChallenge(8);
			// array is the host's 8-byte nonce and array2 its 16-byte key part, both from
			// SecureRandom.
			byte[] array = new byte[8];
			java.security.SecureRandom random = new java.security.SecureRandom();
			random.nextBytes(array);
			byte[] array2 = new byte[16];
			random.nextBytes(array2);
			// Plaintext is host nonce, card challenge and host key part, 8 + 8 + 16 = 32 bytes;
			// the ciphertext plus its 8-byte MAC makes the 40-byte payload.
			byte[] array3 = new byte[32];
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(challenge, 0, array3, 8, 8);
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, 16, 16);
			byte[] a = Crypto.triDesCBC(bacKeyENC, array3, true);
			byte[] array4 = Crypto.retailMacDes(a, bacKeyMAC);
			byte[] array5 = new byte[40];
			ByteCodeHelper.arraycopy_primitive_1(a, 0, array5, 0, 32);
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array5, 32, 8);
			byte[] data = this.mutualAuthenticate(array5);
			// The card answers with 32 encrypted bytes followed by an 8-byte MAC over them.
			byte[] array6 = new byte[32];
			byte[] array7 = new byte[8];
			ByteCodeHelper.arraycopy_primitive_1(data, 0, array6, 0, 32);
			ByteCodeHelper.arraycopy_primitive_1(data, 32, array7, 0, 8);
			// Bytes 16 to 31 of the decrypted reply are the card's key part, later xored with the
			// host's to form the session seed.
			byte[] array8 = Crypto.triDesCBC(bacKeyENC, array6, false);
			byte[] array9 = new byte[16];
			ByteCodeHelper.arraycopy_primitive_1(array8, 16, array9, 0, 16);
			// The MAC is recomputed over the card's ciphertext and compared byte by byte; any
			// mismatch throws before any key is replaced.
			byte[] array10 = Crypto.retailMacDes(array6, bacKeyMAC);
			int num = 0;
			while (true)
			{
				if (num >= 8)
				{
					byte[] kSeed2 = Conversions.xor(array2, array9);
					// This second call overwrites the document keys with session keys; bacKeyMAC
					// becomes the MAC key used by createDataBlock8E and createDecryptedCommand.
					this.generateBACKeys(kSeed2);
					// secureMessagingKey_ABA receives the a, b, a session encryption key used for
					// the 0x87 blocks.
					ByteCodeHelper.arraycopy_primitive_1(bacKeyENC, 0, this.secureMessagingKey_ABA, 0, 16);
					ByteCodeHelper.arraycopy_primitive_1(bacKeyENC_a, 0, this.secureMessagingKey_ABA, 16, 8);
					// SSC is the last 4 bytes of the card challenge followed by the last 4 bytes
					// of the host nonce.
					ByteCodeHelper.arraycopy_primitive_1(challenge, 4, SendSequenceCounter, 0, 4);
					ByteCodeHelper.arraycopy_primitive_1(array, 4, SendSequenceCounter, 4, 4);
					break;
				}
				if (array10[num] != array7[num])
				{
					string message = "Hash in Mutual Authentication return data is not correct";
					throw new RuntimeException(message);
				}
				num++;
			}
		}

		public override FCI selectMF()
		{
			// SELECT with P1 0, no data and Le 0; the FCI comes back in the response data.
			byte[] data = new byte[5] { 0, 164, 0, 0, 0 };
			ResponseAPDU rESP = this.sendCommand(data);
			byte[] data2 = rESP.getData();
			return new FCI(data2);
		}

		public override FCI selectDFByName(byte[] name)
		{
			// Header, Lc equal to the name length, the name, then Le 0, so the APDU is name.Length
			// + 6 bytes; a name over 255 bytes cannot be encoded.
			byte[] array = new byte[5] { 0, 164, 4, 0, 0 };
			array[4] = (byte) (sbyte) name.Length;
			byte[] array2 = new byte[name.Length + 6];
			int destPos = 0;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, destPos, array.Length);
			destPos += array.Length;
			ByteCodeHelper.arraycopy_primitive_1(name, 0, array2, destPos, name.Length);
			destPos += name.Length;
			array2[destPos] = 0;
			ResponseAPDU rESP = this.sendCommand(array2);
			byte[] data = rESP.getData();
			return new FCI(data);
		}

		protected internal virtual byte[] calculateKSeed(string documentNumber, string dob, string doe)
		{
			byte[] array = new byte[16];
			string text = "";
			// The string is the document number padded with '<' to 9 characters plus its check
			// digit, then birth plus check digit, then expiry plus check digit.
			text = String.instancehelper_concat(text, documentNumber);
			while (String.instancehelper_length(text) < 9)
			{
				text = String.instancehelper_concat(text, "<");
			}
			// The check digit uses the unpadded number; because computeCheckDigit counts '<' as 0,
			// padding would not change it.
			text = String.instancehelper_concat(text, this.computeCheckDigit(documentNumber));
			text = String.instancehelper_concat(text, dob);
			text = String.instancehelper_concat(text, this.computeCheckDigit(dob));
			text = String.instancehelper_concat(text, doe);
			text = String.instancehelper_concat(text, this.computeCheckDigit(doe));
			// SHA-1 over the ASCII bytes; only the first 16 of its 20 bytes become the seed.
			byte[] array2 = Conversions.asciiStringtoHexArray(text);
			byte[] array3 = Crypto.computeHashValue(array2, "SHA-1");
			ByteCodeHelper.arraycopy_primitive_1(array3, 0, array, 0, 16);
			return array;
		}

		protected internal virtual void generateBACKeys(byte[] kSeed)
		{
			// Two inputs: seed plus counter 1 for encryption and seed plus counter 2 for MAC; each
			// digest supplies two 8-byte halves from its first 16 bytes.
			byte[] array = new byte[kSeed.Length + 4];
			byte[] array2 = new byte[kSeed.Length + 4];
			ByteCodeHelper.arraycopy_primitive_1(kSeed, 0, array, 0, kSeed.Length);
			ByteCodeHelper.arraycopy_primitive_1(CounterEnc, 0, array, kSeed.Length, CounterEnc.Length);
			ByteCodeHelper.arraycopy_primitive_1(kSeed, 0, array2, 0, kSeed.Length);
			ByteCodeHelper.arraycopy_primitive_1(c_MAC, 0, array2, kSeed.Length, c_MAC.Length);
			byte[] array3 = Crypto.computeHashValue(array, "SHA-1");
			ByteCodeHelper.arraycopy_primitive_1(array3, 0, bacKeyENC_a, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array3, 8, bacKeyENC_b, 0, 8);
			byte[] array4 = Crypto.computeHashValue(array2, "SHA-1");
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, bacKeyMAC_a, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array4, 8, bacKeyMAC_b, 0, 8);
			// Parity is fixed on each half before the 24-byte keys are assembled from them.
			bacKeyENC_a = this.adjustParityBitsofBACKeys(bacKeyENC_a);
			bacKeyENC_b = this.adjustParityBitsofBACKeys(bacKeyENC_b);
			bacKeyMAC_a = this.adjustParityBitsofBACKeys(bacKeyMAC_a);
			bacKeyMAC_b = this.adjustParityBitsofBACKeys(bacKeyMAC_b);
			ByteCodeHelper.arraycopy_primitive_1(bacKeyENC_a, 0, bacKeyENC, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(bacKeyENC_b, 0, bacKeyENC, 8, 8);
			ByteCodeHelper.arraycopy_primitive_1(bacKeyENC_a, 0, bacKeyENC, 16, 8);
			ByteCodeHelper.arraycopy_primitive_1(bacKeyMAC_a, 0, bacKeyMAC, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(bacKeyMAC_b, 0, bacKeyMAC, 8, 8);
			ByteCodeHelper.arraycopy_primitive_1(bacKeyMAC_a, 0, bacKeyMAC, 16, 8);
		}

		public override byte[] getChallenge(int len)
		{
			// The APDU always asks for 8 bytes, the nonce length the handshake expects.
			byte[] data = new byte[5] { 0, 132, 0, 0, 8 };
			byte[] data2 = this.sendCommand(data).getData();
			return data2;
		}

		public virtual byte[] mutualAuthenticate(byte[] data)
		{
			// 46 bytes: header with Lc 40, the 40-byte cryptogram and MAC, then Le 40 at index 45;
			// data must be exactly 40 bytes.
			byte[] array = new byte[5] { 0, 130, 0, 0, 40 };
			byte[] array2 = new byte[46];
			array2[45] = 40;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, 5);
			ByteCodeHelper.arraycopy_primitive_1(data, 0, array2, 5, data.Length);
			ResponseAPDU rESP = this.sendCommand(array2);
			return rESP.getData();
		}

		protected internal virtual void incrementSSC()
		{
			// Treats the counter as a big-endian integer: 0xFF bytes become 0 and carry left, e.g.
			// ending 01 FF becomes ending 02 00.
			int num = SendSequenceCounter.Length - 1;
			while (true)
			{
				if (num < 0)
				{
					break;
				}
				if (SendSequenceCounter[num] != byte.MaxValue)
				{
					SendSequenceCounter[num] = (byte) ((sbyte) SendSequenceCounter[num] + 1);
					break;
				}
				SendSequenceCounter[num] = 0;
				num += -1;
			}
			// Reaching past here means every byte was 0xFF, and the counter wraps to all zeros.
			if (num >= 0)
			{
				return;
			}
			num = SendSequenceCounter.Length - 1;
			while (true)
			{
				if (num < 0)
				{
					break;
				}
				byte[] counter = SendSequenceCounter;
				int num2 = num;
				num += -1;
				counter[num2] = 0;
			}
		}

		protected internal virtual byte[] createDataBlock87(byte[] command)
		{
			// Takes the Lc data bytes from offset 5, pads them to a multiple of 8 and encrypts
			// with the session key.
			byte[] array = new byte[(int) command[4]];
			ByteCodeHelper.arraycopy_primitive_1(command, 5, array, 0, array.Length);
			byte[] array2 = Crypto.padData(array, 8);
			byte[] a = Crypto.triDesCBC(this.secureMessagingKey_ABA, array2, true);
			// Header is tag, BER length and one padding-indicator byte; the length counts
			// ciphertext plus indicator, so 16 ciphertext bytes give length 17 and a 3-byte
			// header.
			int headerLength;
			if (a.Length >= 256)
			{
				headerLength = 5;
			}
			else if (a.Length >= 128)
			{
				headerLength = 4;
			}
			else
			{
				headerLength = 3;
			}
			byte[] array3 = new byte[a.Length + headerLength];
			ByteCodeHelper.arraycopy_primitive_1(a, 0, array3, headerLength, a.Length);
			array3[0] = 135;
			byte[] array4 = Conversions.GetBerLen(a.Length + 1);
			int num = array4.Length;
			ByteCodeHelper.arraycopy_primitive_1(array4, 0, array3, 1, num);
			// The indicator 1 goes right after the length bytes, which lines up with the
			// ciphertext offset only when GetBerLen returns headerLength minus 2 bytes.
			array3[num + 1] = 1;
			return array3;
		}

		protected internal virtual byte[] createDataBlock97(byte[] command)
		{
			// Le is the command's last byte, giving 0x97 0x01 Le.
			int num = command[(command.Length) - 1];
			return new byte[3] {151, 1, (byte) num};
		}

		protected internal virtual byte[] createDataBlock8E(byte[] paddedHeader, byte[] DOB87, byte[] DOB97)
		{
			// MAC input is SSC, then the padded header, then the 0x87 and 0x97 blocks when
			// present; null blocks are skipped.
			int num = paddedHeader.Length;
			if (DOB87 != null)
			{
				num += DOB87.Length;
			}
			if (DOB97 != null)
			{
				num += DOB97.Length;
			}
			byte[] array = new byte[num];
			int destPos = 0;
			ByteCodeHelper.arraycopy_primitive_1(paddedHeader, 0, array, destPos, paddedHeader.Length);
			destPos += paddedHeader.Length;
			if (DOB87 != null)
			{
				ByteCodeHelper.arraycopy_primitive_1(DOB87, 0, array, destPos, DOB87.Length);
				destPos += DOB87.Length;
			}
			if (DOB97 != null)
			{
				ByteCodeHelper.arraycopy_primitive_1(DOB97, 0, array, destPos, DOB97.Length);
			}
			byte[] array2 = new byte[array.Length + SendSequenceCounter.Length];
			ByteCodeHelper.arraycopy_primitive_1(SendSequenceCounter, 0, array2, 0, SendSequenceCounter.Length);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, SendSequenceCounter.Length, array.Length);
			// Result is tag 0x8E, length and MAC; createEncryptedCommand reserves 10 bytes for it.
			byte[] array3 = Crypto.retailMacDes(array2, bacKeyMAC);
			byte[] array4 = new byte[array3.Length + 2];
			array4[0] = 142;
			array4[1] = (byte) (sbyte) array3.Length;
			ByteCodeHelper.arraycopy_primitive_1(array3, 0, array4, 2, array3.Length);
			return array4;
		}
		
		protected internal virtual string computeCheckDigit(string data)
		{
			// Weights 7, 3, 1 repeat; digits count as their value, A to Z as 10 to 35 and anything
			// else, including '<', as 0. Example: "AB1" gives 70 + 33 + 1 = 104, check digit 4.
			int[] array = new int[3] { 7, 3, 1 };
			int num = 0;
			int num2 = 0;
			for (int i = 0; i < String.instancehelper_length(data); i++)
			{
				int num3 = (int) String.instancehelper_charAt(data, i);
				int num4;
				if (num3 >= 48 && num3 <= 57)
				{
					num4 = num3 - 48;
				}
				else if (num3 >= 65 && num3 <= 90)
				{
					num4 = num3 - 65 + 10;
				}
				else
				{
					num4 = 0;
				}
				num2 += num4 * array[num];
				num++;
				if (num >= array.Length)
				{
					num = 0;
				}
			}
			num2 = num2 % 10;
			return Integer.toString(num2);
		}

		protected internal virtual byte[] adjustParityBitsofBACKeys(byte[] key)
		{
			// num starts at 1 and flips on each set bit, ending at 1 for an even count; flipping
			// the bit at index 0 then makes the count odd, so 0x00 gets one bit set.
			byte[] array = new byte[key.Length];
			for (int i = 0; i < key.Length; i++)
			{
				bool[] array2 = Conversions.byteTobitArray((byte) (sbyte) key[i]);
				int num = 1;
				for (int j = 0; j < 8; j++)
				{
					if (array2[j])
					{
						num = ((num == 0) ? 1 : 0);
					}
				}
				if (num != 0)
				{
					array2[0] = !array2[0];
				}
				array[i] = (byte) (sbyte) Conversions.bitArraytoByte(array2);
			}
			return array;
		}

		public override void createBinaryEFbyFID(byte[] FID, FileType type, FileAccessRule access)
		{
			// Fixed layout: Lc 12, template 0x62 of 10 bytes holding 0x82 with value 1, 0x83 with
			// the FID and 0x86 with value 48.
			byte[] data = new byte[17]
			{
				0,
				224,
				0,
				0,
				12,
				98,
				10,
				130,
				1,
				1,
				131,
				2,
				(byte)FID[0],
				(byte)FID[1],
				134,
				1,
				48
			};
			sendCommand(data);
		}

		public override void createBinaryEFbySFI(byte[] FID, byte SFI, FileType type, FileAccessRule access)
		{
			int num = (int) (sbyte) SFI;
			// The SFI is shifted left by 3 for the 0x88 element, e.g. SFI 5 becomes 40.
			int num2 = (int) (sbyte) (num << 3);
			byte[] data = new byte[20]
			{
				0,
				224,
				0,
				0,
				12,
				98,
				10,
				130,
				1,
				1,
				131,
				2,
				(byte)FID[0],
				(byte)FID[1],
				134,
				1,
				48,
				136,
				1,
				(byte)num2
			};
			sendCommand(data);
		}

		public override void createDFbyFID(byte[] FID, FileType type, FileAccessRule access)
		{
			// Same layout as createBinaryEFbyFID, with 0x82 value 56 in place of 1.
			byte[] data = new byte[17]
			{
				0,
				224,
				0,
				0,
				12,
				98,
				10,
				130,
				1,
				56,
				131,
				2,
				(byte)FID[0],
				(byte)FID[1],
				134,
				1,
				48
			};
			sendCommand(data);
		}
		
		public override void createDFbyName(byte[] FID, byte[] name, FileType type, FileAccessRule access)
		{
			// 0x84 name element; the template length counts the 7 bytes of 0x82 and 0x83, the name
			// element and the 3-byte 0x86 element. Example: a 7-byte name gives template 19, Lc 21
			// and a 26-byte APDU.
			byte[] array = new byte[name.Length + 2];
			array[0] = 132;
			array[1] = (byte) (sbyte) name.Length;
			ByteCodeHelper.arraycopy_primitive_1(name, 0, array, 2, name.Length);
			byte[] a = new byte[7] { 0, 224, 0, 0, 0, 98, 0 };
			byte[] a2 = new byte[7]
			{
				130,
				1,
				56,
				131,
				2,
				(byte)FID[0],
				(byte)FID[1]
			};
			byte[] a3 = new byte[3] { 134, 1, 48 };
			int num = a2.Length + array.Length + a3.Length;
			a[4] = (byte) (num + 2);
			a[6] = (byte) num;
			byte[] array2 = new byte[a.Length + num];
			int destPos = 0;
			ByteCodeHelper.arraycopy_primitive_1(a, 0, array2, destPos, a.Length);
			destPos += a.Length;
			ByteCodeHelper.arraycopy_primitive_1(a2, 0, array2, destPos, a2.Length);
			destPos += a2.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, destPos, array.Length);
			destPos += array.Length;
			ByteCodeHelper.arraycopy_primitive_1(a3, 0, array2, destPos, a3.Length);
			this.sendCommand(array2);
		}

		public override void deleteCurrent()
		{
			// DELETE with P1 0, P2 0 and no data acts on the current file.
			byte[] data = new byte[4] { 0, 228, 0, 0 };
			sendCommand(data);
		}

		public override void deleteByFIDUnderMF(byte[] FID, FileLevel level)
		{
			// Sends the same APDU as the DF variant; P1 depends only on level.
			this.deleteByFIDUnderDF(FID, level);
		}

		public override void deleteDFByName(byte[] name)
		{
			// P1 4 deletes by name; Lc is set to the name length before the header is copied.
			byte[] array = new byte[5] { 0, 228, 4, 0, 0 };
			byte[] array2 = new byte[array.Length + name.Length];
			array[4] = (byte) (sbyte) name.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(name, 0, array2, array.Length, name.Length);
			this.sendCommand(array2);
		}

		public override void deleteByFIDPathFromMF(byte[] path, FileLevel level)
		{
			// P1 8 takes a path from the MF; the next method uses P1 9 for a path from the current
			// DF.
			byte[] array = new byte[5] { 0, 228, 8, 0, 0 };
			byte[] array2 = new byte[array.Length + path.Length];
			array[4] = (byte) (sbyte) path.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			this.sendCommand(array2);
		}

		public override void deleteByFIDPathFromDF(byte[] path, FileLevel level)
		{
			byte[] array = new byte[5] { 0, 228, 9, 0, 0 };
			byte[] array2 = new byte[array.Length + path.Length];
			array[4] = (byte) (sbyte) path.Length;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, array.Length, path.Length);
			this.sendCommand(array2);
		}

		public override void deleteByNamePathFromMF(byte[] path, FileLevel level)
		{
			throw new UnsupportedVersionException();
		}

		public override void deleteByNamePathFromDF(byte[] path, FileLevel level)
		{
			throw new UnsupportedVersionException();
		}

		public override void deleteParentDF()
		{
			// P1 3 with no data.
			byte[] data = new byte[4] { 0, 228, 3, 0 };
			this.sendCommand(data);
		}

		public override void closeEF()
		{
			throw new UnsupportedVersionException();
		}

		public override FCI selectFileUnderMF(byte[] FID)
		{
			// P1 0 selects by FID from the MF; selectChildDF uses P1 1.
			byte[] array = new byte[8] { 0, 164, 0, 0, 2, 0, 0, 0 };
			array[5] = (byte) FID[0];
			array[6] = (byte) FID[1];
			ResponseAPDU rESP = this.sendCommand(array);
			byte[] data = rESP.getData();
			return new FCI(data);
		}

		public override FCI selectChildDF(byte[] FID)
		{
			byte[] array = new byte[8] { 0, 164, 1, 0, 2, 0, 0, 0 };
			array[5] = (byte) FID[0];
			array[6] = (byte) FID[1];
			ResponseAPDU rESP = this.sendCommand(array);
			byte[] data = rESP.getData();
			return new FCI(data);
		}

		public override FCI selectParentDF()
		{
			// P1 3 selects the parent DF.
			byte[] data = new byte[5] { 0, 164, 3, 0, 0 };
			ResponseAPDU rESP = this.sendCommand(data);
			byte[] data2 = rESP.getData();
			return new FCI(data2);
		}

		public override FCI selectFromMFByPath(byte[] path)
		{
			// P1 8 takes a path from the MF, P1 9 in the next method from the current DF; layout
			// as in selectDFByName.
			byte[] array = new byte[5] { 0, 164, 8, 0, 0 };
			array[4] = (byte) (sbyte) path.Length;
			byte[] array2 = new byte[path.Length + 6];
			int destPos = 0;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, destPos, array.Length);
			destPos += array.Length;
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, destPos, path.Length);
			destPos += path.Length;
			array2[destPos] = 0;
			ResponseAPDU rESP = this.sendCommand(array2);
			byte[] data = rESP.getData();
			return new FCI(data);
		}

		public override FCI selectFromDFByPath(byte[] path)
		{
			byte[] array = new byte[5] { 0, 164, 9, 0, 0 };
			array[4] = (byte) (sbyte) path.Length;
			byte[] array2 = new byte[path.Length + 6];
			int destPos = 0;
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, destPos, array.Length);
			destPos += array.Length;
			ByteCodeHelper.arraycopy_primitive_1(path, 0, array2, destPos, path.Length);
			destPos += path.Length;
			array2[destPos] = 0;
			ResponseAPDU rESP = this.sendCommand(array2);
			byte[] data = rESP.getData();
			return new FCI(data);
		}

		public override byte[] readFileBySelectingUnderActiveDF(byte[] FID)
		{
			byte[] array = null;
			// The FCI file length sizes the buffer; zero or less returns null without reading.
			int fileLength = this.selectEFUnderDF(FID).getFileLength();
			if (fileLength > 0)
			{
				array = new byte[fileLength];
				int num = fileLength;
				int num2 = 0;
				while (true)
				{
					if (num <= 0)
					{
						break;
					}
					// The offset is split into P1 (high byte) and P2 (low byte), so offsets up to
					// 0xFFFF fit; Le 0 lets the card decide how much to return.
					int num3 = (int) (sbyte) ((num2 & 0xff00) >> (int) 8);
					int num4 = (int) (sbyte) (num2 & byte.MaxValue);
					byte[] data = new byte[5] { 0, 176, (byte)num3, (byte)num4, 0 };
					ResponseAPDU rESP = this.sendCommand(data);

                    byte[] array2 = rESP.getData();
                    for (int i = 0; i < array2.Length; i++)
                    {
                        array[num2 + i] = array2[i];
                    }
					// Both counters advance by what the card returned, so a short read is followed
					// by another READ BINARY at the new offset.
					int num5 = array2.Length;


					num -= num5;
					num2 += num5;
				}
			}
			return array;
		}

		public override void updateBinaryFile(byte[] data)
		{
			// Writes to the selected EF in chunks of at most 196 bytes with the offset in P1-P2;
			// e.g. 400 bytes go as 196 at 0, 196 at 196 and 8 at 392.
			int num = 0;
			int num2 = data.Length;
			while (true)
			{
				if (num2 <= 0)
				{
					break;
				}
				int num3 = (int) (sbyte) ((num & 0xff00) >> (int) 8);
				int num4 = (int) (sbyte) (num & byte.MaxValue);
				byte[] array = new byte[5] { 0, 214, (byte)num3, (byte)num4, 0 };
				int num5;
				if (num2 > 196)
				{
					num5 = 196;
				}
				else
				{
					num5 = num2;
				}
				array[4] = (byte) (sbyte) num5;
				byte[] array2 = new byte[array.Length + num5];
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
				ByteCodeHelper.arraycopy_primitive_1(data, num, array2, array.Length, num5);
				sendCommand(array2);
				num += num5;
				num2 -= num5;
			}
		}

		public override AkisKey[] getKeyInfos()
		{
			// The response holds the key count at byte 2 and 4-byte entries from byte 5: entry
			// byte 0 is the id, entry byte 2 the type bits.
			byte[] data = new byte[5] { 128, 31, 0, 0, 0 };
			byte[] data2 = this.sendCommand(data).getData();
			int num = (int) (sbyte) data2[2];
			int num2 = 5;
			AkisKey[] array = new AkisKey[num];
			for (int i = 0; i < num; i++)
			{
				int id = (int) data2[num2 + 4 * i];
				int num3 = (int) data2[num2 + 2 + 4 * i];
				KeyType access;
				// Low five bits all set means private RSA and is checked first, so 0x7F counts as
				// private; otherwise both 0x60 bits set means public RSA.
				if ((num3 & 0x1f) == 31)
				{
					access = KeyType.PrivateRsaKey;
				}
				else if ((num3 & 0x60) == 96)
				{
					access = KeyType.PublicRsaKey;
				}
				else
				{
					access = KeyType.UnknownKey;
				}
				array[i] = new AkisKey((byte) id, access);
			}
			return array;
		}

		public override byte[] getPublicExponent(byte keyID)
		{
			int num = (int) (sbyte) keyID;
			// P1 0x40 fetches the public exponent and P1 0x20 in getModulus the modulus, for the
			// key in P2.
			byte[] data = new byte[5] { 128, 31, 64, (byte) num, 0 };
			return this.sendCommand(data).getData();
		}

		public override byte[] getModulus(byte keyID)
		{
			int num = (int) (sbyte) keyID;
			byte[] data = new byte[5] { 128, 31, 32, (byte) num, 0 };
			return this.sendCommand(data).getData();
		}

		public override int getMaxKeyID()
		{
			// Same key-list query as getKeyInfos; card error code 25625 is taken as no keys and
			// returns 0, other errors propagate.
			byte[] data = new byte[5] { 128, 31, 0, 0, 0 };
			int num = 0;
			ResponseAPDU rESP;
			try
			{
				rESP = this.sendCommand(data);
			}
			catch (AkisException akisException)
			{
				AkisException ex = akisException;
				if (ex.getErrorCode() == 25625L)
				{
					return 0;
				}
				throw;
			}
			byte[] data2 = rESP.getData();
			for (int i = 0; i < (int) (sbyte) data2[2]; i++)
			{
				// Keeps the largest id read as a signed byte; starting from 0 means the result is
				// never below 0.
				num = ((int) (sbyte) data2[i * 4 + 5] <= num) ? num : ((int) (sbyte) data2[i * 4 + 5]);
			}
			return num;
		}

		public override void writePrivateKey(RSAKeyFields fields, int keyID)
		{
			// Each component becomes tag, one length byte and value, written by writeKey in order
			// 0xD1 to 0xD5 under the same keyID with P2 0; a component must stay under 256 bytes.
			byte[] array = new byte[fields.prime_1.Length + 2];
			array[0] = 209;
			array[1] = (byte) (sbyte) fields.prime_1.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.prime_1, 0, array, 2, fields.prime_1.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
			array = new byte[fields.prime_2.Length + 2];
			array[0] = 210;
			array[1] = (byte) (sbyte) fields.prime_2.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.prime_2, 0, array, 2, fields.prime_2.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
			array = new byte[fields.exponent_1.Length + 2];
			array[0] = 211;
			array[1] = (byte) (sbyte) fields.exponent_1.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.exponent_1, 0, array, 2, fields.exponent_1.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
			array = new byte[fields.exponent_2.Length + 2];
			array[0] = 212;
			array[1] = (byte) (sbyte) fields.exponent_2.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.exponent_2, 0, array, 2, fields.exponent_2.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
			array = new byte[fields.coefficient.Length + 2];
			array[0] = 213;
			array[1] = (byte) (sbyte) fields.coefficient.Length;
			ByteCodeHelper.arraycopy_primitive_1(fields.coefficient, 0, array, 2, fields.coefficient.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
		}

		public override void writePublicKey(RSAKeyFields fields, int keyID)
		{
			byte[] array = new byte[fields.public_Exponent.Length + 2];
			array[0] = 214;
			// A 256-byte value is encoded with length byte 0; its 258-byte element then goes
			// through writeKey as two chained APDUs of 230 and 28 bytes.
			array[1] = (byte) (sbyte) ((fields.public_Exponent.Length != 256) ? fields.public_Exponent.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.public_Exponent, 0, array, 2, fields.public_Exponent.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
			array = new byte[fields.modBytes.Length + 2];
			array[0] = 215;
			array[1] = (byte) (sbyte) ((fields.modBytes.Length != 256) ? fields.modBytes.Length : 0);
			ByteCodeHelper.arraycopy_primitive_1(fields.modBytes, 0, array, 2, fields.modBytes.Length);
			this.writeKey(array, (byte) (sbyte) 0, keyID);
		}

		public override void writeBACKey(byte[] key, byte passportKeyProp, byte passportKeyId)
		{
			int num = (int) (sbyte) passportKeyId;
			int num2 = (int) (sbyte) passportKeyProp;
			// Expects a 16-byte key: tag 0xB1 length 8 with the first half and tag 0xB3 length 8
			// with the second, 20 bytes in one unchained APDU.
			byte[] array = new byte[key.Length + 4];
			array[0] = 177;
			array[1] = 8;
			array[10] = 179;
			array[11] = 8;
			ByteCodeHelper.arraycopy_primitive_1(key, 0, array, 2, key.Length / 2);
			ByteCodeHelper.arraycopy_primitive_1(key, key.Length / 2, array, 12, key.Length / 2);
			// Same header shape as writeKey: P1 is the id with its top bit set, P2 the key
			// property.
			byte[] array2 = new byte[4] { 128, 30, (byte) (num | 128), (byte) num2 };
			byte[] array3 = new byte[array2.Length + 1 + array.Length];
			array3[array2.Length] = (byte) (sbyte) array.Length;
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, 0, array2.Length);
			ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, array2.Length + 1, array.Length);
			this.sendCommand(array3);
		}

		public override void deleteKey(int keyID)
		{
			// Unlike writeKey, P1 is keyID without the top bit, and there is no data.
			byte[] data = new byte[4] { 128, 30, (byte) keyID, 0 };
			this.sendCommand(data);
		}

		public override void putData(BytePair @params, byte[] data)
		{
			// Rejects a null pair, null data and empty data.
			if (@params == null || data == null || data.Length == 0)
			{
				string message = "Invalid input parameter";
				throw new RuntimeException(message);
			}
			byte[] array = new byte[5 + data.Length];
			byte[] data2 = new byte[4]
			{
				0,
				218,
				(byte) (sbyte) @params.getp1(),
				(byte) (sbyte) @params.getp2()
			};
			ByteCodeHelper.arraycopy_primitive_1(data2, 0, array, 0, data2.Length);
			// The length passes through Byte.valueOf on its decimal text, so data over 127 bytes
			// throws NumberFormatException.
			array[4] = (byte) (sbyte) Byte.valueOf(Integer.toString(data.Length)).byteValue();
			ByteCodeHelper.arraycopy_primitive_1(data, 0, array, 5, 1);
			for (int i = 0; i < data.Length; i++)
			{
				array[5 + i] = (byte) (sbyte) data[i];
			}
			this.sendCommand(array);
		}

		protected internal override byte[] getSerialGetDataForActivation()
		{
			return this.getSerialGetData();
		}

		public override int getEmptyMemory()
		{
			byte[] data = this.getData((byte) (sbyte) GetDataModes.system);
			// Free memory is bytes 76 to 78 of the system data as a 24-bit big-endian number, e.g.
			// 01 02 03 gives 66051; shorter data throws an index error.
			int num = byte.MaxValue & (int) (sbyte) data[76];
			num <<= 8;
			num += byte.MaxValue & (int) (sbyte) data[77];
			num <<= 8;
			num += byte.MaxValue & (int) (sbyte) data[78];
			return num;
		}

		public override void activate(byte[] data, ActivationType type)
		{
			this.activate(data);
		}

		public override void verifyInit(byte[] initKey)
		{
			// 21 bytes: header 0x80 0x02 with P1 and P2 0xFF and Lc 16, then the first 16 key
			// bytes; a shorter key throws during the copy.
			byte[] array = new byte[21];
			byte[] a = new byte[5] { 128, 2, byte.MaxValue, byte.MaxValue, 16 };
			ByteCodeHelper.arraycopy_primitive_1(a, 0, array, 0, a.Length);
			ByteCodeHelper.arraycopy_primitive_1(initKey, 0, array, a.Length, 16);
			this.sendCommand(array);
		}

		public override void verifyPerso(byte[] persoKey)
		{
			byte[] array = new byte[21];
			// Same layout as verifyInit with INS 0x08.
			byte[] a = new byte[5] { 128, 8, byte.MaxValue, byte.MaxValue, 16 };
			ByteCodeHelper.arraycopy_primitive_1(a, 0, array, 0, a.Length);
			ByteCodeHelper.arraycopy_primitive_1(persoKey, 0, array, a.Length, 16);
			this.sendCommand(array);
		}

		protected internal override byte[] exchangeChallenge(byte[] encryptedRandomNumber)
		{
			// Lc is fixed at 128 and Le 16 is written at index 133, so the input must be exactly
			// 128 bytes for the APDU to be well formed.
			byte[] array = new byte[encryptedRandomNumber.Length + 6];
			array[0] = 128;
			array[1] = 134;
			array[2] = 0;
			array[3] = 0;
			array[4] = 128;
			array[133] = 16;
			ByteCodeHelper.arraycopy_primitive_1(encryptedRandomNumber, 0, array, 5, encryptedRandomNumber.Length);
			ResponseAPDU rESP = this.sendCommand(array);
			return rESP.getData();
		}

		public override void verify(byte[] pin, bool isMF)
		{
			throw new UnsupportedVersionException();
		}

		public override void verify(byte pinNo, byte[] pin, bool isMF)
		{
			throw new UnsupportedVersionException();
		}

		public override void unlockDFPIN(byte[] fid, byte[] PUK, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public override void unlockMFPIN(byte[] PUK, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public override void changeDFPIN(byte[] fid, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public override void changeDFPUK(byte[] fid, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public override void changeMFPIN(byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public override void changeMFPUK(byte[] mfPIN, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public override void mse(byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public override byte[] pso(BytePair psoMode, byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		public override byte[] sign(byte[] data, byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public override void activateSecureMsging(string documentNumber, string dateOfBirth, string expireDate)
		{
			// The flag is set last, so an exception during the handshake leaves secure messaging
			// off.
			this.decideSecureMessageKeyGeneratingKey();
			this.generateSecureMessagingKey(documentNumber, dateOfBirth, expireDate);
			this.isSecureMessagingActive = true;
		}

		protected internal override void generateSecureMessagingKey()
		{
			throw new UnsupportedVersionException();
		}

		protected internal override byte[] createDecryptedCommand(byte[] response)
		{
			// Expects an optional 0x87 block, then 0x99 with two status bytes, then 0x8E with an
			// 8-byte MAC; num2 and num3 point at the 0x99 and MAC values when 0x87 is absent.
			int num = response.Length;
			byte[] array = new byte[2];
			byte[] array2 = new byte[8];
			byte[] array3 = null;
			int num2 = 2;
			int num3 = 6;
			// A 0x87 block is parsed only when byte 0 is 0x87 (-121 signed) and the response is
			// longer than 16 bytes.
			if (num > 16 && (sbyte) response[0] == -121)
			{
				int num4;
				int srcPos;
				// With 0x81 the length is in byte 2, ciphertext starts at 4 and the block is
				// length + 3; otherwise ciphertext starts at 3. Example: 87 09 01 plus 8 bytes
				// gives num4 11, so 0x99 is at 11.
				if ((sbyte) response[1] == (-127))
				{
					num4 = response[2] + 3;
					srcPos = 4;
				}
				else
				{
					num4 = response[1] + 2;
					srcPos = 3;
				}
				num2 += num4;
				num3 += num4;
				byte[] array4 = new byte[num4 - srcPos];
				ByteCodeHelper.arraycopy_primitive_1(response, srcPos, array4, 0, num4 - srcPos);
				// The ciphertext after the padding indicator is decrypted with the session key.
				array3 = Crypto.triDesCBC(this.secureMessagingKey_ABA, array4, false);
			}
			// -103 is 0x99 read as signed; the two status bytes follow its length byte.
			if ((sbyte) response[num2 - 2] == (-103))
			{
				ByteCodeHelper.arraycopy_primitive_1(response, num2, array, 0, 2);
			}
			else
			{
				string message = "Status Word is not found.";
				throw new RuntimeException(message);
			}
			if ((sbyte)response[num3-2] == (-114))
			{
				ByteCodeHelper.arraycopy_primitive_1(response, num3, array2, 0, 8);
			}
			else
			{
				string message = "Checksum datablock is not found.";
				throw new RuntimeException(message);
			}
			// Incremented before checking the MAC, after the increment in createEncryptedCommand,
			// so each command and its reply use consecutive counter values.
			this.incrementSSC();
			// MAC input is SSC followed by all but the last 12 bytes, which are the 10-byte 0x8E
			// block and two trailing bytes.
			byte[] array5 = new byte[8 + response.Length - 12];
			byte[] array6 = new byte[response.Length - 12];
			ByteCodeHelper.arraycopy_primitive_1(response, 0, array6, 0, response.Length - 12);
			ByteCodeHelper.arraycopy_primitive_1(SendSequenceCounter, 0, array5, 0, 8);
			ByteCodeHelper.arraycopy_primitive_1(array6, 0, array5, 8, array6.Length);
			byte[] array7 = Crypto.retailMacDes(array5, bacKeyMAC);
			for (int i = 0; i < 8; i++)
			{
				if ((sbyte) array7[i] != (sbyte)array2[i])
				{
					string message = "Checksum is not valid.";
					throw new RuntimeException(message);
				}
			}
			byte[] array8;
			// Returns the plaintext followed by the protected status bytes, or only the status
			// bytes when no 0x87 block came back.
			if (array3 != null)
			{
				array8 = new byte[array3.Length + 2];
				ByteCodeHelper.arraycopy_primitive_1(array3, 0, array8, 0, array3.Length);
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array8, array3.Length, 2);
			}
			else
			{
				array8 = new byte[2];
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array8, 0, 2);
			}
			return array8;
		}

		protected internal override byte[] createEncryptedCommand(byte[] command)
		{
			// num2, num3 and num4 are the sizes of the 0x87, 0x97 and 0x8E blocks; the MAC block
			// is always 10 bytes.
			int num = command.Length;
			int num2 = 0;
			int num3 = 0;
			int num4 = 10;
			byte[] array = null;
			byte[] array2 = null;
			int num5;
			if (num > 5)
			{
				num5 = command[4] &0xff;
				// num5 is masked to 0..255; the thresholds test the padded length, so headers of 4
				// or 5 bytes mirror createDataBlock87's BER length choice.
				if (num5>=248)
				{
					num2 = 8 - num5 % 8 + num5 + 5;
				}
				else if (num5>=120)
				{
					num2 = 8 - num5 % 8 + num5 + 4;
				}
				else
				{
					// Example: Lc 16 pads to 24 and takes header 3, so the 0x87 block is 27 bytes.
					num2 = 8 - num5 % 8 + num5 + 3;
				}
			}
			if (num >= 5)
			{
				// A 0x97 block is added when the command ends in Le: header plus Le only (5
				// bytes), or header, Lc, data and Le.
				if (num == 5 || num == command[4] + 6)
				{
					num3 = 3;
				}
			}
			num5 = 0;
			// Output is header, blocks and a final Le 0; class byte 0x0C, INS, P1 and P2 are
			// copied, and Lc is filled in at the end.
			byte[] array3 = new byte[5 + num2 + num3 + num4 + 1];
			array3[num5++] = 12;
			ByteCodeHelper.arraycopy_primitive_1(command, 1, array3, num5, 3);
			num5 += 3;
			array3[num5++] = 0;
			if (num2 > 0)
			{
				array = createDataBlock87(command);
				ByteCodeHelper.arraycopy_primitive_1(array, 0, array3, num5, num2);
				num5 += num2;
			}
			if (num3 > 0)
			{
				array2 = createDataBlock97(command);
				ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, num5, num3);
				num5 += num3;
			}
			// Incremented before the MAC; createDecryptedCommand increments again for the reply.
			this.incrementSSC();
			byte[] array6 = new byte[4];
			// The MAC covers the new header's first four bytes padded to 8, so the 0x0C class byte
			// is included.
			ByteCodeHelper.arraycopy_primitive_1(array3, 0, array6, 0, 4);
			byte[] paddedHeader = Crypto.padData(array6, 8);
			if (num4 > 0)
			{
				byte[] array7 = createDataBlock8E(paddedHeader, array, array2);
				ByteCodeHelper.arraycopy_primitive_1(array7, 0, array3, num5, num4);
			}
			int num24 = num2 + num3 + num4;
			// Lc is the total size of the 0x87, 0x97 and 0x8E blocks.
			array3[4] = (byte) (sbyte) num24;
			array3[array3.Length - 1] = 0;
			return array3;
		}
	}

}

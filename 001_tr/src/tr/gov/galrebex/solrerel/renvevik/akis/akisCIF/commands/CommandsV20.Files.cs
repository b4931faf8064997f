/*
 * Builds ISO 7816-4 style command APDUs for deleting and selecting files, either by a two-byte
 * file identifier or by a path from the MF or the current DF, and sends each one through the
 * inherited sendCommand. Every select method copies the card's response data into the shared
 * lastFCI and also returns it as a new FCI, so lastFCI follows the most recent select made here.
 * The read, update, append and erase overloads build no APDUs themselves: they turn a single SFI
 * byte into a two-byte identifier {0, SFI}, or pass 0 as the SFI, and hand off to other overloads.
 * Name-path deletion, closeEF, dir and most key operations throw UnsupportedVersionException
 * without contacting the card, and deleteKey(int, byte) checks its key type before sending
 * anything.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
	public partial class CommandsV20 : AbstractAkisCommands
	{
		/// <summary>
		/// Deletes a file named by a path from the MF using DELETE FILE (INS E4) with P1 8. The
		/// command is a five-byte header, then the path bytes, then one trailing zero byte. No
		/// response data is returned, and failures surface through the exceptions sendCommand
		/// raises.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 97, 124, 109, 102, 107, 108, 103,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void deleteByFIDPathFromMF(byte[] path, FileLevel level)
		{
			// Header CLA 0, INS E4, P1 8, P2 0, with the fifth byte as a placeholder that receives
			// Lc below.
			var array = new byte[]
			{
				0, 0xE4, 8, 0,
				0
			};
			// The extra byte after the header and path holds Le; a four-byte path gives 5 + 4 + 1
			// = 10 bytes: 00 E4 08 00 04 p0 p1 p2 p3 00.
			var array2 = new byte[array.Length + path.Length + 1];
			// Lc is written into the header before the header is copied, so the copy carries it;
			// being one byte, this short form fits paths of up to 255 bytes.
			array[4] = (byte)path.Length;
			global::System.Array.Copy(array, 0, array2, 0, array.Length);
			global::System.Array.Copy(path, 0, array2, array.Length, path.Length);
			// The final zero is Le; a new array already holds zero here, so this line makes the
			// trailing byte explicit without changing it.
			array2[array2.Length - 1] = 0;
			sendCommand(array2);
		}

		/// <summary>
		/// Same layout as deleteByFIDPathFromMF, but P1 9 makes the card resolve the path from the
		/// current DF rather than the MF; a two-byte path yields 00 E4 09 00 02 p0 p1 00.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 108, 125, 109, 102, 107, 108, 103,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteByFIDPathFromDF(byte[] path, FileLevel level)
		{
			var array = new byte[]
			{
				0, 0xE4, 9, 0,
				0
			};
			var array2 = new byte[array.Length + path.Length + 1];
			array[4] = (byte)path.Length;
			global::System.Array.Copy(array, 0, array2, 0, array.Length);
			global::System.Array.Copy(path, 0, array2, array.Length, path.Length);
			array2[array2.Length - 1] = 0;
			sendCommand(array2);
		}

		/// <summary>
		/// Deleting by a name path is not offered by this command set, so every call throws
		/// UnsupportedVersionException before any card traffic.
		/// </summary>
		[LineNumberTable(233)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void deleteByNamePathFromMF(byte[] path, FileLevel level)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Throws UnsupportedVersionException on every call, like the MF variant.
		/// </summary>
		[LineNumberTable(238)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void deleteByNamePathFromDF(byte[] path, FileLevel level)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Sends a bare five-byte DELETE FILE header with P1 3 and a zero last byte and no data, so
		/// the card picks the target from its current selection and no argument is involved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 128, 124, 104
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void deleteParentDF()
		{
			var array = new byte[]
			{
				0, 0xE4, 3, 0,
				0
			};
			sendCommand(array);
		}

		/// <summary>
		/// Selects a file by two-byte identifier with SELECT (INS A4), P1 0, P2 0. Only FID[0] and
		/// FID[1] are sent; extra bytes are ignored, and a shorter array throws
		/// IndexOutOfRangeException before any command goes out. The response data is stored in
		/// lastFCI first and then parsed into the FCI that is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 143, 127, 9, 102, 102, 136, 135,
			108
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override FCI selectFileUnderMF(byte[] FID)
		{
			// Template: four header bytes, Lc 2, two placeholders for the identifier, then Le 0;
			// FID {0x12, 0x34} gives 00 A4 00 00 02 12 34 00.
			var array = new byte[]
			{
				0, 0xA4, 0, 0, 2, 0, 0, 0
			};
			array[5] = FID[0];
			array[6] = FID[1];
			var responseAPDU = sendCommand(array);
			var data = responseAPDU.getData();
			// lastFCI is updated before the return, so code that reads it later sees this select
			// even if the caller drops the returned FCI.
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		/// <summary>
		/// Same as selectFileUnderMF except P1 1, which in ISO 7816-4 selects a DF directly below
		/// the current DF by its identifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 155, 127, 9, 102, 102, 136, 135,
			108
		})]
		public override FCI selectChildDF(byte[] FID)
		{
			var array = new byte[]
			{
				0, 0xA4, 1, 0, 2, 0, 0, 0
			};
			array[5] = FID[0];
			array[6] = FID[1];
			var responseAPDU = sendCommand(array);
			var data = responseAPDU.getData();
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		/// <summary>
		/// Selects the parent of the current DF with SELECT P1 3 and no data. Because nothing
		/// follows the header, the fifth byte is Le 0 rather than Lc, and the response updates
		/// lastFCI like every other select here.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 179, 124, 136, 135, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override FCI selectParentDF()
		{
			var array = new byte[]
			{
				0, 0xA4, 3, 0,
				0
			};
			var responseAPDU = sendCommand(array);
			var data = responseAPDU.getData();
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		/// <summary>
		/// Selects a file by a path from the MF with SELECT P1 8. The buffer holds a five-byte
		/// header, the path and one Le byte, and num tracks the write position.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 209, 124, 98, 102, 138, 98, 107,
			101, 107, 101, 100, 136, 136, 109
		})]
		public override FCI selectFromMFByPath(byte[] path)
		{
			var array = new byte[]
			{
				0, 0xA4, 8, 0,
				0
			};
			// The single Lc byte carries the path length, so only paths of up to 255 bytes can be
			// encoded.
			array[4] = (byte)path.Length;
			// path.Length + 6 is the five-byte header plus one Le byte; a three-byte path moves
			// num from 0 to 5 to 8, puts Le at index 8 and gives nine bytes in all.
			var array2 = new byte[path.Length + 6];
			var num = 0;
			global::System.Array.Copy(array, 0, array2, num, array.Length);
			num += array.Length;
			global::System.Array.Copy(path, 0, array2, num, path.Length);
			num += path.Length;
			// Le 0 closes the command and asks the card to return the FCI as response data.
			array2[num] = 0;
			var responseAPDU = sendCommand(array2);
			var data = responseAPDU.getData();
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		/// <summary>
		/// Identical to selectFromMFByPath except P1 9, so the path starts at the current DF
		/// instead of the MF.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 229, 125, 98, 102, 138, 98, 107,
			101, 107, 101, 100, 136, 136, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FCI selectFromDFByPath(byte[] path)
		{
			var array = new byte[]
			{
				0, 0xA4, 9, 0,
				0
			};
			array[4] = (byte)path.Length;
			var array2 = new byte[path.Length + 6];
			var num = 0;
			global::System.Array.Copy(array, 0, array2, num, array.Length);
			num += array.Length;
			global::System.Array.Copy(path, 0, array2, num, path.Length);
			num += path.Length;
			array2[num] = 0;
			var responseAPDU = sendCommand(array2);
			var data = responseAPDU.getData();
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		/// <summary>
		/// Selects an EF under the current DF through selectEFUnderDF, then reads exactly the file
		/// length reported in its FCI by calling readBinaryFile(int).
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 249, 130, 109, 100, 103, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override byte[] readFileBySelectingUnderActiveDF(byte[] FID)
		{
			// A file length of zero or less skips the read, so the result is null rather than an
			// empty array, and callers must check for null.
			byte[] array = null;
			var fileLength = selectEFUnderDF(FID).getFileLength();
			if (fileLength > 0)
			{
				array = readBinaryFile(fileLength);
			}

			return array;
		}

		/// <summary>
		/// Turns one SFI byte into the two-byte identifier {0, SFI} that the byte-array overload
		/// expects; SFI 7 becomes {0x00, 0x07}, and start and len pass through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 28, 131, 111, 132
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException"
		})]
		public override byte[] readBinaryFile(int start, int len, byte SFI)
		{
			var num = SFI;
			var array = new byte[2];
			array[1] = num;
			return readBinaryFile(start, len, array);
		}

		/// <summary>
		/// Reads one record by passing 0 as the SFI to ReadRecord.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(546)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] readRecordFile(byte recNo)
		{
			var num = recNo;
			return ReadRecord(num, 0);
		}

		/// <summary>
		/// Passes both the record number and the SFI through to ReadRecord unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(551)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override byte[] readRecordFile(byte recNo, byte SFI)
		{
			var num = recNo;
			var num2 = SFI;
			return ReadRecord(num, num2);
		}

		/// <summary>
		/// Delegates to the two-argument overload with 0 as the start offset.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 224, 106
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void updateBinaryFile(byte[] data)
		{
			updateBinaryFile(data, 0);
		}

		/// <summary>
		/// Pads the SFI into {0, SFI}, as readBinaryFile does, before delegating to the overload
		/// that takes a byte-array identifier.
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
			158, 232, 99, 111, 132, 107
		})]
		public override void updateBinaryFile(byte[] data, int start, byte SFI)
		{
			var num = SFI;
			var array = new byte[2];
			array[1] = num;
			updateBinaryFile(data, start, array);
		}

		/// <summary>
		/// Updates a record by passing 0 as the SFI to UpdateRecord.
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
			158, 212, 131, 107
		})]
		public override void updateRecordFile(byte recNo, byte[] record)
		{
			var num = recNo;
			UpdateRecord(num, record, 0);
		}

		/// <summary>
		/// Passes the record number, record data and SFI through to UpdateRecord unchanged.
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
			158, 210, 70, 107
		})]
		public override void updateRecordFile(byte recNo, byte[] record, byte SFI)
		{
			var num = recNo;
			var num2 = SFI;
			UpdateRecord(num, record, num2);
		}

		/// <summary>
		/// Appends a record by passing 0 as the SFI to AppendRecord.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162, 148, 106
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void appendRecordFile(byte[] record)
		{
			AppendRecord(record, 0);
		}

		/// <summary>
		/// Passes the record and SFI through to AppendRecord unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 203, 67, 106
		})]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void appendRecordFile(byte[] record, byte SFI)
		{
			var num = SFI;
			AppendRecord(record, num);
		}

		/// <summary>
		/// Delegates to the single-argument overload with 0.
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
			162, 176, 105
		})]
		public override void eraseBinaryFile()
		{
			eraseBinaryFile(0);
		}

		/// <summary>
		/// Builds the two-byte identifier {0, SFI} in an array initializer and delegates to the
		/// overload that takes a byte array, with start and len unchanged.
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
			158, 182, 163, 143, 107
		})]
		public override void eraseBinaryFile(int start, int len, byte SFI)
		{
			var num = SFI;
			var array = new byte[]
			{
				0, num
			};
			eraseBinaryFile(start, len, array);
		}

		/// <summary>
		/// Throws UnsupportedVersionException on every call, before any card traffic.
		/// </summary>
		[Throws(new string[]
		{
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(918)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void closeEF()
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// The Signature attribute declares the result as a list of DF_EF, but every call throws
		/// UnsupportedVersionException, so no listing is ever built.
		/// </summary>
		[LineNumberTable(923)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/DF_EF;>;")]
		public override List dir()
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// From here through deleteKey(int), each key query and key write throws
		/// UnsupportedVersionException without sending a command.
		/// </summary>
		[LineNumberTable(931)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override int getMaxKeyID()
		{
			throw new UnsupportedVersionException();
		}

		[LineNumberTable(935)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override AkisKey[] getKeyInfos()
		{
			throw new UnsupportedVersionException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(939)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override byte[] getPublicExponent(byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		[LineNumberTable(943)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override byte[] getModulus(byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		[LineNumberTable(948)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void writePrivateKey(RSAKeyFields fields, int keyID)
		{
			throw new UnsupportedVersionException();
		}

		[LineNumberTable(953)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		public override void writePublicKey(RSAKeyFields fields, int keyID)
		{
			throw new UnsupportedVersionException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(958)]
		public override void writeBACKey(byte[] key, byte passportKeyProp, byte passportKeyId)
		{
			throw new UnsupportedVersionException();
		}

		[LineNumberTable(962)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteKey(int keyID)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>
		/// Deletes a key by type and ID with a CLA 0x80 command. The key type is checked against a
		/// fixed set before anything is sent, and the type and ID go into the data field after a
		/// 0xBF byte.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException",
			"javax.smartcardio.CardException",
			"tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.UnsupportedVersionException"
		})]
		[LineNumberTable(new byte[]
		{
			158, 157, 163, 120, 144, 159, 12, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void deleteKey(int keyType, byte keyID)
		{
			var num = keyID;
			// Only key types 138, 144 and 160 (0x8A, 0x90, 0xA0) are accepted; each fits in one
			// byte, so the later (byte) cast keeps its value.
			switch (keyType)
			{
				case 138:
				case 144:
				case 160:
					break;

				default:
					var text = "Invalid parameter";
					// Any other type throws here, so a rejected call sends nothing to the card.
					throw new RuntimeException(text);
			}

			// Layout: CLA 80, INS 1E, P1 0, P2 0, Lc 3, then the three data bytes BF, type and ID,
			// with no Le byte; type 144 and ID 5 give 80 1E 00 00 03 BF 90 05.
			var array =
				new byte[]
				{
					0x80, 30, 0, 0, 3, 0xBF, (byte)keyType,
					num
				};
			sendCommand(array);
		}
	}
}

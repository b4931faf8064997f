/*
 * Encrypts data with a block cipher, padding scheme and mode chosen from a CipherAlg description
 * and built through the GNU Crypto factories. The constructor resolves names and builds the pad
 * and mode, and init keys the mode with a map of settings. After that, process handles whole
 * blocks and doFinal pads and encrypts the tail. A running byte count links process to doFinal,
 * and the stored key and params let reset rebuild the mode state.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using IKVM.Runtime;

	using java.security;

	public class GNUEncryptor : tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg algorithm;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::gnu.crypto.pad.IPad padding;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::gnu.crypto.mode.IMode mode;

		/// <summary>
		/// Bytes passed through process since the last reset or doFinal. doFinal adds the tail
		/// length to it so the padding is sized to the total message, not just the tail.
		/// </summary>
		private int processedLength;

		/// <summary>
		/// Kept together with algorithmParams so that reset can call init again with the same
		/// inputs.
		/// </summary>
		private byte[] key;

		private tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams algorithmParams;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GNUEncryptor(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aAlgoritma) //throws tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException
		{
			this.algorithm = aAlgoritma;
			// Names from the CipherAlg's padding, cipher and mode are turned into factory names
			// here; the pad is initialised with the cipher's block size.
			string text = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.CryptoNameResolver.GetPaddingName(aAlgoritma.getPadding());
			string name = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.CryptoNameResolver.GetCipherName(aAlgoritma);
			string name2 = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.CryptoNameResolver.GetModeName(aAlgoritma.getMod());
			this.padding = global::gnu.crypto.pad.PadFactory.getInstance(text);
			this.padding.init(aAlgoritma.getBlockSize());
			try
			{
				this.mode = global::gnu.crypto.mode.ModeFactory.getInstance(name2, name, aAlgoritma.getBlockSize());
			}
			catch (java.lang.IllegalArgumentException aIlgIlexption)
			{
				// A rejected mode, cipher or block-size combination becomes an ArgErrorException
				// whose message carries the cipher name and the block size as text.
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.mesaj(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey064, new string[]
				{
					name,
					"" + aAlgoritma.getBlockSize()
				}), aIlgIlexption);
			}
			// Guards against the factory returning null instead of throwing, so that later calls
			// never meet a null mode.
			if (this.mode == null)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void init(byte[] aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams) //throws tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException
		{
			this.key = aKey;
			this.algorithmParams = aParams;
			int blockSize = this.algorithm.getBlockSize();
			byte[] array = null;
			// Only ParamsWithIV supplies an IV; for any other params type the map gets a null
			// entry for it.
			if (aParams is tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV)
			{
				array = ((tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV)aParams).getIV();
			}
			java.util.HashMap hashMap = new java.util.HashMap();
			// The settings map uses keys from the static string table: the raw key bytes, the
			// block size, the constant 1 and the IV.
			hashMap.put(tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor.strings[3], aKey);
			hashMap.put(tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor.strings[2], java.lang.Integer.valueOf(blockSize));
			hashMap.put(tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor.strings[4], java.lang.Integer.valueOf(1));
			hashMap.put(tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor.strings[1], array);
			try
			{
				this.mode.init(hashMap);
			}
			catch (java.lang.IllegalStateException ex)
			{
				// The library's state error is reported as AlreadyInitializedException, and a
				// rejected key as ArgErrorException.
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.AlreadyInitializedException(ex);
			}
			catch (java.security.InvalidKeyException ex2)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.mesaj(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey043), ex2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getBlockSize()
		{
			return this.algorithm.getBlockSize();
		}

		public override bool isEncryptor()
		{
			return true;
		}

		public override tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg getCipherAlgorithm()
		{
			return this.algorithm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void init(Key aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams) //throws tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException
		{
			// Keys given as objects use their encoded byte form, so both init overloads share one
			// path.
			this.init(aKey.getEncoded(), aParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset() //throws tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException
		{
			// The mode is cleared and then re-keyed from the stored key and params, and the byte
			// count restarts from zero.
			this.mode.reset();
			this.init(this.key, this.algorithmParams);
			this.processedLength = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] process(byte[] aData) //throws tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException
		{
			int blockSize = this.algorithm.getBlockSize();
			// Only whole blocks are accepted. Any remainder raises a CryptoException, so
			// processedLength always stays a multiple of the block size.
			int num2 = aData.Length % blockSize;
			if (num2 != 0)
			{
				string text = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor.strings[0];
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text);
			}
			byte[] array = new byte[aData.Length];
			// For example, 48 bytes with a 16-byte block give 3 iterations. Each block is copied
			// into a scratch buffer, run through the mode and copied to the same offset in the
			// output. Empty input returns an empty array.
			int num3 = aData.Length / blockSize;
			byte[] array2 = new byte[blockSize];
			byte[] array3 = new byte[blockSize];
			int num4 = 0;
			while (num4 < num3)
			{
				ByteCodeHelper.arraycopy_primitive_1(aData, num4 * blockSize, array2, 0, blockSize);
				this.mode.update(array2, 0, array3, 0);
				ByteCodeHelper.arraycopy_primitive_1(array3, 0, array, num4 * blockSize, blockSize);
				num4++;
			}
			this.processedLength += aData.Length;
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] doFinal(byte[] aVeriSonu) //throws tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException
		{
			int blockSize = this.algorithm.getBlockSize();
			int num2 = aVeriSonu.Length;
			// The pad is sized from the full length. With a 16-byte block, 32 bytes processed and
			// a 5-byte tail, pad gets 37 and returns the bytes that fill the last block. The tail
			// plus the padding then forms whole blocks for the loop below.
			byte[] array2 = this.padding.pad(null, 0, this.processedLength + num2);
			byte[] array3 = new byte[num2 + array2.Length];
			byte[] array = new byte[array3.Length];
			ByteCodeHelper.arraycopy_primitive_1(aVeriSonu, 0, array3, 0, num2);
			ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, num2, array2.Length);
			for (int i = 0; i < array3.Length; i += blockSize)
			{
				this.mode.update(array3, i, array, i);
			}
			// After the last block, the mode state and the counter are cleared for the next
			// message.
			this.mode.reset();
			this.processedLength = 0;
			return array;
		}

		private static string Decode(string text)
		{
			// Each character is XORed with one of five masks, picked by its index mod 5. The
			// result is interned.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 33;
					break;
				case 1:
					mask = 89;
					break;
				case 2:
					mask = 29;
					break;
				case 3:
					mask = 72;
					break;
				default:
					mask = 124;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public static void WarmUp()
		{
		}

		static GNUEncryptor()
		{
			// Index 0 is the message for input that is not block-aligned. Indices 1 to 4 are the
			// map keys used by init.
			string[] array = new string[5];
			array[0] = Decode("w<o!\u0010D7=>\u0019S0==\u0006T7q=ţTy\u007F$\u0013B2n!\u0006Dyv)\u0008Hyr$\u0011@5Ĭ");
			array[1] = Decode("");
			array[2] = Decode("F7hf\u001FS m<\u0013\u000F:t8\u0014D+3*\u0010N:vf\u000FH#x");
			array[3] = Decode("F7hf\u001FS m<\u0013\u000F:t8\u0014D+3#\u0019Xwp)\u0008D+t)\u0010");
			array[4] = Decode("");
			tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor.strings = array;
		}
	}
}

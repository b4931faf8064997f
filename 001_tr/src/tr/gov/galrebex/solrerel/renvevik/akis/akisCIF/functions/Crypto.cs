using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	/// <summary>
	/// The card-side cryptography of secure messaging and BAC: triple DES on whole 8-byte blocks
	/// (the callers pad), ISO/IEC 9797-1 padding method 2, the retail MAC and digests.
	/// </summary>
	public class Crypto : java.lang.Object
	{
		/// <summary>Triple DES in ECB mode; the key is K1|K2 or K1|K2|K3.</summary>
		public static byte[] triDes(byte[] key, byte[] data, bool encrypt)
		{
			return Process(new DesEdeEngine(), new KeyParameter(key), data, encrypt);
		}

		/// <summary>Triple DES in CBC mode with an all-zero IV.</summary>
		public static byte[] triDesCBC(byte[] key, byte[] data, bool encrypt)
		{
			return Process(new CbcBlockCipher(new DesEdeEngine()), new ParametersWithIV(new KeyParameter(key), new byte[8]), data, encrypt);
		}

		private static byte[] Process(IBlockCipher cipher, ICipherParameters parameters, byte[] data, bool encrypt)
		{
			cipher.Init(encrypt, parameters);
			int block = cipher.GetBlockSize();
			if (data.Length % block != 0)
				throw new java.lang.IllegalArgumentException("data length is not a multiple of the block size");
			byte[] result = new byte[data.Length];
			for (int offset = 0; offset < data.Length; offset += block)
				cipher.ProcessBlock(data, offset, result, offset);
			return result;
		}

		/// <summary>Appends 0x80 and then zeros up to a multiple of the block size (ISO/IEC 9797-1 method 2).</summary>
		public static byte[] padData(byte[] data, int blockSize)
		{
			int length = (data.Length / blockSize + 1) * blockSize;
			byte[] padded = new byte[length];
			global::System.Array.Copy(data, padded, data.Length);
			padded[data.Length] = 0x80;
			return padded;
		}

		/// <summary>
		/// ISO/IEC 9797-1 MAC algorithm 3 ("retail MAC") with DES over the data padded by method 2;
		/// the key is K1|K2.
		/// </summary>
		public static byte[] retailMacDes(byte[] data, byte[] key)
		{
			IMac mac = new ISO9797Alg3Mac(new DesEngine(), new ISO7816d4Padding());
			mac.Init(new KeyParameter(key));
			mac.BlockUpdate(data, 0, data.Length);
			byte[] result = new byte[mac.GetMacSize()];
			mac.DoFinal(result, 0);
			return result;
		}

		/// <summary>AES in ECB mode on whole 16-byte blocks.</summary>
		public static byte[] aes(byte[] key, byte[] data, bool encrypt)
		{
			return Process(new AesEngine(), new KeyParameter(key), data, encrypt);
		}

		/// <summary>AES in CBC mode with the given IV.</summary>
		public static byte[] aesCBC(byte[] key, byte[] iv, byte[] data, bool encrypt)
		{
			return Process(new CbcBlockCipher(new AesEngine()), new ParametersWithIV(new KeyParameter(key), iv), data, encrypt);
		}

		/// <summary>Removes the padding added by padData: trailing zeros and the 0x80 before them.</summary>
		public static byte[] unPadData(byte[] data)
		{
			int end = data.Length - 1;
			while (end >= 0 && data[end] == 0)
				end--;
			if (end < 0 || data[end] != 0x80)
				throw new java.lang.IllegalArgumentException("data is not padded");
			byte[] result = new byte[end];
			global::System.Array.Copy(data, result, end);
			return result;
		}

		/// <summary>lost in the first commit</summary>
		public static byte[] retailMacAes(byte[] data, byte[] key)
		{
			throw new UnsupportedVersionException();
		}

		/// <summary>The digest of the data under a JCA algorithm name such as "SHA-1".</summary>
		public static byte[] computeHashValue(byte[] data, string algorithm)
		{
			return DigestUtilities.CalculateDigest(algorithm, data);
		}
	}
}

/*
 * Decrypts block-cipher data through a GNU Crypto mode and padding scheme chosen from a CipherAlg.
 * The constructor resolves names and builds both objects, and init loads the key and any IV into
 * the mode; only then can process or doFinal run. process decrypts whole blocks and carries mode
 * state between calls, while doFinal also strips the padding and resets the mode.
 */
using System;
using gnu.crypto.mode;
using gnu.crypto.pad;
using java.security;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	public class GNUDecryptor : Cipher
	{
		private CipherAlg cipherAlg;
		
		private IPad padding;
		
		private IMode mode;
		
		private byte[] key;
		
		private AlgorithmParams parameters;
		
		
		public GNUDecryptor(CipherAlg algorithm)
		{
			this.cipherAlg = algorithm;
			string paddingName = CryptoNameResolver.GetPaddingName(algorithm.getPadding());
			string cipherName = CryptoNameResolver.GetCipherName(algorithm);
			string modeName = CryptoNameResolver.GetModeName(algorithm.getMod());
			// The padding is sized to the algorithm's block size, so unpad works on the same block
			// boundary that process enforces.
			this.padding = PadFactory.getInstance(paddingName);
			this.padding.init(this.cipherAlg.getBlockSize());
			try
			{
				this.mode = ModeFactory.getInstance(modeName, cipherName, this.cipherAlg.getBlockSize());
			}
			catch (java.lang.IllegalArgumentException iae)
			{
				// A mode that rejects the cipher or block size is reported as ArgErrorException,
				// with both values in the message.
				throw new ArgErrorException(GenelDil.mesaj(GenelDil.MessageKey064, new string[]{cipherName, this.cipherAlg.getBlockSize() + ""}), iae);
			}
			if (this.mode == null)
			{
				throw new ArgErrorException();
			}
		}
		
		public override void init(byte[] aKey, AlgorithmParams aParams)
		{
			this.key = aKey;
			this.parameters = aParams;
			int num = this.cipherAlg.getBlockSize();
			byte[] array = null;
			if (aParams is ParamsWithIV)
			{
				array = ((ParamsWithIV)aParams).getIV();
			}
			var hashtable = new java.util.HashMap();
			hashtable.put("cipher.key", aKey);
			hashtable.put("cipher.block.size", java.lang.Integer.valueOf(num));
			hashtable.put("cipher.operation", java.lang.Integer.valueOf(2));
			// cipher.state carries the IV, or null when the parameters hold none.
			hashtable.put("cipher.state", array);
			try
			{
				this.mode.init(hashtable);
			}
			catch (java.lang.IllegalStateException ise)
			{
				throw new AlreadyInitializedException(ise);
			}
			catch (InvalidKeyException ike)
			{
				throw new ArgErrorException(GenelDil.mesaj(GenelDil.MessageKey043), ike);
			}
		}
		
		public override byte[] process(byte[] aData)
		{
			int blockSize = this.cipherAlg.getBlockSize();
			// Input must be whole blocks: 32 bytes with a block size of 16 gives two blocks, while
			// 30 bytes throws.
			if (aData.Length % blockSize != 0)
			{
				throw new CryptoException("Data length is not a multiple of the block size");
			}
			var result = new byte[aData.Length];
			int blockCount = aData.Length / blockSize;
			var block = new byte[blockSize];
			var tempBlock = new byte[blockSize];
			for (int i = 0; i < blockCount; i++)
			{
				Array.Copy(aData, i * blockSize, block, 0, blockSize);
				this.mode.update(block, 0, tempBlock, 0);
				Array.Copy(tempBlock, 0, result, i * blockSize, blockSize);
			}
			return result;
		}
		
		public override int getBlockSize()
		{
			return this.cipherAlg.getBlockSize();
		}
		
		public override bool isEncryptor()
		{
			return false;
		}
		
		public override CipherAlg getCipherAlgorithm()
		{
			return this.cipherAlg;
		}
		
		public override void init(Key aKey, AlgorithmParams aParams)
		{
			init(aKey.getEncoded(), aParams);
		}
		
		public override void reset()
		{
			this.mode.reset();
			// Re-initialising uses the key and parameters stored by the last init call.
			init(this.key, this.parameters);
		}
		
		public override byte[] doFinal(byte[] aData)
		{
			byte[] decrypted = process(aData);
			int padLength = 0;
			if (decrypted != null && decrypted.Length > 0)
			{
				try
				{
					padLength = this.padding.unpad(decrypted, 0, decrypted.Length);
				}
				catch (WrongPaddingException ex)
				{
					throw new ArgErrorException(GenelDil.mesaj(GenelDil.opy), ex);
				}
			}
			// With 32 input bytes and a pad length of 5 from unpad, 27 bytes are kept; empty input
			// skips unpadding and returns an empty array.
			var result = new byte[aData.Length - padLength];
			Array.Copy(decrypted, 0, result, 0, result.Length);
			this.mode.reset();
			return result;
		}
	}
}

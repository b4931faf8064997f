namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	using Key = global::java.security.Key;
	using AlgorithmParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams;
	using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;

	/// <summary>
	/// Lets a block cipher take input of any length: whole blocks go to the cipher's process, the
	/// tail waits for the next call, and doFinal hands the cipher the rest. A decryptor whose
	/// cipher pads keeps its last whole block back for doFinal, which strips the padding. Ciphers
	/// with no block size (RSA) get their input unbuffered.
	/// </summary>
	public class BufferedCipher : java.lang.Object
	{
		private readonly Cipher cipher;
		private BlockBuffer buffer;

		public BufferedCipher(Cipher aCipher)
		{
			cipher = aCipher;
			buffer = newBuffer();
		}

		private BlockBuffer newBuffer()
		{
			int blockSize = cipher.getBlockSize();
			if (blockSize <= 0)
				return new BlockNoBuffer();
			var alg = cipher.getCipherAlgorithm();
			bool holdLastBlock = !cipher.isEncryptor() && alg != null && alg.getPadding() != null
				&& alg.getPadding() != tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding.NONE;
			return new BlockBuffer(blockSize, holdLastBlock);
		}

		public virtual Cipher getInternalCipher() { return cipher; }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void init(Key aKey, AlgorithmParams aParams)
		{
			cipher.init(aKey, aParams);
			buffer = newBuffer();
		}

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void init(byte[] aKey, AlgorithmParams aParams)
		{
			cipher.init(aKey, aParams);
			buffer = newBuffer();
		}

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void reset()
		{
			cipher.reset();
			buffer = newBuffer();
		}

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual byte[] process(byte[] aData)
		{
			return process(aData, 0, aData == null ? 0 : aData.Length);
		}

		/// <summary>The output for the whole blocks collected so far; an empty array while none is ready.</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual byte[] process(byte[] aData, int aOffset, int aLength)
		{
			if (aData == null || aLength == 0)
				return new byte[0];
			byte[] blocks = buffer.update(aData, aOffset, aLength);
			if (blocks == null || blocks.Length == 0)
				return new byte[0];
			byte[] result = cipher.process(blocks);
			return result ?? new byte[0];
		}

		/// <summary>Processes aData (null for none) with everything held back and finishes the operation.</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual byte[] doFinal(byte[] aData)
		{
			if (cipher == null)
				throw new CryptoException("No cipher");
			var output = new System.IO.MemoryStream();
			if (aData != null && aData.Length > 0)
			{
				byte[] part = process(aData, 0, aData.Length);
				output.Write(part, 0, part.Length);
			}
			byte[] rest = buffer.getRemaining() ?? new byte[0];
			byte[] last = cipher.doFinal(rest);
			if (last != null)
				output.Write(last, 0, last.Length);
			buffer = newBuffer();
			return output.ToArray();
		}

		public virtual int getBlockSize() { return cipher.getBlockSize(); }

		public virtual bool isEncryptor() { return cipher.isEncryptor(); }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg getCipherAlgorithm() { return cipher.getCipherAlgorithm(); }
	}
}

/*
 * Encrypts with password-based keys by wrapping an encryption cipher that Crypto provides for the
 * PBEAlg's cipher algorithm and passing init, reset, process, doFinal and block size through to
 * it. Only a PBEKey is accepted at init, and raw byte keys are always rejected. The PBEAlg itself
 * is reported as the algorithm. Error texts are stored XOR-encoded and decoded once, when the
 * class loads.
 */
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using j = global::java;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core
{
	public class PBEEncryptor : Cipher
	{
		private static readonly int[] DecodeKey = { 121, 3, 55, 117, 43 };

		private static readonly string[] messages =
		{
			Decode("0mA\u0014G\u0010g\u0017%i<#\\\u0010RC#"),
			Decode("0mA\u0014G\u0010g\u0017%i<#F(@@C$W\u0011g#\u000bG\u001bz\u001d,.")
		};

		public static void InitializeStatics()
		{
		}

		private PBEAlg pbeAlg;
		
		private Cipher cipher;
		
		
		
		public PBEEncryptor(PBEAlg aPBEAlg) : base()
		{
			pbeAlg = aPBEAlg;
			// The inner cipher is built here, so a null aPBEAlg fails at construction rather than
			// at init.
			cipher = Crypto.getEncryptor(pbeAlg.getCipherAlg()).getInternalCipher();
		}
		
		
		
		public override void init(j.security.Key aKey, AlgorithmParams aParams)
		{
			// Checking for null first means the PBEKey type test only ever sees a real key.
			if (aKey == null || !((object)aKey is javax.crypto.interfaces.PBEKey))
			{
				string aMessage = messages[0] + j.lang.String.valueOf((object)aKey);
				throw new ArgErrorException(aMessage);
			}
			cipher.init(aKey, aParams);
		}
		
		
		
		/// <summary>
		/// Raw key bytes always throw, so callers must pass a PBEKey through the other overload.
		/// </summary>
		public override void init(byte[] aKey, AlgorithmParams aParams)
		{
			string aMessage = messages[1];
			throw new ArgErrorException(aMessage);
		}

		
		public override void reset()
		{
			cipher.reset();
		}
		
		
		
		public override byte[] process(byte[] aData)
		{
			return cipher.process(aData);
		}
		
		
		
		public override byte[] doFinal(byte[] aData)
		{
			return cipher.doFinal(aData);
		}
		
		
		
		public override int getBlockSize()
		{
			return cipher.getBlockSize();
		}
		
		
		
		public override bool isEncryptor()
		{
			return true;
		}
		
		
		
		public override CipherAlg getCipherAlgorithm()
		{
			return pbeAlg;
		}


		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each character is XORed with the key entry at its index modulo 5, so the sixth
				// character reuses the first entry.
				chars[i] = (char)(chars[i] ^ DecodeKey[i % DecodeKey.Length]);
			}
			return string.Intern(new string(chars));
		}
	}
}

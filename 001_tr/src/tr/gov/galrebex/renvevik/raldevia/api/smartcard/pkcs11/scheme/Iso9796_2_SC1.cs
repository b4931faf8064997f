using IKVM.Runtime;
using java.security;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	public class Iso9796_2_SC1 : object, ISignatureScheme
	{
		internal string SignatureAlgorithm;

		internal long PendingTag;

		internal int KeyLength;

		internal bool IsSigning;

		public Iso9796_2_SC1(string aSignatureAlg, int aKeyLength)
		{
			SignatureAlgorithm = aSignatureAlg;
			KeyLength = aKeyLength;
		}

		public virtual CK_MECHANISM getMechanism()
		{
			CK_MECHANISM cK_MECHANISM = new CK_MECHANISM();
			// CKM_RSA_X_509
			cK_MECHANISM.mechanism = 3L;
			return cK_MECHANISM;
		}

		public virtual byte[] getSignatureInput(byte[] aTobeSigned)
		{
			int keyLength = KeyLength;
			if (keyLength % 128 != 0)
			{
				throw new SmartCardException("\u0008A+GY&J5\u0013]y" + keyLength);
			}
			byte[] message = aTobeSigned;
			string digestAlgorithm;
			try
			{
				digestAlgorithm = Algorithms.getDigestAlgOfSignatureAlg(SignatureAlgorithm);
			}
			catch (RALDEVIAException ex)
			{
				throw new SmartCardException("\u0004V V>1D\u001600QkA \u0003Vw\\.\n6H3", ex);
			}
			MessageDigest messageDigest;
			byte[] digest;
			try
			{
				messageDigest = MessageDigest.getInstance(digestAlgorithm);
				messageDigest.update(message);
				digest = messageDigest.digest();
			}
			catch (NoSuchAlgorithmException ex)
			{
				throw new SmartCardException("\u0006V \u0008GcM<GQ*C7\u0014AcG3\u000BV6H3\u0013\\,Js", ex);
			}
			byte[] block = new byte[keyLength];
			int trailerBits = 8;
			int offset = keyLength - messageDigest.getDigestLength() - 1;
			ByteCodeHelper.arraycopy(digest, 0, block, offset, digest.Length);
			block[block.Length - 1] = unchecked((byte)-68);
			int excessBits = (messageDigest.getDigestLength() + message.Length) * 8 + trailerBits + 4 - keyLength * 8;
			int header;
			if (excessBits > 0)
			{
				int recoverableLength = message.Length - (excessBits + 7) / 8;
				header = 96;
				offset -= recoverableLength;
				ByteCodeHelper.arraycopy(message, 0, block, offset, recoverableLength);
			}
			else
			{
				header = 64;
				offset -= message.Length;
				ByteCodeHelper.arraycopy(message, 0, block, offset, message.Length);
			}
			if (offset - 1 > 0)
			{
				for (int i = offset - 1; i != 0; i += -1)
				{
					block[i] = unchecked((byte)-69);
				}
				block[offset - 1] = (byte)(block[offset - 1] ^ 1);
				block[0] = 11;
				block[0] = (byte)(block[0] | header);
			}
			else
			{
				block[0] = 10;
				block[0] = (byte)(block[0] | header);
			}
			return block;
		}

		public virtual void init(bool aIsSigning)
		{
			IsSigning = aIsSigning;
		}
	}
}

using IKVM.Runtime;
using java.security;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	public class MGF1 : object
	{
		public static int ZeroFlag;

		private MessageDigest messageDigest;

		public MGF1(MessageDigest aMD)
		{
			messageDigest = aMD;
			messageDigest.reset();
		}

		public virtual byte[] generateMask(byte[] aSeed, int aMaskLen)
		{
			byte[] mask = new byte[aMaskLen];
			int digestLength = messageDigest.getDigestLength();
			byte[] hash = new byte[digestLength];
			byte[] counterBytes = new byte[4];
			int counter = 0;
			for (; counter < aMaskLen / digestLength; counter++)
			{
				WriteCounter(counter, counterBytes);
				messageDigest.update(aSeed);
				messageDigest.update(counterBytes);
				messageDigest.digest(hash, 0, digestLength);
				ByteCodeHelper.arraycopy(hash, 0, mask, counter * digestLength, digestLength);
			}
			if (counter * digestLength < aMaskLen)
			{
				WriteCounter(counter, counterBytes);
				messageDigest.update(aSeed);
				messageDigest.update(counterBytes);
				messageDigest.digest(hash, 0, digestLength);
				ByteCodeHelper.arraycopy(hash, 0, mask, counter * digestLength, mask.Length - counter * digestLength);
			}
			return mask;
		}

		private void WriteCounter(int counter, byte[] output)
		{
			output[0] = (byte)((uint)counter >> 24);
			output[1] = (byte)((uint)counter >> 16);
			output[2] = (byte)((uint)counter >> 8);
			output[3] = (byte)counter;
		}
	}
}

/*
 * Computes a message digest over a byte range, a stream or a file, using a Digester that Crypto
 * supplies for the given algorithm. The file and default-size variants delegate to the
 * block-reading stream method. That method feeds each block read into the digester and calls
 * digest once at the end.
 */
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	public class DigestUtil
	{
		private const int DEFAULT_BLOCK_SIZE = 10000; //10 KB

		public static byte[] digestStream(DigestAlg aDigestAlg, InputStream aInputStream, int aBlockSize)
		{
			Digester digester = Crypto.getDigester(aDigestAlg);
			byte[] buf = new byte[aBlockSize];
			int length;
			do
			{
				// The loop ends on -1 and also on a read of 0. In the second case length is 0, so
				// the copy below passes no bytes to the digester.
				length = aInputStream.read(buf);
				if (length > 0)
				{
					digester.update(buf, 0, length);
				}
				else
				{
					break;
				}
			}
			while (true);
			if (length != -1)
			{
				byte[] newBuf = new byte[length];
				java.lang.System.arraycopy(buf, 0, newBuf, 0, length);
				digester.update(newBuf, 0, length);
			}
			return digester.digest();
		}

		public static byte[] digest(DigestAlg aDigestAlg, byte[] aInput)
		{
			return digest(aDigestAlg, aInput, 0, aInput.Length);
		}

		public static byte[] digestStream(DigestAlg aDigestAlg, InputStream aInputStream)
		{
			return DigestUtil.digestStream(aDigestAlg, aInputStream,
					DEFAULT_BLOCK_SIZE);
		}

		public static byte[] digest(DigestAlg aDigestAlg, byte[] aInput, int aOffset, int aLength)
		{
			Digester digester = Crypto.getDigester(aDigestAlg);
			digester.update(aInput, aOffset, aLength);
			return digester.digest();
		}

		public static byte[] digestFile(DigestAlg aDigestAlg, string aFileName, int aBlockSize)
		{
			FileInputStream fileInputStream = new FileInputStream(aFileName);
			byte[] digest = DigestUtil.digestStream(aDigestAlg, fileInputStream, aBlockSize);
			// The stream overloads never close their input; this method closes the file stream it
			// opened itself.
			fileInputStream.close();
			return digest;
		}

		public static byte[] digestFile(DigestAlg aDigestAlg, string aFileName)
		{
			return digestFile(aDigestAlg, aFileName, DEFAULT_BLOCK_SIZE);
		}
	}
}

/*
 * Exposes a file on disk as signable content: its whole bytes, a fresh input stream, or a message
 * digest. One buffer, sized at construction, is reused to read the file, and its length is also
 * passed to DigestUtil. Digests are kept per algorithm, so each algorithm reads the file at most
 * once per instance.
 */
using IKVM.Attributes;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	public class SignableFile : Object, ISignable
	{
		private static Logger log;

		private const int DefaultBufferSize = 32768;

		private readonly byte[] buffer;

		private readonly File file;

		/// <summary>
		/// Maps each DigestAlg to its digest bytes; entries are never removed, so a later change to
		/// the file does not alter a digest already stored.
		/// </summary>
		private HashMap digestCache;

		private static string[] messages;

		static SignableFile()
		{
			SignableFile.messages = new string[]
			{
				SignableFile.Reveal("l6!}ee'0P~O2!_\"\"iu"),
				SignableFile.Reveal("M:9[Dd'\u0013Q\u007Fe7\u0010Fin#!Wee")
			};
			SignableFile.log = LoggerFactory.getLogger(ClassLiteral<SignableFile>.Value);
		}

		public SignableFile(File aFile, int aBufferSize)
		{
			this.digestCache = new HashMap();
			this.file = aFile;
			this.buffer = new byte[aBufferSize];
		}

		public SignableFile(File aFile) : this(aFile, DefaultBufferSize)
		{
		}

		/// <summary>
		/// XORs each character with one of five masks picked by index mod 5; for example index 7
		/// gives 7 % 5 = 2, mask 85. Applying it twice returns the input.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 11;
					break;
				case 1:
					mask = 83;
					break;
				case 2:
					mask = 85;
					break;
				case 3:
					mask = 62;
					break;
				default:
					mask = 10;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return new string(chars);
		}

		public virtual byte[] getContentData()
		{
			try
			{
				FileInputStream fileInputStream = new FileInputStream(this.file);
				ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
				try
				{
					while (true)
					{
						int num = fileInputStream.read(this.buffer, 0, this.buffer.Length);
						// read returns -1 at end of stream, which ends the loop.
						if (num <= 0)
						{
							break;
						}
						byteArrayOutputStream.write(this.buffer, 0, num);
					}
				}
				finally
				{
					fileInputStream.close();
				}
				return byteArrayOutputStream.toByteArray();
			}
			catch (FileNotFoundException ex)
			{
				// A missing file becomes an unchecked exception, while any other failure is logged
				// below and yields null.
				throw new RuntimeException(SignableFile.messages[1], ex);
			}
			catch (Exception ex2)
			{
				SignableFile.log.error(new StringBuilder().append(SignableFile.messages[0]).append(Throwable.instancehelper_getMessage(ex2)).toString());
				return null;
			}
		}

		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual InputStream getAsInputStream()
		{
			return new FileInputStream(this.file);
		}

		public virtual File getFile()
		{
			return this.file;
		}

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException",
			"java.io.IOException"
		})]
		public virtual byte[] getMessageDigest(DigestAlg aDigestAlg)
		{
			byte[] array = this.digestCache.get(aDigestAlg) as byte[];
			// Null means this algorithm has not been digested yet.
			if (array == null)
			{
				array = DigestUtil.digestStream(aDigestAlg, new FileInputStream(this.file), this.buffer.Length);
				this.digestCache.put(aDigestAlg, array);
			}
			return array;
		}
	}
}

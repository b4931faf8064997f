/*
 * Decrypts RSA ciphertext with a private key and removes either PKCS#1 v1.5 or OAEP padding, using
 * the GNU Crypto RSA classes. The constructor fixes and checks the padding, and init stores the
 * key and parameters. process only appends input to an in-memory buffer. doFinal appends the last
 * chunk, decrypts the whole buffer as one number and strips the padding. doFinal drops the buffer,
 * so reset must run before the instance is reused. Error texts come from a static table that is
 * unmasked once, when the type is initialised.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	public class GNUAsymmetricDecryptor : global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher
	{
		/// <summary>
		/// Fixed at construction; its padding decides which decoder doFinal uses.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg cipherAlg;

		/// <summary>
		/// Collects every chunk passed to process and doFinal, so the ciphertext is decrypted as a
		/// single block.
		/// </summary>
		[Modifiers(Modifiers.Private)]
		private global::java.io.ByteArrayOutputStream buffer;

		/// <summary>
		/// Kept together with algorithmParams so that reset can re-run init without the caller
		/// passing them again.
		/// </summary>
		[Modifiers(Modifiers.Private)]
		private global::java.security.interfaces.RSAPrivateKey privateKey;

		[Modifiers(Modifiers.Private)]
		private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams algorithmParams;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override void init(global::java.security.Key aKey, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
		{
			// Only RSA private keys are accepted, and a null key fails this test as well, so reset
			// throws here if init never succeeded.
			if (!(aKey is global::java.security.interfaces.RSAPrivateKey))
			{
				string msg = GNUAsymmetricDecryptor.messages[0];
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(msg);
			}
			this.privateKey = (global::java.security.interfaces.RSAPrivateKey)(object)aKey;
			this.algorithmParams = aParams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public GNUAsymmetricDecryptor(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aCipherAlg)
		{
			this.cipherAlg = aCipherAlg;
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding padding = this.cipherAlg.getPadding();
			// Accepts PKCS1 directly, and OAEPPadding only when its mask generation function is
			// MGF.piw. Any other padding fails at construction, with its text appended to the
			// message.
			if ((object)padding != (object)global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding.PKCS1)
			{
				if (!(padding is global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.OAEPPadding))
				{
					string msg2 = new global::java.lang.StringBuilder().append(GNUAsymmetricDecryptor.messages[3]).append((object)padding).toString();
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(msg2);
				}
				global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.OAEPPadding oAEPPadding = (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.OAEPPadding)padding;
				global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MGF maskGenerationFunction = oAEPPadding.getMaskGenerationFunction();
				if ((object)maskGenerationFunction != (object)global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MGF.piw)
				{
					string msg = new global::java.lang.StringBuilder().append(GNUAsymmetricDecryptor.messages[2]).append((object)maskGenerationFunction).toString();
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(msg);
				}
			}
			this.buffer = new global::java.io.ByteArrayOutputStream();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override void init(byte[] aKey, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
		{
			// Decodes the raw bytes into a key with the key factory for AsymmetricAlg.pgs, then
			// runs the same type check as the Key overload.
			this.init((global::java.security.Key)new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUKeyFactory().decodePrivateKey(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgs, aKey), aParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override void reset()
		{
			// A fresh buffer is needed because doFinal sets the field to null.
			this.buffer = new global::java.io.ByteArrayOutputStream();
			this.init((global::java.security.Key)this.privateKey, this.algorithmParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override byte[] process(byte[] aData)
		{
            try
            {
                // Returns nothing because no output exists until doFinal. An IOException is
                // printed and swallowed, not rethrown.
                this.buffer.write(aData);
                return null;
            }
            catch (global::java.io.IOException __ex)
            {
                global::java.io.IOException ex = ByteCodeHelper.MapException<global::java.io.IOException>(__ex, ByteCodeHelper.MapFlags.NoRemapping);
                global::java.io.IOException ex2 = ex;
                global::java.lang.Throwable.instancehelper_printStackTrace((global::System.Exception)ex2);
                return null;
            }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override byte[] doFinal(byte[] aData)
		{
			try
			{
				this.buffer.write(aData);
				byte[] array = this.buffer.toByteArray();
				// After this, process or doFinal cannot run again until reset supplies a new
				// buffer.
				this.buffer = null;
				// BigInteger(1, ...) reads the bytes as an unsigned big-endian magnitude. The
				// decrypted value's own byte array drops leading zeros.
				byte[] array2 = global::gnu.crypto.sig.rsa.RSA.decrypt(this.privateKey, new global::java.math.BigInteger(1, array)).toByteArray();
				// Pads the result on the left to the modulus length in bytes, as the padding
				// decoders expect. For example, a 2048-bit modulus gives (2048+7)/8 = 256, and a
				// 255-byte result is copied at offset 1 behind a zero byte.
				int num2 = (((global::java.security.interfaces.RSAKey)this.privateKey).getModulus().bitLength() + 7) / 8;
				int num3 = num2 - array2.Length;
				byte[] array3 = new byte[num2];
				global::System.Array.Copy(array2, 0, array3, num3, array2.Length);
				global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding padding = this.cipherAlg.getPadding();

				if ((object)padding == (object)global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding.PKCS1)
				{
					global::gnu.crypto.sig.rsa.EME_PKCS1_V1_5 eME_PKCS1_V = global::gnu.crypto.sig.rsa.EME_PKCS1_V1_5.getInstance((global::java.security.interfaces.RSAKey)this.privateKey);
					return eME_PKCS1_V.decode(array3);
				}
				if (padding is global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.OAEPPadding)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.OAEPPadding oAEPPadding = (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.OAEPPadding)padding;
					// OAEP decoding needs the digest name, resolved from the padding's digest
					// algorithm, and the block length num2.
					string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.CryptoNameResolver.GetDigestName(oAEPPadding.getDigestAlg());
					global::gnu.crypto.sig.rsa.EME_OAEP eME_OAEP = global::gnu.crypto.sig.rsa.EME_OAEP.getInstance(text, num2);
					return eME_OAEP.decode(array3);
				}
			}
			catch (global::System.Exception exception)
			{
				// Exceptions that map to a Java exception, including padding decode failures, are
				// wrapped in a CryptoException with the cause kept. Anything else is rethrown
				// unchanged.
				global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				global::java.lang.Exception ex2 = ex;
				string msg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUAsymmetricDecryptor.messages[1];
				global::System.Exception innerException = ex2;
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(msg, innerException);
			}
			// Reached only when the padding matches neither branch, which the constructor's check
			// rules out.
			byte[] array4 = new byte[0];
			return array4;
		}

		public override int getBlockSize()
		{
			// Reports 0 because input is buffered whole rather than split into blocks.
			return 0;
		}

		public override bool isEncryptor()
		{
			return false;
		}

		public override global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg getCipherAlgorithm()
		{
			return this.cipherAlg;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;

		/// <summary>
		/// Runs once before the type is first used and fills the message table indexed by init,
		/// doFinal and the constructor.
		/// </summary>
		static GNUAsymmetricDecryptor()
		{
			string[] array = new string[4];
			array[0] = GNUAsymmetricDecryptor.Unmask("!p#\u0004q\u0010m7Ab\u0016a%\0f\u0001(8\u0004kE");
			array[1] = GNUAsymmetricDecryptor.Unmask("");
			array[2] = GNUAsymmetricDecryptor.Unmask("1f \u0014b\u0014g!\u0015w\0(>\0a\u000F(4\u0004w\nz2\u0015{\u000Bfs\u0007g\nk'\u0008}\n)s");
			array[3] = GNUAsymmetricDecryptor.Unmask("");
			GNUAsymmetricDecryptor.messages = array;
		}

		/// <summary>
		/// XORs each character with a key that repeats every five positions. string.Intern then
		/// returns the pooled instance of the result.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ GNUAsymmetricDecryptor.MaskAt(i));
			}
			return string.Intern(new string(chars));
		}

		private static int MaskAt(int index)
		{
			// Selects the key by position modulo 5. For example, index 7 gives 7 % 5 = 2, so 83.
			switch (index % 5)
			{
			case 0:
				return 100;
			case 1:
				return 8;
			case 2:
				return 83;
			case 3:
				return 97;
			default:
				return 18;
			}
		}
	}
}


#pragma warning restore 1591

/*
 * Raw RSA public-key primitives. Both verify and encrypt cast the key to an RSA public key and go
 * through the same range check and modular exponentiation, then rewrap any range failure with
 * their own message. I2OSP turns the resulting integer into a big-endian byte array of fixed
 * length. The static constructor fills the message table and the constants before any method can
 * run.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	public class RSA : global::java.lang.Object
	{
		private static readonly global::java.math.BigInteger Zero;
		private static readonly global::java.math.BigInteger One;
		private static readonly string[] Messages;
		
		public static void Initialize()
		{
		}
		
		private static global::java.math.BigInteger ApplyPublicKey(global::java.security.interfaces.RSAPublicKey key, global::java.math.BigInteger value)
		{
			global::java.math.BigInteger modulus = key.getModulus();
			// Accepts only 0 <= value <= n-1. For example, with n = 33 a value of 32 passes and 33
			// throws.
			if (value.compareTo(RSA.Zero) < 0 || value.compareTo(modulus.subtract(RSA.One)) > 0)
			{
				throw new global::java.lang.IllegalArgumentException();
			}
			global::java.math.BigInteger exponent = key.getPublicExponent();
			// Computes value^e mod n with the key's public exponent.
			global::java.math.BigInteger result = value.modPow(exponent, modulus);
			return result;
		}
		
		private RSA()
		{
		}
		
		public static global::java.math.BigInteger verify(global::java.security.PublicKey K, global::java.math.BigInteger s)
		{
			try
			{
				// A key that is not an RSA public key fails at this cast, and the catch below does
				// not intercept that failure.
				return RSA.ApplyPublicKey((global::java.security.interfaces.RSAPublicKey)K, s);
			}
			catch (global::java.lang.IllegalArgumentException)
			{
				throw new global::java.lang.IllegalArgumentException(RSA.Messages[1]);
			}
		}
		
		public static global::java.math.BigInteger encrypt(global::java.security.PublicKey K, global::java.math.BigInteger m)
		{
			try
			{
				return RSA.ApplyPublicKey((global::java.security.interfaces.RSAPublicKey)K, m);
			}
			catch (global::java.lang.IllegalArgumentException)
			{
				throw new global::java.lang.IllegalArgumentException(RSA.Messages[2]);
			}
		}
		
		public static byte[] I2OSP(global::java.math.BigInteger s, int k)
		{
			// toByteArray gives the minimal two's-complement big-endian form, which can carry a
			// leading zero sign byte. For example, 255 gives {0, 255}, and with k = 4 it is
			// left-padded to {0, 0, 0, 255}.
			byte[] array = s.toByteArray();
			if (array.Length < k)
			{
				byte[] array2 = new byte[k];
				global::System.Array.Copy(array, 0, array2, k - array.Length, array.Length);
				return array2;
			}
			if (array.Length <= k)
			{
				return array;
			}
			// A longer array is accepted only if its extra leading bytes are all zero, and those
			// bytes are dropped. For example, {0, 255} with k = 1 yields {255}.
			int num = array.Length - k;
			for (int i = 0; i < num; i++)
			{
				if (array[i] != 0)
				{
					throw new global::java.lang.IllegalArgumentException(RSA.Messages[0]);
				}
			}
			byte[] array3 = new byte[k];
			global::System.Array.Copy(array, num, array3, 0, k);
			array = array3;
			return array;
		}
		
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			// XORs each char with a mask chosen by its position modulo five, then interns the
			// result.
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 37;
					break;
				case 1:
					mask = 27;
					break;
				case 2:
					mask = 79;
					break;
				case 3:
					mask = 89;
					break;
				default:
					mask = 74;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		static RSA()
		{
			string[] array = new string[3];
			array[0] = RSA.Decode("Lu;<-@io-%J;#88B~");
			array[1] = RSA.Decode("Vr(7+Qn=<jW~?+/V~!-+Qr9<jJn;y%C;=8$B~");
			array[2] = RSA.Decode("H~<*+B~o+/Ui**/Ko.-#S~o6?Q; ?jWz!>/");
			RSA.Messages = array;
			RSA.Zero = global::java.math.BigInteger.ZERO;
			RSA.One = global::java.math.BigInteger.ONE;
		}
	}
}

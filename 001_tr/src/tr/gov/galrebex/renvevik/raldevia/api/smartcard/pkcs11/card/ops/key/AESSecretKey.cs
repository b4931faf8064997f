/*
 * Describes an AES secret key for a PKCS#11 token. The constructors check the key length in bytes,
 * then store the label in a, the length in c and, when given, the raw value in b, all fields
 * inherited from SecretKey. The two overrides report the fixed PKCS#11 key type CKK_AES (31) and
 * the generation mechanism CKM_AES_KEY_GEN (4224).
 */
using System;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key
{
	[Obsolete]
	public class AESSecretKey : SecretKey
	{
		private static readonly string KeyLengthErrorMessage;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		public AESSecretKey(string aLabel, int aKeySize)
		{
			// Only 16, 24 or 32 bytes pass, matching AES-128, AES-192 and AES-256; any other size,
			// including 0, throws before any field is set.
			if (aKeySize != 16 && aKeySize != 24 && aKeySize != 32)
			{
				throw new SmartCardException(KeyLengthErrorMessage);
			}
			c = aKeySize;
			a = aLabel;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		public AESSecretKey(string aLabel, byte[] aValue)
		{
			// A null aValue throws NullReferenceException here, before the length check runs.
			int length = aValue.Length;
			if (length != 16 && length != 24 && length != 32)
			{
				throw new SmartCardException(KeyLengthErrorMessage);
			}
			c = length;
			b = aValue;
			a = aLabel;
		}

		public override long getGenerationMechanism()
		{
			return 4224L;
		}

		public override long getKeyType()
		{
			return 31L;
		}

		static AESSecretKey()
		{
			// Builds the error message once, by XORing each character with one of five keys chosen
			// by its position modulo 5, then interns the result.
			char[] chars = "V\r\u001Etjy)% jeh/;rbh|b'7zyt}r1,t8%h/-\u007Frh\"8ju!!=y".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 23;
					break;
				case 1:
					key = 72;
					break;
				case 2:
					key = 77;
					break;
				case 3:
					key = 84;
					break;
				default:
					key = 11;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			KeyLengthErrorMessage = string.Intern(new string(chars));
		}
	}
}

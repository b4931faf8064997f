/*
 * Describes a triple-DES secret key whose size is fixed at 24 bytes, storing the label, size and
 * optional value in the inherited fields a, c and b. It reports CKK_DES3 (21) and CKM_DES3_KEY_GEN
 * (305), and builds its own creation template for generating the key on the token.
 */
using System;
using IKVM.Attributes;
using java.util;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key
{
	[Obsolete]
	public class DES3SecretKey : SecretKey
	{
		private const int KeySize = 24;

		private static readonly string KeyLengthErrorMessage;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DES3SecretKey(string aLabel)
		{
			c = KeySize;
			a = aLabel;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		public DES3SecretKey(string aLabel, byte[] aValue)
		{
			// Accepts only a 24-byte value; a null aValue throws NullReferenceException on the
			// Length access.
			if (aValue.Length != KeySize)
			{
				throw new SmartCardException(KeyLengthErrorMessage);
			}
			c = KeySize;
			b = aValue;
			a = aLabel;
		}

		public override long getGenerationMechanism()
		{
			return 305L;
		}

		public override long getKeyType()
		{
			return 21L;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getCreationTemplate()
		{
			// The template holds CKA_TOKEN true, CKA_CLASS set to CKO_SECRET_KEY, and CKA_LABEL,
			// with no key type or length attribute.
			ArrayList template = new ArrayList();
			template.@add((object)new CK_ATTRIBUTE(1L, true));
			template.@add((object)new CK_ATTRIBUTE(0L, 4L));
			template.@add((object)new CK_ATTRIBUTE(3L, (object)getLabel()));
			return template;
		}

		static DES3SecretKey()
		{
			// XORs each character with one of five keys chosen by position modulo 5, then interns
			// the result as the error message.
			char[] chars = "".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 30;
					break;
				case 1:
					key = 108;
					break;
				case 2:
					key = 95;
					break;
				case 3:
					key = 42;
					break;
				default:
					key = 106;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			KeyLengthErrorMessage = string.Intern(new string(chars));
		}
	}
}

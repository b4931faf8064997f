/*
 * Chooses a key storage template for a java.security.Key from its algorithm name, comparing the
 * name against a table that the static constructor builds once by XOR-ing each stored character
 * with a repeating five-value mask. getKeyTemplate reads that shared table, tests the names in a
 * fixed order, returns on the first match, and picks among the RSA templates by the key's
 * interface type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate
{
	public class  KeyTemplateFactory : java.lang.Object
	{
		/// <summary>
		/// Filled only by the static constructor, so it is ready before getKeyTemplate can index
		/// it; it holds seven entries, indices 0 to 6.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[]  strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void  EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyTemplateFactory()
		{
		}

		/// <summary>
		/// Maps the key's algorithm name to a storage template under the given label, testing names
		/// in a fixed order; an unmatched name throws RALDEVIARuntimeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate  getKeyTemplate(string  label, java.security.Key  key)
		{
			string  str;
			java.security.interfaces.RSAPublicKey  rSAPublicKey;
			
			// key must not be null, because getAlgorithm is called on it before any check.
			str = key.getAlgorithm();

			// The comparison ignores case, so names that differ only in letter case select the
			// same template.
			if (java.lang.String.instancehelper_equalsIgnoreCase(str, strings[0]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric.AESKeyTemplate(label);
			}

			if (java.lang.String.instancehelper_equalsIgnoreCase(str, strings[6]) || java.lang.String.instancehelper_equalsIgnoreCase(str, strings[4]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric.HMACKeyTemplate(label);
			}

			if (java.lang.String.instancehelper_equalsIgnoreCase(str, strings[6]))
			{
				tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric.DES3KeyTemplate.InitializeStatics();
				return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric.DES3KeyTemplate(strings[1]);
			}

			if (java.lang.String.instancehelper_equalsIgnoreCase(str, strings[2]))
			{
				// The public-key test runs first; a key that implements neither RSA interface
				// still gets the generic RSAKeyTemplate below.
				if (key is java.security.interfaces.RSAPublicKey)
				{
					tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa.RSAPublicKeyTemplate.InitializeStatics();
					rSAPublicKey = (java.security.interfaces.RSAPublicKey) key;
					return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa.RSAPublicKeyTemplate(label, rSAPublicKey);
				}

				if (key is java.security.interfaces.RSAPrivateKey)
				{
					return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa.RSAPrivateKeyTemplate(label, (java.security.spec.RSAKeyGenParameterSpec) null);
				}

				return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa.RSAKeyTemplate(label, (java.security.spec.RSAKeyGenParameterSpec) null);
			}

			if (java.lang.String.instancehelper_equalsIgnoreCase(str, strings[5]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec.ECKeyTemplate(label, (java.security.spec.ECGenParameterSpec) null);
			}

			// The message is table entry 3 followed by the unmatched algorithm name.
			throw new tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(new java.lang.StringBuilder().append(strings[3]).append(str).toString());
		}

		static KeyTemplateFactory()
		{
			string[]  array;
			// Each entry is stored with its characters masked and keeps its length after
			// unmasking.
			array = new string[7];
			array[0] = "u\u0007.";
			array[1] = "p\u0007.";
			array[2] = "f\u0011<";
			array[3] = "a,\u0016@\u0002C,]e\u0008Mb<B\n[0\u0014Z\u0005Yx";
			array[4] = "|\u000F<m";
			array[5] = "q\u0001";
			array[6] = "s\u00073k?}\u0001";

			strings = new string[array.Length];
			for (int index = 0; index < array.Length; index++)
			{
				char[] chars = java.lang.String.instancehelper_toCharArray(array[index]);
				for (int position = 0; position < chars.Length; position++)
				{
					int mask;
					// The mask repeats every five characters, so the character at position 7 takes
					// case 7 % 5 = 2 and is XOR-ed with 125.
					switch (position % 5)
					{
					case 0:
						mask = 52;
						break;
					case 1:
						mask = 66;
						break;
					case 2:
						mask = 125;
						break;
					case 3:
						mask = 46;
						break;
					default:
						mask = 109;
						break;
					}
					chars[position] = (char)(chars[position] ^ mask);
				}
				// Interning lets equal names share one string instance.
				strings[index] = java.lang.String.instancehelper_intern(new string(chars));
			}
		}
	}
}

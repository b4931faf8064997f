/*
 * Reports the key length of a card object, identified by session and object handle, from the
 * modulus the card returns. It cannot produce a key spec and always throws instead. The card,
 * session and handle are fixed at construction and reused on every call.
 */
using System;

using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder
{
	public class ModulusFinderFromObjectID : java.lang.Object, KeyFinder
	{
		private static readonly string KeySpecErrorMessage = Decode("I'\u0018#+{:\u001F3\u007Ft \u001Fpor*\u0002per;Q#~m?\u001E\"\u007Fx+");

		internal ISmartCard SmartCard;

		internal long SessionId;

		internal long ObjectId;

		public ModulusFinderFromObjectID(ISmartCard aSC, long aSessionId, long aObjID)
		{
			SmartCard = aSC;
			SessionId = aSessionId;
			ObjectId = aObjID;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual java.security.spec.KeySpec getKeySpec()
		{
			string text = KeySpecErrorMessage;
			throw new SmartCardException(text);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual int getKeyLenght()
		{
			// The bit length is the modulus byte count times eight, so a 256-byte modulus gives
			// 2048. The card is queried again on each call.
			return SmartCard.getModulusOfKey(SessionId, ObjectId).Length * 8;
		}

		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Unmasks a string by XORing each char with one of five masks, picked by its position
		/// modulo 5, and then interns the result.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 29;
					break;
				case 1:
					mask = 79;
					break;
				case 2:
					mask = 113;
					break;
				case 3:
					mask = 80;
					break;
				default:
					mask = 11;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}

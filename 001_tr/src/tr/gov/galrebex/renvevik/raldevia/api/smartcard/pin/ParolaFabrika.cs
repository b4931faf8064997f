/*
 * Turns a method number into a KartParolaDegistirici, creating a new object on each call; nothing
 * is cached or shared between callers.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class ParolaFabrika : global::java.lang.Object
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string unknownMethodMessageSuffix;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartParolaDegistirici parolaciAl(int aYontem)
		{
			// These literals are the same values as the ParolaDegistirmeYontemi constants, so
			// callers can pass those constants directly.
			if (aYontem == 0)
			{
				return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.PKCS11ParolaDegistirici();
			}
			if (aYontem == 1)
			{
				return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AKIS10ParolDegistirici();
			}
			if (aYontem == 2)
			{
				return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AKIS12SystemParolaDegistirici();
			}
			if (aYontem == 3)
			{
				return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AKIS12UserParolaDegistirici();
			}
			if (aYontem == 4)
			{
				return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AKIS20UserParolaDegistirici();
			}
			// Any other number, such as 7 or -1, throws the unchecked RALDEVIARuntimeException.
			// Its message is the number followed by the suffix, for example "7" plus the suffix.
			throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(new global::java.lang.StringBuilder().append(aYontem).append(unknownMethodMessageSuffix).toString());
		}

		private static string decode(string aEncoded, char[] aKey)
		{
			char[] lChars = global::java.lang.String.instancehelper_toCharArray(aEncoded);
			for (int i = 0; i < lChars.Length; i++)
			{
				lChars[i] = (char)(lChars[i] ^ aKey[i % aKey.Length]);
			}
			return global::java.lang.String.instancehelper_intern(new string(lChars));
		}

		static ParolaFabrika()
		{
			// Decoded once at class load, using the same XOR scheme as the other decode helpers,
			// with this class's own key.
			unknownMethodMessageSuffix = decode("\u0018r=(\n\u0018l36\u0010T}r \u001A_u!0\u0016Jq7d\u0006Wr&!\u0012Q<01\u0013Mr3)\u001E\\u", new char[] { (char)56, (char)28, (char)82, (char)68, (char)127 });
		}
	}
}

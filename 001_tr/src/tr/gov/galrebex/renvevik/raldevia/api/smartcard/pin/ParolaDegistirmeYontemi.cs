/*
 * Names the password-change methods as int constants 0 to 4. ParolaFabrika.parolaciAl compares its
 * argument against these same numbers to pick a changer. The class also carries the java.lang.Enum
 * members values and valueOf, both backed by the static enumValues array.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	[global::System.Serializable]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pin/ParolaDegistirmeYontemi;>;")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class ParolaDegistirmeYontemi : global::java.lang.Enum
	{
		/// <summary>
		/// The factory maps these numbers to changers: 0 to PKCS11ParolaDegistirici, 1 to
		/// AKIS10ParolDegistirici, 2 to AKIS12SystemParolaDegistirici, 3 to
		/// AKIS12UserParolaDegistirici and 4 to AKIS20UserParolaDegistirici.
		/// </summary>
		public const int PKCS11 = (int)(0);
		public const int APDU10 = (int)(1);
		public const int APDU12SYS = (int)(2);
		public const int APDU12USR = (int)(3);
		public const int APDU20USR = (int)(4);
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi[] enumValues;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi[] values()
		{
			// Returns a copy so that callers cannot alter the shared array. The static constructor
			// sets enumValues to a zero-length array.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi[])enumValues.Clone();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi valueOf(string name)
		{
			// Looks up a constant by exact name through java.lang.Enum.valueOf, which throws
			// IllegalArgumentException when no constant has that name.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi>.Value, name);
		}

		static ParolaDegistirmeYontemi()
		{
			enumValues = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.ParolaDegistirmeYontemi[0];
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()V")]
		private ParolaDegistirmeYontemi(string aName, int aOrdinal) : base(aName, aOrdinal)
		{
		}
	}
}

/*
 * Defines five key kinds as a fixed enum with names and ordinals only and no extra code, built
 * once by the static constructor. values() hands out copies of the shared array, and valueOf finds
 * a kind by its exact name.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Serializable]
	public sealed class KeyType : java.lang.Enum
	{
		internal static KeyType PrivateRsaKey;

		internal static KeyType PublicRsaKey;

		internal static KeyType SymmetricKey;

		internal static KeyType PinKey;

		internal static KeyType UnknownKey;

		private static KeyType[] allValues;

		public static KeyType PRIVATE_RSA
		{
			get { return PrivateRsaKey; }
		}

		public static KeyType PUBLIC_RSA
		{
			get { return PublicRsaKey; }
		}

		public static KeyType SYMMETRIC
		{
			get { return SymmetricKey; }
		}

		public static KeyType PIN
		{
			get { return PinKey; }
		}

		public static KeyType UNKNOWN
		{
			get { return UnknownKey; }
		}

		private KeyType(string name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		public static KeyType[] values()
		{
			return (KeyType[])allValues.Clone();
		}

		/// <summary>
		/// Delegates to java.lang.Enum.valueOf, which matches the exact constant name and throws
		/// IllegalArgumentException when no constant has that name.
		/// </summary>
		public static KeyType valueOf(string name)
		{
			return (KeyType)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<KeyType>.Value, name);
		}

		static KeyType()
		{
			PrivateRsaKey = new KeyType("PRIVATE_RSA", 0);
			PublicRsaKey = new KeyType("PUBLIC_RSA", 1);
			SymmetricKey = new KeyType("SYMMETRIC", 2);
			PinKey = new KeyType("PIN", 3);
			UnknownKey = new KeyType("UNKNOWN", 4);
			// The array order matches ordinals 0 to 4, so values()[k] has ordinal k.
			allValues = new KeyType[]
			{
				PrivateRsaKey,
				PublicRsaKey,
				SymmetricKey,
				PinKey,
				UnknownKey
			};
		}
	}
}

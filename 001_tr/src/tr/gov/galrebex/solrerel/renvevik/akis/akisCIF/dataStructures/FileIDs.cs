/*
 * Holds five fixed two-byte file identifiers, exposed through read-only properties named after the
 * files they address. The static constructor fills them once. Each property returns the shared
 * static array itself, not a copy. A caller that writes into it therefore changes the identifier
 * seen by every later caller.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FileIDs : java.lang.Object
	{
		/// <summary>
		/// Backing arrays for the properties below; only the static constructor assigns them.
		/// </summary>
		internal static byte[] MfId;

		internal static byte[] Pkcs15Id;

		internal static byte[] PrKdfId;

		internal static byte[] PuKdfId;

		internal static byte[] CdfId;

		[LineNumberTable((ushort)8)]
		public FileIDs()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			151,
			116,
			148,
			116,
			116
		})]
		static FileIDs()
		{
			FileIDs.MfId = new byte[]
			{
				63,
				0
			};
			FileIDs.Pkcs15Id = new byte[]
			{
				61,
				0
			};
			FileIDs.PrKdfId = new byte[]
			{
				47,
				1
			};
			FileIDs.PuKdfId = new byte[]
			{
				47,
				2
			};
			FileIDs.CdfId = new byte[]
			{
				47,
				4
			};
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] MF
		{
			[HideFromJava]
			get
			{
				return FileIDs.MfId;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] PKCS15
		{
			[HideFromJava]
			get
			{
				return FileIDs.Pkcs15Id;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] PrKDF
		{
			[HideFromJava]
			get
			{
				return FileIDs.PrKdfId;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] PuKDF
		{
			[HideFromJava]
			get
			{
				return FileIDs.PuKdfId;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] CDF
		{
			[HideFromJava]
			get
			{
				return FileIDs.CdfId;
			}
		}
	}
}

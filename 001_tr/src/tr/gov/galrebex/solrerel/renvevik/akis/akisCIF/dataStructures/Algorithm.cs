/*
 * Defines seven named constants as a Java-style enum built on java.lang.Enum through IKVM. The
 * static constructor creates each constant once, with ordinals 0 to 6 taken from creation order
 * and a separate numeric code of 1 to 7 kept in mValue. The C# properties hand out those shared
 * instances, values() returns a copy of the ordered array, and valueOf looks a constant up by its
 * exact name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/Algorithm;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Serializable]
	public sealed class Algorithm : java.lang.Enum
	{
		/// <summary>
		/// __Enum mirrors the constant order, so its numeric values equal ordinal(), not
		/// getValue(); for example, __Enum.OAEP is 4 while OAEP.getValue() is 5.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			PKCS_1_5,
			PKCS_PSS,
			ISO_9796_2_S_1,
			ISO_9796_2_S_2,
			OAEP,
			SHA_1,
			SHA_256
		}

		/// <summary>
		/// Backing field for PKCS_1_5. It is marked public static final for Java callers, while C#
		/// code reaches it through the property.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm Pkcs15Value;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm PkcsPssValue;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm Iso9796S1Value;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm Iso9796S2Value;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm OaepValue;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm Sha1Value;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static Algorithm Sha256Value;

		/// <summary>
		/// Code returned by getValue; for the constants built below it is always ordinal + 1.
		/// </summary>
		protected internal int mValue;

		/// <summary>
		/// Shared master array in declaration order. It is never handed out directly, so callers
		/// cannot reorder or overwrite it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		static Algorithm[] valuesArray;

		[LineNumberTable(new byte[] { 
			159, 153, 113, 113, 113, 113, 113, 113, 
			241, 56
		})]
		static Algorithm()
		{
			// The order here fixes the ordinals. Inserting or moving a constant shifts every later
			// ordinal and breaks the match with __Enum, while the third argument keeps each
			// explicit code.
			Pkcs15Value = new Algorithm("PKCS_1_5", 0, 1);
			PkcsPssValue = new Algorithm("PKCS_PSS", 1, 2);
			Iso9796S1Value = new Algorithm("ISO_9796_2_S_1", 2, 3);
			Iso9796S2Value = new Algorithm("ISO_9796_2_S_2", 3, 4);
			OaepValue = new Algorithm("OAEP", 4, 5);
			Sha1Value = new Algorithm("SHA_1", 5, 6);
			Sha256Value = new Algorithm("SHA_256", 6, 7);
			valuesArray = new Algorithm[]{Pkcs15Value, PkcsPssValue, Iso9796S1Value, Iso9796S2Value, OaepValue, Sha1Value, Sha256Value};
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm PKCS_1_5
		{
			[HideFromJava]
			get
			{
				return Pkcs15Value;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm PKCS_PSS
		{
			[HideFromJava]
			get
			{
				return PkcsPssValue;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm ISO_9796_2_S_1
		{
			[HideFromJava]
			get
			{
				return Iso9796S1Value;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm ISO_9796_2_S_2
		{
			[HideFromJava]
			get
			{
				return Iso9796S2Value;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm OAEP
		{
			[HideFromJava]
			get
			{
				return OaepValue;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm SHA_1
		{
			[HideFromJava]
			get
			{
				return Sha1Value;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static Algorithm SHA_256
		{
			[HideFromJava]
			get
			{
				return Sha256Value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)V")]
		[LineNumberTable(new byte[] { 
			159, 163, 106, 103
		})]
		private Algorithm(string name, int ordinal, int value)
   : base(name, ordinal) {
			mValue = value;
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(9)]
		public static Algorithm[] values()
		{
			// Clones on each call, so changing the returned array leaves later calls unaffected.
			return (Algorithm[])valuesArray.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(9)]
		public static Algorithm valueOf(string name)
		{
			// Matches the exact constant name, such as "SHA_256"; java.lang.Enum.valueOf throws
			// IllegalArgumentException for an unknown name.
			return (Algorithm)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<Algorithm>.Value, name);
		}

		public int getValue()
		{
			return mValue;
		}
	}
}

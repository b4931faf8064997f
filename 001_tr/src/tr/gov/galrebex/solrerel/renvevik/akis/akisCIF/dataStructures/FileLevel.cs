/*
 * Java-style enum with two constants, DF and EF, each carrying an int equal to its ordinal, 0 and
 * 1. The static constructor creates both and stores them in allValues. The DF and EF properties
 * return those same instances, values() hands out a copy of the array, and valueOf resolves the
 * names "DF" and "EF".
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/FileLevel;>;")]
	[Serializable]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	public sealed class FileLevel : java.lang.Enum
	{
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileLevel DfLevel;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileLevel EfLevel;

		protected internal int mValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static FileLevel[] allValues;

		[LineNumberTable(new byte[]
		{
			159,
			156,
			106,
			103
		})]
		[Signature("(I)V")]
		private FileLevel(string name, int ordinal, int mValue2) : base(name, ordinal)
		{
			this.mValue = mValue2;
			GC.KeepAlive(this);
		}

		[LineNumberTable((ushort)7)]
		public static FileLevel[] values()
		{
			// A copy, so changes made by the caller leave allValues intact.
			return (FileLevel[])FileLevel.allValues.Clone();
		}

		[LineNumberTable((ushort)7)]
		public static FileLevel valueOf(string name)
		{
			// Accepts only "DF" or "EF"; java.lang.Enum.valueOf throws for any other name.
			return (FileLevel)java.lang.Enum.valueOf(ClassLiteral<FileLevel>.Value, name);
		}

		public int getValue()
		{
			return this.mValue;
		}

		[LineNumberTable(new byte[]
		{
			159,
			151,
			113,
			241,
			61
		})]
		static FileLevel()
		{
			FileLevel.DfLevel = new FileLevel("DF", 0, 0);
			FileLevel.EfLevel = new FileLevel("EF", 1, 1);
			FileLevel.allValues = new FileLevel[]
			{
				FileLevel.DfLevel,
				FileLevel.EfLevel
			};
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileLevel DF
		{
			[HideFromJava]
			get
			{
				return FileLevel.DfLevel;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileLevel EF
		{
			[HideFromJava]
			get
			{
				return FileLevel.EfLevel;
			}
		}

		/// <summary>
		/// Mirror of the two names in ordinal order, without the int values.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			DF,
			EF
		}
	}
}

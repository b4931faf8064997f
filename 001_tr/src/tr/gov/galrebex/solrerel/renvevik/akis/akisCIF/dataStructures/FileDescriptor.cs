/*
 * Java-style enum built on java.lang.Enum with five file descriptor kinds, each tied to one byte
 * that FDB writes as the first byte of its output. The static constructor creates the five
 * instances in ordinal order and records them in allValues. The public properties return those
 * same instances, so FDB can compare them by reference. getFileDescriptor maps a byte back to its
 * constant.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/FileDescriptor;>;")]
	[Serializable]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	public sealed class FileDescriptor : java.lang.Enum
	{
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileDescriptor DedicatedFileEntry;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileDescriptor BinaryEntry;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileDescriptor FixedRecordEntry;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileDescriptor VarRecordEntry;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static FileDescriptor FixedCycRecordEntry;

		/// <summary>
		/// Byte carried by each constant; set once in the private constructor.
		/// </summary>
		protected internal byte mValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static FileDescriptor[] allValues;

		public byte getValue()
		{
			return (byte)this.mValue;
		}

		[LineNumberTable((ushort)3)]
		public static FileDescriptor[] values()
		{
			// Returns a copy, so callers cannot reorder or overwrite the shared allValues array.
			return (FileDescriptor[])FileDescriptor.allValues.Clone();
		}

		[LineNumberTable(new byte[]
		{
			159,
			139,
			99,
			106,
			103
		})]
		[Signature("(B)V")]
		private FileDescriptor(string name, int ordinal, byte mValue2) : base(name, ordinal)
		{
			int num = (int)mValue2;
			this.mValue = (byte)num;
			GC.KeepAlive(this);
		}

		[LineNumberTable((ushort)3)]
		public static FileDescriptor valueOf(string name)
		{
			// Matches the name strings given in the static constructor, such as "FixedRecord";
			// java.lang.Enum.valueOf throws for any other name.
			return (FileDescriptor)java.lang.Enum.valueOf(ClassLiteral<FileDescriptor>.Value, name);
		}

		[LineNumberTable(new byte[]
		{
			159,
			137,
			131,
			102,
			115,
			107,
			3,
			200
		})]
		public static FileDescriptor getFileDescriptor(byte fd)
		{
			// Linear search over a fresh copy of all constants, returning the first with an equal
			// byte, or null when none has it. The five bytes are distinct, so at most one matches:
			// getFileDescriptor(2) gives FixedRecord.
			int num = (int)fd;
			FileDescriptor[] array = FileDescriptor.values();
			FileDescriptor[] array2 = array;
			int num2 = array2.Length;
			for (int i = 0; i < num2; i++)
			{
				FileDescriptor fileDescriptor = array2[i];
				if ((int)fileDescriptor.getValue() == num)
				{
					return fileDescriptor;
				}
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			159,
			147,
			114,
			113,
			113,
			113,
			241,
			58
		})]
		static FileDescriptor()
		{
			// Ordinals 0 to 4 follow the same order as allValues and __Enum.
			FileDescriptor.DedicatedFileEntry = new FileDescriptor("DedicatedFile", 0, 56);
			FileDescriptor.BinaryEntry = new FileDescriptor("Binary", 1, 1);
			FileDescriptor.FixedRecordEntry = new FileDescriptor("FixedRecord", 2, 2);
			FileDescriptor.VarRecordEntry = new FileDescriptor("VarRecord", 3, 4);
			FileDescriptor.FixedCycRecordEntry = new FileDescriptor("FixedCycRecord", 4, 6);
			FileDescriptor.allValues = new FileDescriptor[]
			{
				FileDescriptor.DedicatedFileEntry,
				FileDescriptor.BinaryEntry,
				FileDescriptor.FixedRecordEntry,
				FileDescriptor.VarRecordEntry,
				FileDescriptor.FixedCycRecordEntry
			};
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileDescriptor DedicatedFile
		{
			[HideFromJava]
			get
			{
				return FileDescriptor.DedicatedFileEntry;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileDescriptor Binary
		{
			[HideFromJava]
			get
			{
				return FileDescriptor.BinaryEntry;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileDescriptor FixedRecord
		{
			[HideFromJava]
			get
			{
				return FileDescriptor.FixedRecordEntry;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileDescriptor VarRecord
		{
			[HideFromJava]
			get
			{
				return FileDescriptor.VarRecordEntry;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static FileDescriptor FixedCycRecord
		{
			[HideFromJava]
			get
			{
				return FileDescriptor.FixedCycRecordEntry;
			}
		}

		/// <summary>
		/// Plain .NET mirror of the constant names in ordinal order; it carries none of the byte
		/// values.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			DedicatedFile = 0,
			Binary,
			FixedRecord,
			VarRecord,
			FixedCycRecord
		}
	}
}

/*
 * Groups four access rule bytes, for public, private, undeletable and other files, each held in a
 * FileAccessRule object. The constructor stores each argument unchanged in its holder's value
 * field. Each holder keeps a reference to the FileAccessRules that created it. All these fields
 * are public, so callers can read or replace the values after construction.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FileAccessRules : java.lang.Object
	{
		public FileAccessRule PUBLIC_FILE;

		public FileAccessRule PRIVATE_FILE;

		public FileAccessRule UNDELETABLE_FILE;

		public FileAccessRule OTHER;

		[LineNumberTable(new byte[]
		{
			159,
			139,
			109,
			233,
			59,
			108,
			108,
			108,
			172,
			108,
			108,
			108,
			108
		})]
		public FileAccessRules(byte publicAccess, byte privateAccess, byte undeletable, byte other)
		{
			int num = (int)publicAccess;
			int num2 = (int)privateAccess;
			int num3 = (int)undeletable;
			int num4 = (int)other;
			this.PUBLIC_FILE = new FileAccessRule(this);
			this.PRIVATE_FILE = new FileAccessRule(this);
			this.UNDELETABLE_FILE = new FileAccessRule(this);
			this.OTHER = new FileAccessRule(this);
			this.PUBLIC_FILE.value = (byte)num;
			this.PRIVATE_FILE.value = (byte)num2;
			this.UNDELETABLE_FILE.value = (byte)num3;
			this.OTHER.value = (byte)num4;
		}

		public class FileAccessRule : java.lang.Object
		{
			public byte value;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal FileAccessRules Owner;

			[LineNumberTable((ushort)4)]
			public FileAccessRule(FileAccessRules far)
			{
				this.Owner = far;
			}
		}
	}
}

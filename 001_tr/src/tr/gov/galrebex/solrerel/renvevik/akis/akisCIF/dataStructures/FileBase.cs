/*
 * Common base for file descriptions: it allocates a two-byte FID and a 16-byte name, and leaves
 * erisimKosulu and type at 0.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FileBase : java.lang.Object
	{
		public byte type;
		public byte[] FID;
		public byte[] name;
		public byte erisimKosulu;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 
			159, 154, 168, 108, 109
		})]
		public FileBase()
		{
			this.FID = new byte[2];
			this.name = new byte[16];
			this.erisimKosulu = 0;
		}
	}
}

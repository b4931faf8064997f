/*
 * Groups four file type codes (binary, record, ring record and TLV record), each wrapped in a
 * FileType that points back to the FileTypes that created it.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FileTypes : Object
	{
		public FileType binary;

		public FileType record;

		public FileType recordRing;

		public FileType recordTLV;

		public class FileType : Object
		{
			internal FileTypes owner;

			public byte value;

			public FileType(FileTypes ft)
			{
				owner = ft;
			}
		}

		/// <summary>
		/// Each wrapper is created here, so all four fields are non-null after construction.
		/// </summary>
		public FileTypes(byte bin, byte rec, byte recRing, byte recTLV)
		{
			binary = new FileType(this);
			record = new FileType(this);
			recordRing = new FileType(this);
			recordTLV = new FileType(this);
			binary.value = bin;
			record.value = rec;
			recordRing.value = recRing;
			recordTLV.value = recTLV;
		}
	}
}

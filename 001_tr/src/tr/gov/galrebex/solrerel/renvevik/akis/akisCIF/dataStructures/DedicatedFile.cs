/*
 * Holds one dedicated file's two-byte FID, 16-byte name, erisimKosulu byte and isSecure flag,
 * along with lists of keys, elementary files and child dedicated files, which the getters hand
 * out.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class DedicatedFile : FileBase
	{
		/// <summary>
		/// These fields hide FileBase's fields of the same names, so code holding a FileBase
		/// reference reads and writes separate base arrays.
		/// </summary>
		public byte[] FID;
		public byte[] name;
		public byte erisimKosulu;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/AkisKey;>;")]
		java.util.List keyList;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/ElementaryFile;>;")]
		java.util.List fileList;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/DedicatedFile;>;")]
		java.util.List folderList;

		public bool isSecure;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 
			159, 156, 136, 108, 109, 135, 103, 103, 
			103
		})]
		public DedicatedFile()
		{
			this.FID = new byte[2];
			this.name = new byte[16];
			this.erisimKosulu = 0;
			// All three lists start null, and the getters return the list objects themselves, so
			// callers must handle null.
			this.keyList = null;
			this.fileList = null;
			this.folderList = null;
			this.isSecure = false;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/ElementaryFile;>;")]
		public virtual java.util.List getEFs()
		{
			return this.fileList;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/AkisKey;>;")]
		public virtual java.util.List getKeys()
		{
			return this.keyList;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/DedicatedFile;>;")]
		public virtual java.util.List getDFs()
		{
			return this.folderList;
		}
	}
}

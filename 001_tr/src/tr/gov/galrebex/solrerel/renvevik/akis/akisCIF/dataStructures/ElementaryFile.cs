/*
 * Builds an elementary file's description from FCI bytes, pulling the file length out of nested
 * TLV data with TLVParser.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class ElementaryFile : FileBase
	{
		public int fileLength;
		public byte type;
		public byte[] FID;
		public byte[] name;
		public byte erisimKosulu;
		public static byte MAIN_TAG = 111;
		public static byte FILE_LENGTH_TAG = unchecked((byte)(-128));

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 
			159, 166, 232, 57, 108, 109, 231, 70, 
			104, 141, 109, 99, 143
		})]
		public ElementaryFile(byte[] fciData)
		{
			this.FID = new byte[2];
			this.name = new byte[16];
			this.erisimKosulu = 0;
			
			// Null or empty input leaves fileLength at 0. Otherwise tag 0x6F is looked up, then
			// tag 0x80 inside it, whose first two bytes form a big-endian length: 0x01 0x2C gives
			// 256 + 44 = 300.
			if(fciData != null && fciData.Length > 0)
			{
				byte[] fileControlInfo = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.TLVParser.getTagData(fciData, ElementaryFile.MAIN_TAG);
				byte[] fileLengthTag = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.TLVParser.getTagData(fileControlInfo, ElementaryFile.FILE_LENGTH_TAG);
				if(fileLengthTag != null)
					fileLength = (fileLengthTag[0] << 8) + fileLengthTag[1];
			}
			
		}

		public virtual int getFileLength()
		{
			return fileLength;
		}
	}
}

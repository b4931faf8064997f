/*
 * Holds file control information: file size, descriptor bytes, file identifier, DF name, an
 * alternate identifier, short file identifier and an ARR object. It is filled in one of two ways:
 * by parsing TLV data, or by the builder constructor and setters from caller values. When parsing,
 * the FCI template (tag 111) is looked up first and the FCP template (tag 98) only if that fails.
 * TLVParser.getTagData does every lookup, first on the outer data and then on the template body
 * kept in fileProperties. Parsing stores SFI as a plain number, while the builder constructor and
 * setSFI store it shifted left by three.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FCI : java.lang.Object
	{
		public static byte FciTemplateTag = 111;

		public static byte FcpTemplateTag = 98;

		/// <summary>
		/// Body of the FCI or FCP template found by the parsing paths, which getTagValue(byte)
		/// searches; the builder constructor never assigns it, so there it stays null.
		/// </summary>
		protected internal byte[] fileProperties;

		/// <summary>
		/// Value of tag 80 read as a two-byte number; -1 means no length is known.
		/// </summary>
		protected internal int fileLength;

		protected internal byte[] FileDescriptorBytes;

		protected internal byte[] FID;

		protected internal byte[] DFName;

		protected internal byte[] FCI_FID;

		protected internal byte SFI;

		protected internal ARR ARR;

		[LineNumberTable(new byte[]
		{
			159,
			182,
			232,
			50,
			103,
			103,
			103,
			103,
			103,
			103,
			231,
			73,
			103
		})]
		public FCI()
		{
			// Every field starts empty, with fileLength at -1 for an unknown length.
			this.fileLength = -1;
			this.FileDescriptorBytes = null;
			this.FID = null;
			this.DFName = null;
			this.FCI_FID = null;
			this.SFI = 0;
			this.ARR = null;
			this.fileProperties = null;
		}

		[LineNumberTable(new byte[]
		{
			0,
			232,
			40,
			103,
			103,
			103,
			103,
			103,
			103,
			231,
			83,
			206,
			146,
			104,
			178,
			107,
			110,
			99,
			175,
			115,
			115,
			115,
			115,
			110,
			99,
			111,
			110,
			99,
			172
		})]
		public FCI(byte[] TLVData)
		{
			this.fileLength = -1;
			this.FileDescriptorBytes = null;
			this.FID = null;
			this.DFName = null;
			this.FCI_FID = null;
			this.SFI = 0;
			this.ARR = null;
			// Null or empty input leaves the object in the same empty state as the no-argument
			// constructor.
			if (TLVData != null && TLVData.Length > 0)
			{
				// If neither template is found, every field below stays empty.
				this.fileProperties = TLVParser.getTagData(TLVData, FciTemplateTag);
				if (this.fileProperties == null)
				{
					this.fileProperties = TLVParser.getTagData(TLVData, FcpTemplateTag);
				}
				if (this.fileProperties != null)
				{
					// The (byte) literals here are the tags 80, 82, 83, 84, 87, 88 and A1 listed
					// in FCITags, written as signed bytes.
					byte[] tagData = TLVParser.getTagData(this.fileProperties, unchecked((byte)-128));
					if (tagData != null)
					{
						// Reads exactly the first two value bytes as an unsigned big-endian
						// number, so the tag needs at least two bytes; for example 01 2C gives 1 *
						// 256 + 44 = 300.
						this.fileLength = ((int)tagData[0] << 8) + (int)tagData[1];
					}
					this.FileDescriptorBytes = TLVParser.getTagData(this.fileProperties, unchecked((byte)-126));
					this.FID = TLVParser.getTagData(this.fileProperties, unchecked((byte)-125));
					this.DFName = TLVParser.getTagData(this.fileProperties, unchecked((byte)-124));
					this.FCI_FID = TLVParser.getTagData(this.fileProperties, unchecked((byte)-121));
					byte[] tagData2;
					if ((tagData2 = TLVParser.getTagData(this.fileProperties, unchecked((byte)-120))) != null)
					{
						// Keeps bits 3 to 7 of the first value byte: a byte of 40 gives (40 >> 3)
						// & 31 = 5.
						this.SFI = (byte)((int)tagData2[0] >> 3 & 31);
					}
					if ((tagData2 = TLVParser.getTagData(this.fileProperties, unchecked((byte)-95))) != null)
					{
						// ARR is built only when tag A1 is present; otherwise it stays null.
						this.ARR = new ARR(tagData2);
					}
				}
			}
		}

		public virtual int getFileLength()
		{
			return this.fileLength;
		}

		/// <summary>
		/// Returns the stored array itself, not a copy, as do the other array getters.
		/// </summary>
		public virtual byte[] getFDB()
		{
			return this.FileDescriptorBytes;
		}

		public virtual ARR getARR()
		{
			return this.ARR;
		}

		public virtual byte[] getFID()
		{
			return this.FID;
		}

		public virtual byte[] getFCI_FID()
		{
			return this.FCI_FID;
		}

		public virtual byte[] getDFName()
		{
			return this.DFName;
		}

		public virtual byte getSFI()
		{
			return (byte)((int)this.SFI);
		}

		[LineNumberTable(new byte[]
		{
			89,
			110,
			146,
			104,
			178,
			107,
			110,
			99,
			175,
			115,
			115,
			115,
			115,
			110,
			99,
			111,
			184
		})]
		public virtual void setFCI(byte[] TLVData)
		{
			// Unlike the parsing constructor, nothing is reset first: when tag 80 or 88 is absent,
			// fileLength or SFI keeps its earlier value, and when neither template is found only
			// fileProperties changes, to the lookup's result.
			if (TLVData != null && TLVData.Length > 0)
			{
				this.fileProperties = TLVParser.getTagData(TLVData, FciTemplateTag);
				if (this.fileProperties == null)
				{
					this.fileProperties = TLVParser.getTagData(TLVData, FcpTemplateTag);
				}
				if (this.fileProperties != null)
				{
					byte[] tagData = TLVParser.getTagData(this.fileProperties, unchecked((byte)-128));
					if (tagData != null)
					{
						this.fileLength = ((int)tagData[0] << 8) + (int)tagData[1];
					}
					this.FileDescriptorBytes = TLVParser.getTagData(this.fileProperties, unchecked((byte)-126));
					this.FID = TLVParser.getTagData(this.fileProperties, unchecked((byte)-125));
					this.DFName = TLVParser.getTagData(this.fileProperties, unchecked((byte)-124));
					this.FCI_FID = TLVParser.getTagData(this.fileProperties, unchecked((byte)-121));
					byte[] tagData2;
					if ((tagData2 = TLVParser.getTagData(this.fileProperties, unchecked((byte)-120))) != null)
					{
						this.SFI = (byte)((int)tagData2[0] >> 3 & 31);
					}
					// Unlike the constructor, ARR is replaced on every parse that finds a
					// template, and ARR's constructor receives null when tag A1 is missing.
					this.ARR = new ARR(TLVParser.getTagData(this.fileProperties, unchecked((byte)-95)));
				}
			}
		}

		/// <summary>
		/// Searches only the stored template body; on an object made by the builder constructor,
		/// fileProperties is null and is passed to TLVParser as such.
		/// </summary>
		[LineNumberTable((ushort)224)]
		public virtual byte[] getTagValue(byte tag)
		{
			int num = (int)tag;
			return TLVParser.getTagData(this.fileProperties, (byte)num);
		}

		/// <summary>
		/// Builds the record from caller values instead of TLV data. The caller must give a fid, or
		/// else both a dfName and a non-zero sfi, or RuntimeException is thrown: fid null, dfName
		/// given, sfi 0 is rejected, while fid null, dfName given, sfi 3 is accepted.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			117,
			100,
			232,
			159,
			181,
			103,
			103,
			103,
			103,
			103,
			103,
			231,
			160,
			70,
			109,
			144,
			100,
			103,
			104,
			142,
			112,
			99,
			109,
			144,
			100,
			110,
			146,
			100,
			110,
			146,
			99,
			106,
			105,
			138,
			112
		})]
		public FCI(int fileLen, FDB fdb, byte[] fid, byte[] dfName, byte[] fci_fid, byte sfi, ARR arr)
		{
			int num = (int)sfi;
			this.fileLength = -1;
			this.FileDescriptorBytes = null;
			this.FID = null;
			this.DFName = null;
			this.FCI_FID = null;
			this.SFI = 0;
			this.ARR = null;
			if (dfName == null && fid == null || (num == 0 && fid == null))
			{
				string text = "Invalid parameter";
				throw new RuntimeException(text);
			}
			// A zero or negative fileLen leaves fileLength at -1.
			if (fileLen > 0)
			{
				this.fileLength = fileLen;
			}
			if (fdb.toByteArray() != null)
			{
				this.FileDescriptorBytes = fdb.toByteArray();
			}
			else
			{
				string text2 = "Invalid parameter";
				throw new RuntimeException(text2);
			}
			if (fid != null)
			{
				// Each byte array is copied, so later changes to the caller's array do not reach
				// this object; a null argument leaves its field null.
				this.FID = new byte[fid.Length];
				ByteCodeHelper.arraycopy_primitive_1(fid, 0, this.FID, 0, fid.Length);
			}
			if (dfName != null)
			{
				this.DFName = new byte[dfName.Length];
				ByteCodeHelper.arraycopy_primitive_1(dfName, 0, this.DFName, 0, dfName.Length);
			}
			if (fci_fid != null)
			{
				this.FCI_FID = new byte[fci_fid.Length];
				ByteCodeHelper.arraycopy_primitive_1(fci_fid, 0, this.FCI_FID, 0, fci_fid.Length);
			}
			// Stored shifted left by three and cut to a byte, so only 1 to 31 keep all their bits:
			// 5 becomes 40, while 32 becomes 0.
			if (num != 0)
			{
				this.SFI = (byte)(num << 3);
			}
			if (arr.toByteArray() != null)
			{
				// The ARR instance itself is kept, not a copy.
				this.ARR = arr;
			}
			else
			{
				string text3 = "Invalid parameter";
				throw new RuntimeException(text3);
			}
		}

		public virtual void setFileLength(int length)
		{
			this.fileLength = length;
		}

		[LineNumberTable(new byte[]
		{
			127,
			108
		})]
		public virtual void setFDB(FDB fdb)
		{
			// Keeps the serialized bytes, not the FDB object.
			this.FileDescriptorBytes = fdb.toByteArray();
		}

		[LineNumberTable(new byte[]
		{
			160,
			71,
			109,
			114
		})]
		public virtual void setFID(byte[] fid)
		{
			// fid must be non-null, since its Length is read.
			this.FID = new byte[fid.Length];
			ByteCodeHelper.arraycopy_primitive_1(fid, 0, this.FID, 0, fid.Length);
		}

		[LineNumberTable(new byte[]
		{
			160,
			80,
			109,
			114
		})]
		public virtual void setDFName(byte[] name)
		{
			this.DFName = new byte[name.Length];
			ByteCodeHelper.arraycopy_primitive_1(name, 0, this.DFName, 0, name.Length);
		}

		[LineNumberTable(new byte[]
		{
			160,
			89,
			109,
			114
		})]
		public virtual void setFCI_FID(byte[] fci_fid)
		{
			this.FCI_FID = new byte[fci_fid.Length];
			ByteCodeHelper.arraycopy_primitive_1(fci_fid, 0, this.FCI_FID, 0, fci_fid.Length);
		}

		public virtual void setSFI(byte sfi)
		{
			int num = (int)sfi;
			// Same shifted form as the builder constructor: setSFI(2) stores 16.
			this.SFI = (byte)(num << 3);
		}

		public virtual void setARR(ARR arr)
		{
			this.ARR = arr;
		}

		/// <summary>
		/// Searches caller-supplied TLV data instead of fileProperties and leaves this object's
		/// state untouched.
		/// </summary>
		[LineNumberTable((ushort)228)]
		public virtual byte[] getTagValue(byte[] TLVData, byte tag)
		{
			int num = (int)tag;
			return TLVParser.getTagData(TLVData, (byte)num);
		}
	}
}

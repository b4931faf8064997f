/*
 * Holds a two-byte FID and record number for the contact-based side, the contactless side, or
 * both, and converts between that object and a tagged byte layout. Each block is five bytes: tag
 * 0xCB or 0xCC, a length byte, two FID bytes and the record number. The constructors fill one side
 * or both. toByteArray emits a single block when tag holds a one-sided tag, or a ten-byte,
 * contact-based-first pair when tag is 0.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class ARR : java.lang.Object
	{
		const byte ContactBasedTag = 0xCB;
		const byte ContactlessTag = 0xCC;
		const byte ArrLength = 3;

		/// <summary>
		/// Set only for one-sided objects; when it stays 0, toByteArray uses the ten-byte layout.
		/// </summary>
		byte tag;
		byte len;
		byte[] fidCB;
		byte[] fidCL;
		byte recordNumberCB;
		byte recordNumberCL;
		[LineNumberTable(new byte[] { 
			114, 109, 135, 106, 106, 106, 107, 107, 
			143, 106, 106, 107, 107, 175, 104, 101, 
			106, 107, 107, 106, 101, 106, 107, 107, 
			139
		})]
		public virtual byte[] toByteArray()
		{
			byte[] data;
			// 0xCB and 0xCC are negative as sbyte, so a one-sided object takes this branch, while
			// tag 0 falls through to the ten-byte form.
			if((sbyte)tag < 0)
			{
				data = new byte[5];
				// The contact-based fields are written when recordNumberCB, read as signed, is 1
				// to 127; otherwise the contactless fields are used. Example: ARR(false,
				// {0x01,0x02}, 5) yields CB 03 01 02 05.
				if((sbyte)recordNumberCB > 0)
				{
					data[0] = tag;
					data[1] = len;
					data[2] = fidCB[0];
					data[3] = fidCB[1];
					data[4] = recordNumberCB;
				}
				else
				{
					data[0] = tag;
					data[1] = len;
					data[2] = fidCL[0];
					data[3] = fidCL[1];
					data[4] = recordNumberCL;
				}
			}
			else
			{
				data = new byte[10];
				data[0] = ContactBasedTag;
				data[1] = len;
				data[2] = fidCB[0];
				data[3] = fidCB[1];
				data[4] = recordNumberCB;
				data[5] = ContactlessTag;
				data[6] = len;
				data[7] = fidCL[0];
				data[8] = fidCL[1];
				data[9] = recordNumberCL;
			}
			return data;
		}

		/// <summary>
		/// Returns the stored array itself, which is null when that side was never set.
		/// </summary>
		public virtual byte[] getContactBasedFID()
		{
			return fidCB;
		}

		public virtual byte[] getContactlessFID()
		{
			return fidCL;
		}

		public virtual byte getContactBasedRecordNo()
		{
			return recordNumberCB;
		}

		public virtual byte getContactlessRecordNo()
		{
			return recordNumberCL;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 
			14, 232, 16, 103, 231, 112, 104, 103, 
			105, 108, 107, 107, 110, 106, 105, 108, 
			107, 107, 142, 105, 103, 108, 107, 107, 
			137, 108, 107, 107, 108, 103, 108, 107, 
			107, 137, 108, 107, 107, 170
		})]
		public ARR(byte[] arrData)
		{
			this.tag = 0;
			this.len = ArrLength;
			// Lengths other than 5 or 10, or a first byte that matches neither tag, leave both
			// FIDs null and tag 0. The input's length byte is never read, and len stays 3.
			if(arrData.Length == 5)
			{
				if(arrData[0] == ContactBasedTag)
				{
					tag = arrData[0];
					fidCB = new byte[2];
					fidCB[0] = arrData[2];
					fidCB[1] = arrData[3];
					recordNumberCB = arrData[4];
				}
				else if(arrData[0] == ContactlessTag)
				{
					tag = arrData[0];
					fidCL = new byte[2];
					fidCL[0] = arrData[2];
					fidCL[1] = arrData[3];
					recordNumberCL = arrData[4];
				}
			}
			else if(arrData.Length == 10)
			{
				// tag stays 0 here, so toByteArray writes both blocks contact-based first; a
				// contactless-first input comes back with its halves swapped.
				if(arrData[0] == ContactBasedTag)
				{
					fidCB = new byte[2];
					fidCB[0] = arrData[2];
					fidCB[1] = arrData[3];
					recordNumberCB = arrData[4];
					fidCL = new byte[2];
					fidCL[0] = arrData[7];
					fidCL[1] = arrData[8];
					recordNumberCL = arrData[9];
				}
				else if(arrData[0] == ContactlessTag)
				{
					fidCL = new byte[2];
					fidCL[0] = arrData[2];
					fidCL[1] = arrData[3];
					recordNumberCL = arrData[4];
					fidCB = new byte[2];
					fidCB[0] = arrData[7];
					fidCB[1] = arrData[8];
					recordNumberCB = arrData[9];
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 
			159, 113, 101, 232, 159, 155, 103, 231, 
			160, 101, 99, 108, 104, 107, 107, 137, 
			108, 104, 107, 107, 135
		})]
		public ARR(bool isContactless, byte[] fid, byte recordNumber)
		{
			this.tag = 0;
			this.len = ArrLength;
			if(isContactless)
			{
				fidCL = new byte[2];
				this.tag = ContactlessTag;
				fidCL[0] = fid[0];
				fidCL[1] = fid[1];
				recordNumberCL = recordNumber;
			}
			else
			{
				fidCB = new byte[2];
				this.tag = ContactBasedTag;
				fidCB[0] = fid[0];
				fidCB[1] = fid[1];
				recordNumberCB = recordNumber;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 
			159, 105, 135, 232, 159, 122, 103, 231, 
			160, 134, 108, 107, 107, 135, 108, 107, 
			107, 103
		})]
		public ARR(byte[] fidCB, byte recordNumberCB, byte[] fidCL, byte recordNumberCL)
		{
			// Only the first two bytes of each FID are copied. tag stays 0, which selects the
			// ten-byte form on output.
			this.tag = 0;
			this.len = ArrLength;
			this.fidCB = new byte[2];
			this.fidCB[0] = fidCB[0];
			this.fidCB[1] = fidCB[1];
			this.recordNumberCB = recordNumberCB;
			this.fidCL = new byte[2];
			this.fidCL[0] = fidCL[0];
			this.fidCL[1] = fidCL[1];
			this.recordNumberCL = recordNumberCL;
		}
	}
}

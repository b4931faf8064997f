/*
 * Holds a symmetric key object, made of an SDOHeader plus a 16-byte MAC key and a 16-byte
 * encryption key, and builds the byte strings that store or change it. CreateSDOHeaderList encodes
 * the header either with its values or as a header list of tags and lengths only, then patches the
 * one-byte length fields once the content is written. SDOUpdate encodes one of the two key values.
 * Both methods need the keys that are set through the three-argument constructor.
 */
using System;

using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class SymmetricKey : java.lang.Object
	{
		public SDOHeader header;

		private byte[] KMac;

		private byte[] KEnc;

		/// <summary>
		/// The keys stay null here, so CreateSDOHeaderList rejects an object made this way.
		/// </summary>
		public SymmetricKey()
		{
			this.header = new SDOHeader();
			this.KMac = null;
			this.KEnc = null;
		}

		/// <summary>
		/// Both keys must be exactly 16 bytes long, but the header is stored as given with no null
		/// check.
		/// </summary>
		public SymmetricKey(SDOHeader mHdr, byte[] kmac, byte[] kenc)
		{
			this.header = mHdr;
			if (kenc == null || kmac == null)
			{
				throw new RuntimeException("Invalid parameter");
			}
			if (kenc.Length != 16 || kmac.Length != 16)
			{
				throw new RuntimeException("Invalid parameter");
			}
			this.KMac = kmac;
			this.KEnc = kenc;
		}

		/// <summary>
		/// With op true, the output starts with the key tag pair and holds each value. For a
		/// two-byte name, a try count of 3, five access bytes and no optional parts, the result is
		/// 20 bytes, with the header length byte at 14 and byte 3 at 16. With op false, the output
		/// starts with tag 77 and a length, lists only tags and lengths, and ends with the key tags
		/// and their lengths; the same header then gives 22 bytes, with byte 1 set to 20 and byte 5
		/// set to 16.
		/// </summary>
		public virtual byte[] CreateSDOHeaderList(KeyType keyType, bool op)
		{
			int num;
			if (op)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			int num2 = 0;
			byte[] array = new byte[256];
			if (this.KEnc == null || this.KMac == null || this.header.access == null)
			{
				throw new RuntimeException("Invalid parameter");
			}
			if (this.header.maxTryCount == -1)
			{
				throw new RuntimeException("Invalid parameter");
			}
			if (num == 0)
			{
				array[num2++] = 77;
				array[num2++] = 0;
			}
			if (keyType == KeyType.SymmetricKey)
			{
				array[num2++] = 191;
				array[num2++] = 138;
			}
			else
			{
				throw new RuntimeException("Invalid parameter");
			}
			array[num2++] = this.header.keyID;
			array[num2++] = 0;
			array[num2++] = 160;
			// Records where the header length byte sits, so it can be filled once the optional
			// elements are known.
			int num3;
			num3 = num2;
			array[num2++] = 0;
			if (this.header.name != null)
			{
				array[num2++] = 132;
				array[num2++] = (byte)this.header.name.Length;
				if (num != 0)
				{
					Array.Copy(this.header.name, 0, array, num2, this.header.name.Length);
					num2 += this.header.name.Length;
				}
			}
			array[num2++] = 154;
			array[num2++] = 1;
			if (num != 0)
			{
				array[num2++] = (byte)this.header.maxTryCount;
			}
			// The usage count and length are written only when they are not -1. Every length is
			// written as a single byte.
			if (this.header.maxUsageCount != -1)
			{
				array[num2++] = 156;
				array[num2++] = 2;
				if (num != 0)
				{
					array[num2++] = (byte)(this.header.maxUsageCount >> 8);
					array[num2++] = (byte)this.header.maxUsageCount;
				}
			}
			if (this.header.len != -1)
			{
				array[num2++] = 128;
				array[num2++] = 2;
				if (num != 0)
				{
					array[num2++] = (byte)(this.header.len >> 8);
					array[num2++] = (byte)this.header.len;
				}
			}
			array[num2++] = 161;
			if (num != 0)
			{
				int num4 = this.header.access.toByteArray().Length;
				array[num2++] = (byte)num4;
				Array.Copy(this.header.access.toByteArray(), 0, array, num2, num4);
				num2 += num4;
			}
			else if (this.header.access.toByteArray().Length == 5)
			{
				array[num2++] = 2;
				array[num2++] = this.header.access.toByteArray()[0];
				array[num2++] = 3;
			}
			else
			{
				array[num2++] = 4;
				array[num2++] = 203;
				array[num2++] = 3;
				array[num2++] = 204;
				array[num2++] = 3;
			}
			if (this.header.berTLVInfo != null)
			{
				array[num2++] = 165;
				array[num2++] = (byte)this.header.berTLVInfo.Length;
				if (num != 0)
				{
					Array.Copy(this.header.berTLVInfo, 0, array, num2, this.header.berTLVInfo.Length);
					num2 += this.header.berTLVInfo.Length;
				}
			}
			if (this.header.info != null)
			{
				array[num2++] = 133;
				array[num2++] = (byte)this.header.info.Length;
				if (num != 0)
				{
					Array.Copy(this.header.info, 0, array, num2, this.header.info.Length);
					num2 += this.header.info.Length;
				}
			}
			array[num3] = (byte)(num2 - num3 - 1);
			if (num == 0)
			{
				array[num2++] = 162;
				array[num2++] = 4;
				array[num2++] = 145;
				array[num2++] = (byte)this.KEnc.Length;
				array[num2++] = 144;
				array[num2++] = (byte)this.KMac.Length;
				// Byte 5 is the key object's length byte, which sits two bytes later here because
				// of the 77 prefix.
				array[1] = (byte)(num2 - 2);
				array[5] = (byte)((sbyte)array[1] - 4);
			}
			else
			{
				array[3] = (byte)(num2 - 4);
			}
			byte[] array2 = new byte[num2];
			Array.Copy(array, 0, array2, 0, num2);
			return array2;
		}

		/// <summary>
		/// Tag -112 (signed 144) writes the MAC key and tag -111 (signed 145) writes the encryption
		/// key, while any other tag gives only the framing with empty content. For a 16-byte key
		/// the result is 24 bytes, with byte 5 at 18 and byte 3 at 20.
		/// </summary>
		public virtual byte[] SDOUpdate(int tag)
		{
			int num = 0;
			byte[] array = new byte[512];
			array[num++] = 191;
			array[num++] = 138;
			array[num++] = this.header.keyID;
			array[num++] = 0;
			array[num++] = 162;
			array[num++] = 0;
			if (tag == -112)
			{
				array[num++] = 144;
				array[num++] = (byte)this.KMac.Length;
				Array.Copy(this.KMac, 0, array, num, this.KMac.Length);
				num += this.KMac.Length;
			}
			else if (tag == -111)
			{
				array[num++] = 145;
				array[num++] = (byte)this.KEnc.Length;
				Array.Copy(this.KEnc, 0, array, num, this.KEnc.Length);
				num += this.KEnc.Length;
			}
			array[5] = (byte)(num - 6);
			array[3] = (byte)(num - 4);
			byte[] array2 = new byte[num];
			Array.Copy(array, 0, array2, 0, num);
			return array2;
		}
	}
}

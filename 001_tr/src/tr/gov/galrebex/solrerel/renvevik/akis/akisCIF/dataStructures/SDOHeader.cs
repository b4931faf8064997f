/*
 * Reads and holds the header attributes of a stored key object: its id, name, try and usage
 * counters, non-repudiation flag, length, access rules and extra info. CreateHeaderFromSDO checks
 * the key-type and header tag bytes, then walks tag-length-value elements from offset 6 and keeps
 * only the fields that apply to that key type. Bytes are compared as signed values, so -118 is
 * Tags.SymmKey (138) and -96 is Tags.KeyHeader (160). SymmetricKey reads this header when it
 * builds its own encodings.
 */
using System;

using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class SDOHeader : java.lang.Object
	{
		public byte keyID;

		public byte[] name;

		public int maxTryCount;

		public int remTryCount;

		public int maxUsageCount;

		public int remUsageCount;

		public int nonRepFlag;

		public int len;

		public ARR access;

		public byte[] berTLVInfo;

		public byte[] info;

		public SDOHeader()
		{
			this.keyID = 0;
			this.name = null;
			this.maxTryCount = 0;
			this.remTryCount = 0;
			this.maxUsageCount = 0;
			this.remUsageCount = 0;
			// A value of -1 marks nonRepFlag and len as absent, while zero counts are real values.
			this.nonRepFlag = -1;
			this.len = -1;
			this.access = null;
			this.berTLVInfo = null;
			this.info = null;
		}

		/// <summary>
		/// Reads the one-byte length that follows the tag at i. The byte is read as signed, so any
		/// length byte above 127 fails, and so does a length that runs past the end of the array;
		/// for an sdo of length 10 and an i of 6 the limit is 2.
		/// </summary>
		private static int ElementLength(byte[] sdo, int i)
		{
			if (i + 1 >= sdo.Length)
			{
				throw new RuntimeException("Invalid parameter");
			}
			int num = (int)((sbyte)sdo[i + 1]);
			if (num < 0 || num > sdo.Length - i - 2)
			{
				throw new RuntimeException("Invalid parameter");
			}
			return num;
		}

		private static void CheckValueLength(int len, int min)
		{
			if (len < min)
			{
				throw new RuntimeException("Invalid parameter");
			}
		}

		/// <summary>
		/// Byte 1 picks the key type, byte 2 is the id, and byte 4 must be the header tag. Bytes 0,
		/// 3 and 5 are not checked, and a field keeps its earlier value when no element sets it.
		/// </summary>
		public virtual void CreateHeaderFromSDO(byte[] sdo)
		{
			if (sdo == null || sdo.Length < 5)
			{
				throw new RuntimeException("Invalid parameter");
			}
			KeyType keyType;
			if ((sbyte)sdo[1] == -118)
			{
				keyType = KeyType.SymmetricKey;
			}
			else if ((sbyte)sdo[1] == -112)
			{
				keyType = KeyType.PrivateRsaKey;
			}
			else if ((sbyte)sdo[1] == -96)
			{
				keyType = KeyType.PublicRsaKey;
			}
			else if ((sbyte)sdo[1] == -127)
			{
				keyType = KeyType.PinKey;
			}
			else
			{
				throw new RuntimeException("Invalid parameter");
			}
			if ((sbyte)sdo[4] != -96)
			{
				throw new RuntimeException("Invalid parameter");
			}
			this.keyID = (byte)(sbyte)sdo[2];
			int i = 6;
			// Unknown tags are skipped by their length. An element with length 0 still moves the
			// position forward two bytes, so the loop always ends.
			while (i < sdo.Length)
			{
				int elementLen = ElementLength(sdo, i);
				switch ((sbyte)sdo[i])
				{
				case -124:
					this.name = new byte[elementLen];
					Array.Copy(sdo, i + 2, this.name, 0, elementLen);
					break;
				// Try counts are kept only for symmetric and PIN keys, and the non-repudiation
				// flag only for private RSA keys. For other key types the element is skipped.
				case -102:
					if (keyType == KeyType.SymmetricKey || keyType == KeyType.PinKey)
					{
						CheckValueLength(elementLen, 1);
						this.maxTryCount = (int)((sbyte)sdo[i + 2]);
					}
					break;
				case -101:
					if (keyType == KeyType.SymmetricKey || keyType == KeyType.PinKey)
					{
						CheckValueLength(elementLen, 1);
						this.remTryCount = (int)((sbyte)sdo[i + 2]);
					}
					break;
				case -100:
					CheckValueLength(elementLen, 2);
					// Two bytes, high byte first, e.g. 0x01 0x02 gives 258. The high byte is read as
					// signed.
					this.maxUsageCount = (int)((sbyte)sdo[i + 2]) * 256 + (int)sdo[i + 3];
					break;
				case -99:
					CheckValueLength(elementLen, 2);
					this.remUsageCount = (int)((sbyte)sdo[i + 2]) * 256 + (int)sdo[i + 3];
					break;
				case -98:
					if (keyType == KeyType.PrivateRsaKey)
					{
						CheckValueLength(elementLen, 1);
						this.nonRepFlag = (int)((sbyte)sdo[i + 2]);
					}
					break;
				case -128:
					CheckValueLength(elementLen, 2);
					this.len = (int)((sbyte)sdo[i + 2]) * 256 + (int)sdo[i + 3];
					break;
				case -95:
					byte[] dest = new byte[elementLen];
					Array.Copy(sdo, i + 2, dest, 0, elementLen);
					this.access = new ARR(dest);
					break;
				case -91:
					this.berTLVInfo = new byte[elementLen];
					Array.Copy(sdo, i + 2, this.berTLVInfo, 0, elementLen);
					break;
				case -123:
					this.info = new byte[elementLen];
					Array.Copy(sdo, i + 2, this.info, 0, elementLen);
					break;
				}
				i = elementLen + i + 2;
			}
		}

		/// <summary>
		/// Leaves remTryCount and remUsageCount at 0. The round trip through sbyte keeps the bits
		/// of id unchanged.
		/// </summary>
		public SDOHeader(byte id, byte[] name, int maxTryCount, int maxUsageCount, int nonRepFlag, int len, ARR access, byte[] berTLVInfo, byte[] info)
		{
			int num = (int)((sbyte)id);
			this.keyID = (byte)num;
			this.name = name;
			this.maxTryCount = maxTryCount;
			this.maxUsageCount = maxUsageCount;
			this.nonRepFlag = nonRepFlag;
			this.len = len;
			this.access = access;
			this.berTLVInfo = berTLVInfo;
			this.info = info;
		}
	}
}

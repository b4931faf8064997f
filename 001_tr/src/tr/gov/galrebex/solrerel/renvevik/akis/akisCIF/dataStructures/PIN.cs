/*
 * Builds and parses byte strings of tag-length-value items for a PIN object. CreateSDOHeaderList
 * lays out fields taken from the SDOHeader; SDOUpdate and the static UpdatePIN lay out the PIN
 * bounds and values; CreateKeyFromSDO reads header data or PIN bounds back from such a string.
 * Each builder writes into a fixed scratch array, fills in the enclosing length bytes once the
 * contents are known, and returns a copy trimmed to the bytes written. Every length is stored as a
 * single byte. The instance builders read header, pin and pen, so these must be set first,
 * normally through the five-argument constructor.
 */
namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
    public class PIN : java.lang.Object
    {
        public SDOHeader header = null;
        /// <summary>
        /// These bounds are written by SDOUpdate and read back by CreateKeyFromSDO. A value of 0xFF
        /// reads as -1 through the signed cast, and CreateSDOHeaderList then rejects the object.
        /// </summary>
        internal byte minPinLen = 4;
		internal byte maxPinLen = 16;
		/// <summary>
		/// These are the PIN value bytes. The five-argument constructor refuses null or more than
		/// 16 bytes; pen is optional, may hold up to 32 bytes, and adds a 0xC0 item only when it is
		/// present.
		/// </summary>
		internal byte[] pin = null;
		internal byte[] pen = null;
		/// <param name="op">TRUE for Put Data and False for Get Data</param>
		/// <returns>SDO header list</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual byte[] CreateSDOHeaderList(bool op)
		{
			// In put mode (op true) each item carries its value bytes. In get mode only tags and
			// lengths are written, wrapped in an extra outer 0x4D item and followed by a 0x7F41
			// block that lists the PIN length items.
			int put = op ? 1 : 0;
			int index = 0;
			byte[] data = new byte[256];
			// header.access and pin must be set, and maxTryCount and both PIN bounds must not be
			// -1; otherwise the call throws before it writes anything.
			if (header.access == null || pin == null)
			{
				java.lang.RuntimeException e = new java.lang.RuntimeException("Invalid parameter");
				((java.lang.Throwable)e).fillInStackTrace();
				throw e;
			}
			if (header.maxTryCount == -1 || (sbyte)maxPinLen == -1 || (sbyte)minPinLen == -1)
			{
				java.lang.RuntimeException e_2 = new java.lang.RuntimeException("Invalid parameter");
				((java.lang.Throwable)e_2).fillInStackTrace();
				throw e_2;
			}
			if (put == 0)
			{
				data[index++] = 77;
				data[index++] = 0;
			}
			data[index++] = unchecked((byte)(0xbf));
			data[index++] = unchecked((byte)(0x81));
			data[index++] = (byte)header.keyID;
			data[index++] = 0;
			data[index++] = unchecked((byte)(0xa0));
			// pos remembers where the length byte of the 0xA0 item sits, so it can be filled in at
			// the end once all of that item's contents are written.
			int pos = (sbyte)index;
			data[index++] = 0;
			if (header.name != null)
			{
				data[index++] = unchecked((byte)(0x84));
				data[index++] = (byte)(sbyte)header.name.Length;
				if (put != 0)
				{
					java.lang.System.arraycopy(header.name, 0, data, index, header.name.Length);
					index += header.name.Length;
				}
			}
			data[index++] = unchecked((byte)(0x9a));
			data[index++] = 1;
			if (put != 0)
			{
				data[index++] = (byte)(sbyte)header.maxTryCount;
			}
			if (header.maxUsageCount != -1)
			{
				data[index++] = unchecked((byte)(0x9c));
				data[index++] = 2;
				if (put != 0)
				{
					data[index++] = (byte)(sbyte)(header.maxUsageCount >> 8);
					data[index++] = (byte)(sbyte)header.maxUsageCount;
				}
			}
			if (header.len != -1)
			{
				data[index++] = unchecked((byte)(0x80));
				data[index++] = 2;
				if (put != 0)
				{
					data[index++] = (byte)(sbyte)(header.len >> 8);
					data[index++] = (byte)(sbyte)header.len;
				}
			}
			// In get mode, an access array of 5 bytes yields a two-byte value made of its first
			// byte and 3. An access array of any other length yields a fixed four-byte value.
			data[index++] = unchecked((byte)(0xa1));
			if (put != 0)
			{
				int access_len = header.access.toByteArray().Length;
				data[index++] = (byte)(sbyte)access_len;
				java.lang.System.arraycopy(header.access.toByteArray(), 0, data, index, access_len);
				index += access_len;
			}
			else if (header.access.toByteArray().Length == 5)
			{
				data[index++] = 2;
				data[index++] = (byte)(sbyte)header.access.toByteArray()[0];
				data[index++] = 3;
			}
			else
			{
				data[index++] = 4;
				data[index++] = unchecked((byte)(0xcb));
				data[index++] = 3;
				data[index++] = unchecked((byte)(0xcc));
				data[index++] = 3;
			}
			if (header.berTLVInfo != null)
			{
				data[index++] = unchecked((byte)(0xa5));
				data[index++] = (byte)(sbyte)header.berTLVInfo.Length;
				if (put != 0)
				{
					java.lang.System.arraycopy(header.berTLVInfo, 0, data, index, header.berTLVInfo.Length);
					index += header.berTLVInfo.Length;
				}
			}
			if (header.info != null)
			{
				data[index++] = unchecked((byte)(0x85));
				data[index++] = (byte)(sbyte)header.info.Length;
				if (put != 0)
				{
					java.lang.System.arraycopy(header.info, 0, data, index, header.info.Length);
					index += header.info.Length;
				}
			}
			// This back-patches the 0xA0 length to count everything written after its own length
			// byte.
			data[pos] = (byte)(sbyte)(index - pos - 1);
			if (put == 0)
			{
				data[index++] = unchecked((byte)(0x7f));
				data[index++] = 0x41;
				pos = (sbyte)index++;
				data[index++] = unchecked((byte)(0x80));
				data[index++] = 1;
				data[index++] = unchecked((byte)(0x81));
				data[index++] = 1;
				data[index++] = unchecked((byte)(0x82));
				data[index++] = (byte)(pin).Length;
				if (pen != null)
				{
					data[index++] = unchecked((byte)(0xc0));
					data[index++] = (byte)pen.Length;
				}
				// data[1] counts everything after the leading 0x4D and its length byte. data[5],
				// the length of the 0xBF81 item, is four less, because that item's tag, key and
				// length bytes sit inside data[1]'s span.
				data[1] = (byte)(sbyte)(index - 2);
				data[5] = (byte)(sbyte)((sbyte)data[1] - 4);
				data[pos] = (byte)(sbyte)(index - pos - 1);
			}
			else
			{
				// Put mode has no outer wrapper, so the 0xBF81 length at data[3] counts everything
				// after byte 3.
				data[3] = (byte)(sbyte)(index - 4);
			}
			byte[] createList = new byte[index];
			java.lang.System.arraycopy(data, 0, createList, 0, index);
			return createList;
		}
		/// <summary>
		/// Emits a 0xBF81 item keyed by header.keyID that holds one 0x7F41 block with the max
		/// length, the min length, the pin and, if set, the pen. Example: a 4-byte pin with no pen
		/// ends at index 19, so data[6] becomes 12 and data[3] becomes 15.
		/// </summary>
		public virtual byte[] SDOUpdate()
		{
			int index = 0;
			byte[] data = new byte[512];
			data[index++] = unchecked((byte)(0xbf));
			data[index++] = unchecked((byte)(0x81));
			data[index++] = (byte)header.keyID;
			data[index++] = 0;
			data[index++] = 0x7f;
			data[index++] = 0x41;
			data[index++] = 0;
			data[index++] = unchecked((byte)(0x80));
			data[index++] = 1;
			data[index++] = (byte)(sbyte)maxPinLen;
			data[index++] = unchecked((byte)(0x81));
			data[index++] = 1;
			data[index++] = (byte)(sbyte)minPinLen;
			data[index++] = unchecked((byte)(0x82));
			data[index++] = (byte)(pin).Length;
			java.lang.System.arraycopy(pin, 0, data, index, pin.Length);
			index += pin.Length;
			if (pen != null)
			{
				data[index++] = unchecked((byte)(0xc0));
				data[index++] = (byte)pen.Length;
				java.lang.System.arraycopy(pen, 0, data, index, pen.Length);
				index += (sbyte)pen.Length;
			}
			data[6] = (byte)(sbyte)(index - 7);
			data[3] = (byte)(sbyte)(index - 4);
			byte[] send = new byte[index];
			java.lang.System.arraycopy(data, 0, send, 0, index);
			return send;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PIN()
		{
			// Gives the object a fresh empty header but leaves pin null, so CreateSDOHeaderList
			// throws and SDOUpdate fails on the null pin until pin is assigned.
			this.header = new SDOHeader();
			minPinLen = 4;
			maxPinLen = 16;
			pin = null;
			pen = null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void CreateKeyFromSDO(byte[] sdo)
		{
			// Only a string starting with 0xBF 0x81 is accepted. If byte 4 is 0xA0, the whole
			// string goes to the header parser. Otherwise, when byte 5 is 0x41, parsing starts at
			// byte 7 and reads the one-byte value of a leading 0x80 item into maxPinLen, then a
			// 0x81 item into minPinLen. pin and pen are never read.
			if (sdo[0] != 0xbf || sdo[1] != 0x81)
			{
				java.lang.RuntimeException e = new java.lang.RuntimeException("Invalid parameter");
				((java.lang.Throwable)e).fillInStackTrace();
				throw e;
			}
			int position = 4;
			if (sdo[position] == 0xa0)
			{
				header.CreateHeaderFromSDO(sdo);
			}
			else if ((sbyte)sdo[position + 1] == 0x41)
			{
				position += 3;
				if (sdo[position] == 0x80)
				{
					maxPinLen = (byte)(sbyte)sdo[position + 2];
					position += (sbyte)sdo[position + 1] + 2;
				}
				if (sdo[position] == 0x81)
				{
					minPinLen = (byte)(sbyte)sdo[position + 2];
					position += (sbyte)sdo[position + 1];
				}
			}
		}
		/// <param name="pinNo">PIN no</param>
		/// <param name="newPIN">new PIN</param>
		public static byte[] UpdatePIN(byte pinNo, byte[] newPIN)
		{
			// Builds the same 0xBF81/0x7F41 layout with only the 0x82 PIN item, keyed by pinNo.
			// Example: a 4-byte newPIN gives a 13-byte result with ret[8]=4, ret[6]=6 and
			// ret[3]=9.
			int pinno = (sbyte)pinNo;
			byte[] data = new byte[]{unchecked((byte)(0xbf)), unchecked((byte)(0x81)), (byte)pinno, (byte)0x00, unchecked((byte)(0x7f)), (byte)0x41, (byte)0x00, unchecked((byte)(0x82)), (byte)0x00};
			byte[] ret = new byte[data.Length + newPIN.Length];
			java.lang.System.arraycopy(data, 0, ret, 0, data.Length);
			java.lang.System.arraycopy(newPIN, 0, ret, data.Length, newPIN.Length);
			ret[8] = (byte)(sbyte)newPIN.Length;
			ret[6] = (byte)(sbyte)(newPIN.Length + 2);
			ret[3] = (byte)(sbyte)(newPIN.Length + 5);
			return ret;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PIN(SDOHeader header, byte minPinLen, byte maxPinLen, byte[] pin, byte[] pen)
		{
			// The signed round trip leaves the byte values unchanged. header is stored as given.
			int minPinLength = (sbyte)minPinLen;
			int maxPinLength = (sbyte)maxPinLen;
			this.header = header;
			this.minPinLen = (byte)minPinLength;
			this.maxPinLen = (byte)maxPinLength;
			if (pin == null)
			{
				java.lang.RuntimeException e = new java.lang.RuntimeException("Invalid parameter");
				((java.lang.Throwable)e).fillInStackTrace();
				throw e;
			}
			if (pin.Length > 16 || pen != null && pen.Length > 32)
			{
				java.lang.RuntimeException e_5 = new java.lang.RuntimeException("Invalid parameter");
				((java.lang.Throwable)e_5).fillInStackTrace();
				throw e_5;
			}
			this.pin = pin;
			this.pen = pen;
		}
	}
}

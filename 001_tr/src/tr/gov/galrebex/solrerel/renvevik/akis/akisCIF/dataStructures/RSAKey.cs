/*
 * Holds the parts of an RSA key together with an SDOHeader, and turns them into byte lists and
 * templates, or reads them back from received bytes. The constructors set up a public key (n, e,
 * CHR, CHA) or a private CRT key (p, q, dP, dQ, Qinv, n), padding odd-length parts to an even
 * length with a leading zero. CreateSDOHeaderList writes the header block and, for op false, a key
 * template with tags and BER lengths only. SDOUpdate wraps the bytes of one part, chosen by tag,
 * in its own object. CreateKeyFromSDO reads either a header or one public part from such an
 * object.
 */
namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class RSAKey : global::java.lang.Object
	{
		/// <summary>
		/// Gives keyID, name, maxUsageCount, nonRepFlag, len, access, berTLVInfo and info to
		/// CreateSDOHeaderList and keyID to SDOUpdate. The default constructor makes a new one; the
		/// other constructors keep the caller's instance.
		/// </summary>
		public SDOHeader header;

		//RSA CRT Keys
		private byte[] p;

		/// <summary>
		/// Like p above, each CRT part stays null unless the private-key constructor sets it. When
		/// set, it is stored with even length.
		/// </summary>
		private byte[] q;

		private byte[] dP;

		private byte[] dQ;

		private byte[] Qinv;

		//RSA Key
		private byte[] n;

		/// <summary>
		/// Set only by the public-key constructor or by a 82 entry in CreateKeyFromSDO. The
		/// private-key constructor leaves it null.
		/// </summary>
		private byte[] e;

		//Authentication Data

		private byte[] CHR;

		/// <summary>
		/// 0xFF marks that there is no CHA. isCHAExists and the 5F4C entry in CreateSDOHeaderList
		/// test against it, so a stored 0xFF reads as absent.
		/// </summary>
		private byte CHA = unchecked((byte)255);

		/// <summary>
		/// Builds the header list. With op true it writes BF, 90 or A0, keyID, a length byte, then
		/// an A0 block whose entries carry their values. With op false it first writes 4D and a
		/// length, then writes the same entries as tags and lengths only, and adds the key
		/// template's tags and BER lengths. It throws RuntimeException when access is null, when
		/// keyType is neither RSA kind, or when a required field is unset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(159)]
        public virtual byte[] CreateSDOHeaderList(tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType keyType
			, bool op)
		{
			int op_val = op ? 1 : 0;
			int pointer = 0;
			// Everything is built in this fixed 256-byte buffer and trimmed at the end, so the
			// whole list must fit in 256 bytes.
			byte[] result = new byte[256];

			if (header.access == null)
			{
				throw new java.lang.RuntimeException("Invalid parameter");
			}

			if (op_val == 0)
			{
				// Index 1 is a placeholder that gets patched at the end with the count of all
				// bytes after it.
				result[pointer++] = unchecked((byte)0x4D);
				result[pointer++] = unchecked((byte)0x00);
			}

			if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PrivateRsaKey)
			{
				result[pointer++] = unchecked((byte)0xBF);
				result[pointer++] = unchecked((byte)0x90);
			}
			else if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PublicRsaKey)
			{
				result[pointer++] = unchecked((byte)0xBF);
				result[pointer++] = unchecked((byte)0xA0);
			} else {
			    throw new java.lang.RuntimeException("Invalid parameter");
			}

			result[pointer++] = unchecked((byte)header.keyID);

			// This zero byte becomes a length at the end: index 5 with op false, index 3 with op
			// true. In both cases it counts every byte after it.
			result[pointer++] = unchecked((byte)0x00);
			result[pointer++] = unchecked((byte)0xA0);
			// lenPointer keeps the position of the A0 block's one-byte length. That byte is filled
			// in once every optional entry has been written.
			int lenPointer = pointer;
			result[pointer++] = unchecked((byte)0x00);

			if (header.name != null)
			{
				result[pointer++] = unchecked((byte)0x84);
				// The length goes out as one byte whatever the size of name, and the bytes follow
				// only with op true.
				result[pointer++] = unchecked((byte)header.name.Length);
				if (op_val != 0)
				{
					global::System.Array.Copy(header.name, 0, result, pointer, header.name.Length);
					pointer += header.name.Length;
				}
			}
			// -1 means there is no usage count. Otherwise the value is written as two bytes, high
			// byte first, so 300 gives 01 2C.
			if (header.maxUsageCount != -1)
			{
				result[pointer++] = unchecked((byte)0x9C);
				result[pointer++] = unchecked((byte)0x02);
				if (op_val != 0)
				{
					result[pointer++] = unchecked((byte)(header.maxUsageCount >> 8));
					result[pointer++] = unchecked((byte)(header.maxUsageCount));
				}
			}
			if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PrivateRsaKey)
			{
				// A private key needs nonRepFlag to be set. -1 means unset, and such a key is
				// rejected here.
				if (header.nonRepFlag == -1)
				{
					throw new java.lang.RuntimeException("Invalid parameter");
				}
				result[pointer++] = unchecked((byte)0x9E);
				result[pointer++] = unchecked((byte)0x01);
				if (op_val != 0)
				{
					result[pointer++] = unchecked((byte)header.nonRepFlag);
				}
			}
			// -1 means there is no len. Otherwise it is written as two bytes, high byte first, as
			// with maxUsageCount.
			if (header.len != -1)
			{
				result[pointer++] = unchecked((byte)0x80);
				result[pointer++] = unchecked((byte)0x02);
				if (op_val != 0)
				{
					result[pointer++] = unchecked((byte)(header.len >> 8));
					result[pointer++] = unchecked((byte)(header.len));
				}
			}

			result[pointer++] = unchecked((byte)0xA1);

			int len;
			// With op true, the access bytes follow with a one-byte length. With op false, a fixed
			// sequence goes out instead; its first byte counts the bytes after it: 2 when access
			// is 5 bytes long, 4 otherwise.
			if (op_val != 0)
			{
				len = header.access.toByteArray().Length;
				result[pointer++] = unchecked((byte)len);
				global::System.Array.Copy(header.access.toByteArray(), 0, result, pointer, len);
				pointer += len;

			}
			else if (header.access.toByteArray().Length == 5)
			{
				result[pointer++] = unchecked((byte)0x02);
				result[pointer++] = unchecked((byte)header.access.toByteArray()[0]);
				result[pointer++] = unchecked((byte)0x03);

			}
			else
			{
				result[pointer++] = unchecked((byte)0x04);
				result[pointer++] = unchecked((byte)0xCB);
				result[pointer++] = unchecked((byte)0x03);
				result[pointer++] = unchecked((byte)0xCC);
				result[pointer++] = unchecked((byte)0x03);
			}

			if (header.berTLVInfo != null)
			{
				result[pointer++] = unchecked((byte)0xA5);
				result[pointer++] = unchecked((byte)header.berTLVInfo.Length);
				if (op_val != 0)
				{
					global::System.Array.Copy(header.berTLVInfo, 0, result, pointer, header.berTLVInfo.Length);
					pointer += header.berTLVInfo.Length;
				}
			}
			if (header.info != null)
			{
				result[pointer++] = unchecked((byte)0x85);
				result[pointer++] = unchecked((byte)header.info.Length);
				if (op_val != 0)
				{
					global::System.Array.Copy(header.info, 0, result, pointer, header.info.Length);
					pointer += header.info.Length;
				}
			}

			// The A0 length counts everything after its own byte. Example with op true and only a
			// 5-byte access: A1, 05 and five bytes give 7.
			result[lenPointer] = unchecked((byte)(pointer - lenPointer - 1));

			// The key template is written only for op false, and only as tags with BER lengths.
			// SDOUpdate builds the part bytes, one part per call.
			if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PrivateRsaKey && op_val == 0)
			{
				if (p == null || q == null || dP == null || dQ == null || Qinv == null || n == null)
				{
					throw new java.lang.RuntimeException("Invalid parameter");
				}

				// The private template lists 92, 93, 95, 96, 94 and 81 in this order. SDOUpdate
				// accepts the same tags.
				result[pointer++] = unchecked((byte)0x7F);
				result[pointer++] = unchecked((byte)0x48);
				lenPointer = pointer;
				result[pointer++] = unchecked((byte)0x00);

				result[pointer++] = unchecked((byte)0x92);
				byte[] tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(p.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;
				result[pointer++] = unchecked((byte)0x93);
				tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(q.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;
				result[pointer++] = unchecked((byte)0x95);
				tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dP.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;
				result[pointer++] = unchecked((byte)0x96);
				tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dQ.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;
				result[pointer++] = unchecked((byte)0x94);
				tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(Qinv.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;
				result[pointer++] = unchecked((byte)0x81);
				tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;

				result[lenPointer] = unchecked((byte)(pointer - lenPointer - 1));

			}
			else if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PublicRsaKey && op_val == 0)
			{
				if (n == null || e == null)
				{
					throw new java.lang.RuntimeException("Invalid parameter");
				}

				result[pointer++] = unchecked((byte)0x7F);
				result[pointer++] = unchecked((byte)0x49);
				lenPointer = pointer;
				result[pointer++] = unchecked((byte)0x00);
				result[pointer++] = unchecked((byte)0x81);
				byte[] tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;
				result[pointer++] = unchecked((byte)0x82);
				tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(e.Length);
				global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
				pointer += tempBer.Length;

				// For CHA only its tag and a fixed length of 1 are written. For CHR, below, its
				// tag and BER length are written.
				if ((sbyte)CHA != unchecked((sbyte)-1))
				{
					result[pointer++] = unchecked((byte)0x5F);
					result[pointer++] = unchecked((byte)0x4C);
					result[pointer++] = unchecked((byte)0x01);
				}

				if (CHR != null)
				{
					result[pointer++] = unchecked((byte)0x5F);
					result[pointer++] = unchecked((byte)0x20);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(CHR.Length);
					global::System.Array.Copy(tempBer, 0, result, pointer, tempBer.Length);
					pointer += tempBer.Length;
				}

				result[lenPointer] = unchecked((byte)(pointer - lenPointer - 1));
			}

			// Patches the outer lengths reserved at the start. Example, op true with a 13-byte
			// list: result[3] = 9, which covers A0, its length byte and 7 content bytes. With op
			// false, result[5] is result[1] minus the four bytes BF, the 90/A0 byte, keyID and
			// result[5] itself.
			if (op_val == 0)
			{
				result[1] = unchecked((byte)(pointer - 2));
				result[5] = unchecked((byte)(result[1] - 4));
			}
			else {
				result[3] = unchecked((byte)(pointer - 4));
			}

			byte[] create_SDO_result = new byte[pointer];
			global::System.Array.Copy(result, 0, create_SDO_result, 0, pointer);

			return create_SDO_result;
		}

		/// <summary>
		/// Wraps one key part, chosen by tag, in an update object. Its layout is BF, 90 or A0,
		/// keyID, BER length, then a 7F48 or 7F49 template holding that tag, its BER length and its
		/// bytes. Private keys take 92, 93, 95, 96, 94 and 81. Public keys take 81, 82, 20 for CHR
		/// and 4C for CHA. Any other keyType throws RuntimeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(160)]
        public virtual byte[] SDOUpdate(tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType keyType, int
			 tag)
		{
			int pointer = 0;

			// The template is built in temp first, because the outer BER length at index 3 can
			// only be written once temp's size is known. The size of that length field then
			// decides where temp starts.
			byte[] temp = new byte[0x200];
			byte[] updateSDO = new byte[0x200];
			updateSDO[0] = unchecked((byte)0xBF);
			updateSDO[2] = unchecked((byte)header.keyID);

			byte[] tempBer;
			if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PrivateRsaKey)
			{
				updateSDO[1] = unchecked((byte)0x90);
				temp[pointer++] = unchecked((byte)0x7F);
				temp[pointer++] = unchecked((byte)0x48);

				if(tag == 0x92)
				{
					// The template length covers one tag byte, the component's BER length field
					// and the component itself.
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(p.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(p.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x92);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(p.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(p, 0, temp, pointer, p.Length);
					pointer += p.Length;
				} else if(tag == 0x93)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(q.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(q.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x93);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(q.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(q, 0, temp, pointer, q.Length);
					pointer += q.Length;
				} else if(tag == 0x95)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dP.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dP.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x95);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dP.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(dP, 0, temp, pointer, dP.Length);
					pointer += dP.Length;
				} else if(tag == 0x96)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dQ.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dQ.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x96);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(dQ.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(dQ, 0, temp, pointer, dQ.Length);
					pointer += dQ.Length;
				} else if(tag == 0x94)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(Qinv.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(Qinv.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x94);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(Qinv.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(Qinv, 0, temp, pointer, Qinv.Length);
					pointer += Qinv.Length;
				} else if(tag == 0x81)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x81);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(n, 0, temp, pointer, n.Length);
					pointer += n.Length;
				}
			}
			else if (keyType == tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.KeyType.PublicRsaKey)
			{
				updateSDO[1] = unchecked((byte)0xA0);
				temp[pointer++] = unchecked((byte)0x7F);
				temp[pointer++] = unchecked((byte)0x49);
				if (tag == 0x81)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length + 1 + tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length).Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x81);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(n.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(n, 0, temp, pointer, n.Length);
					pointer += n.Length;
				}
				else if (tag == 0x82)
				{
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(e.Length + 2);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					temp[pointer++] = unchecked((byte)0x82);
					tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(e.Length);
					global::System.Array.Copy(tempBer, 0, temp, pointer, tempBer.Length);
					pointer += tempBer.Length;
					global::System.Array.Copy(e, 0, temp, pointer, e.Length);
					pointer += e.Length;
				}
				else if (tag == 0x20)
				{
					// The CHR template length is one byte and counts 5F, 20, the length byte and
					// CHR itself, so a 12-byte CHR gives 15.
					temp[pointer++] = unchecked((byte)(CHR.Length + 3));
					temp[pointer++] = unchecked((byte)0x5F);
					temp[pointer++] = unchecked((byte)0x20);
					temp[pointer++] = unchecked((byte)(CHR.Length));
					global::System.Array.Copy(CHR, 0, temp, pointer, CHR.Length);
					pointer += CHR.Length;
				}
				else if (tag == 0x4C)
				{
					temp[pointer++] = unchecked((byte)0x04);//length of update SDO
					temp[pointer++] = unchecked((byte)0x5F);
					temp[pointer++] = unchecked((byte)0x4C);
					temp[pointer++] = unchecked((byte)0x01);
					temp[pointer++] = unchecked((byte)CHA);
				}
			} else {
			    throw new java.lang.RuntimeException("Invalid parameter");
			}
			// lenTemp is the full template size. Its BER length goes at index 3 and the template
			// follows right after, so the result is 3 bytes, plus the length field, plus lenTemp
			// bytes.
			int lenTemp = pointer;
			tempBer = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.Conversions.GetBerLen(lenTemp);
			global::System.Array.Copy(tempBer, 0, updateSDO, 3, tempBer.Length);
			pointer = tempBer.Length + 3;
			global::System.Array.Copy(temp, 0, updateSDO, pointer, lenTemp);

			byte[] updateSDO_result = new byte[lenTemp+pointer];
			global::System.Array.Copy(updateSDO, 0, updateSDO_result, 0, lenTemp+pointer);

			return updateSDO_result;
		}


        /// <summary>
        /// CHR is non-null only when the five-argument constructor received one or CreateKeyFromSDO
        /// read a 5F20 entry.
        /// </summary>
        public virtual bool isCHRExists()
		{
			if (CHR != null)
			{
				return true;
			} else
			{
				return false;
			}
		}

		/// <summary>
		/// 0xFF is the marker for a missing CHA, so a key holding 0xFF reports that it has none.
		/// </summary>
		public virtual bool isCHAExists()
		{
			if ((sbyte)CHA != unchecked((sbyte)-1))
			{
				return true;
			} else
			{
				return false;
			}
		}

		/// <summary>
		/// Creates an empty key with a new header. Every part stays null and CHA keeps the 0xFF
		/// marker, so CreateKeyFromSDO can fill them in later.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(104)]
		public RSAKey()
		{

			header = new tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.SDOHeader();

			p = null;

			q = null;

			dP = null;

			dQ = null;

			Qinv = null;

			n = null;

			e = null;

			CHR = null;

			CHA = unchecked((byte)0xFF);
		}

        /// <summary>
        /// Reads one received object and stores either its header or one public-key part. The byte
        /// after the outer BER length decides which. Each part is read as running to the end of the
        /// array, which matches the one-part layout SDOUpdate builds, so one call sets at most one
        /// field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(161)]
        public virtual void CreateKeyFromSDO(byte[] sdo)
		{
			if ((sdo[0] != 0xBF) && (sdo[1] != 0x90) &&
			    (sdo[1] != 0xA0))
			{
				throw new java.lang.RuntimeException("Invalid parameter");
			}

			// Size of the BER length field at index 3: a byte below 0x80 is the length itself,
			// giving 1. Otherwise its low bits count the length bytes that follow, so 0x82 gives
			// 3. pointer then lands on the first content byte, for example 4 when sdo[3] is 0x20.
			int len = (sbyte)sdo[3] >= 0 ? 1 : (sdo[3] & 0x7F) + 1;

			int pointer = 3 + len;

			if (sdo[pointer] == 0xA0)
			{
				// For A0 content the whole array is handed to the header, not just the A0 part.
				header.CreateHeaderFromSDO(sdo);
			}
			else if ((sbyte)sdo[pointer + 1] == unchecked((int)(0x49)))
			{
				// Only a template whose second byte is 0x49 is read; anything else leaves every
				// field as it was. This skips the two template tag bytes and the template's length
				// field to reach the part's tag.
				len = (sbyte)sdo[pointer + 2] >= 0 ? 1 : (sdo[pointer + 2] & 0x7F) + 1;

				pointer += (len + 2);

				if (sdo[pointer] == 0x81)
				{
					len = (sbyte)sdo[pointer + 1] >= 0 ? 1 : (sdo[pointer + 1] & 0x7F) + 1;
					pointer += (len + 1);
					// n takes every byte after the length field up to the end of the array. The
					// encoded length value itself is never read.
					n = new byte[sdo.Length - pointer];
					global::System.Array.Copy(sdo, pointer, n, 0, n.Length);
				}
				else if (sdo[pointer] == 0x82)
				{
					len = (sbyte)sdo[pointer + 1] >= 0 ? 1 : (sdo[pointer + 1] & 0x7F) + 1;
					pointer += (len + 1);
					e = new byte[sdo.Length - pointer];
					global::System.Array.Copy(sdo, pointer, e, 0, e.Length);
				}
				else if ((sbyte)sdo[pointer] == unchecked((int)(0x5F)) && (sbyte)sdo[pointer + 1] == unchecked((int)(0x20)))
				{
					// The CHR length is read as a single byte after 5F 20, and the value starts
					// right after it.
					CHR = new byte[sdo[pointer + 2]];
					global::System.Array.Copy(sdo, pointer + 3, CHR, 0, sdo[pointer + 2]);
				}
				else if ((sbyte)sdo[pointer] == unchecked((int)(0x5F)) && (sbyte)sdo[pointer + 1] == unchecked((int)(0x4C)))
				{
					// Skips 5F, 4C and the length byte, then reads a single CHA byte.
					CHA = (byte)sdo[pointer + 3];
				}
			}
		}

		/// <summary>A public key without CHR and CHA.</summary>
		public RSAKey(tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.SDOHeader header, byte[] n, byte[] e) : this(header, n, e, null, unchecked((byte)0xFF))
		{
		}

		/// <summary>
		/// Public-key constructor. It keeps the caller's header and pads odd-length n and e with a
		/// leading zero, so exponent 01 00 01 becomes 00 01 00 01. Even-length arrays are stored as
		/// the caller's own instances. A CHR that is given must be exactly 12 bytes, or
		/// RuntimeException is thrown. A CHA of 0xFF leaves the field at its absent marker. A null
		/// n or e throws NullReferenceException on Length.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(123)]
        public RSAKey(tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.SDOHeader header, byte[] n, byte[] e, byte[] CHR, byte CHA)
		{
			int CHA_val = CHA;

			this.header = header;

			if ((n.Length % 2) != 0)
			{
				this.n = new byte[n.Length+1];
				this.n[0] = 0x00;
				global::System.Array.Copy(n, 0, this.n, 1, n.Length);
			} else {
			    this.n = n;
			}

			if ((e.Length % 2) != 0)
			{
				this.e = new byte[e.Length+1];
				this.e[0] = 0x00;
				global::System.Array.Copy(e, 0, this.e, 1, e.Length);
			} else {
			    this.e = e;
			}

			if (CHR != null)
			{
				if (CHR.Length != 12)
				{
					throw new java.lang.RuntimeException("Invalid parameter");
				}
				this.CHR = CHR;
			}
			if (CHA_val != unchecked((int)(0xFF)))
			{
				this.CHA = unchecked((byte)CHA_val);
			}
		}

		/// <summary>
		/// Private-key constructor. It pads p, q, dP, dQ, Qinv and n to even length in the same
		/// way, so a 65-byte p becomes 66 bytes starting with 00. e and CHR stay null and CHA stays
		/// 0xFF.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(67)]
        public RSAKey(tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.SDOHeader header, byte[] p, byte[] q, byte[] dP, byte[] dQ, byte[] Qinv, byte[] n)
		{

			this.header = header;

			if ((p.Length % 2) != 0)
			{
				this.p = new byte[p.Length+1];
				this.p[0] = 0x00;
				global::System.Array.Copy(p, 0, this.p, 1, p.Length);
			} else {
			    this.p = p;
			}

			if ((q.Length % 2) != 0)
			{
				this.q = new byte[q.Length+1];
				this.q[0] = 0x00;
				global::System.Array.Copy(q, 0, this.q, 1, q.Length);
			} else {
			    this.q = q;
			}
			if ((dP.Length % 2) != 0)
			{
				this.dP = new byte[dP.Length+1];
				this.dP[0] = 0x00;
				global::System.Array.Copy(dP, 0, this.dP, 1, dP.Length);
			} else {
			    this.dP = dP;
			}
			if ((dQ.Length % 2) != 0)
			{
				this.dQ = new byte[dQ.Length+1];
				this.dQ[0] = 0x00;
				global::System.Array.Copy(dQ, 0, this.dQ, 1, dQ.Length);
			} else {
			    this.dQ = dQ;
			}
			if ((Qinv.Length % 2) != 0)
			{
				this.Qinv = new byte[Qinv.Length+1];
				this.Qinv[0] = 0x00;
				global::System.Array.Copy(Qinv, 0, this.Qinv, 1, Qinv.Length);
			} else {
			    this.Qinv = Qinv;
			}
			if ((n.Length % 2) != 0)
			{
				this.n = new byte[n.Length+1];
				this.n[0] = 0x00;
				global::System.Array.Copy(n, 0, this.n, 1, n.Length);
			} else {
			    this.n = n;
			}
		}

		/// <summary>
		/// Returns the stored array itself, including any leading zero that a constructor added.
		/// </summary>
		public virtual byte[] getModulus()
		{
			return n;
		}

		/// <summary>
		/// Null for a key from the private-key constructor, unless CreateKeyFromSDO later read a 82
		/// entry.
		/// </summary>
		public virtual byte[] getPublicExponent()
		{
			return e;
		}
	}
}

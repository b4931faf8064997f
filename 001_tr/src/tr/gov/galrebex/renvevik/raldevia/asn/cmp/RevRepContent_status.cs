/*
 * Converts a non-empty list of PKIStatusInfo values to and from BER as a plain SEQUENCE OF with no
 * outer context tag. Here the explicit flag governs the SEQUENCE header itself. When it is false,
 * decode takes implicitLength as the content length, and encode returns only the size of the
 * entries, leaving the header to the caller. Entries are read until that length is consumed and
 * are written into the encode buffer in reverse order. An empty list fails in both directions with
 * Asn1ConsVioException.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class RevRepContent_status : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the default constructor, but encode and getLength both need it.
		/// </summary>
		public PKIStatusInfo[] elements;

		private static string A;

		public static void ResetStatics()
		{
		}

		public RevRepContent_status(PKIStatusInfo[] elements_)
			: this()
		{
			elements = elements_;
		}

		public RevRepContent_status()
		{
			elements = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is false, the caller has already read the tag and length and passes
			// the content length as implicitLength.
			int num4 = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num4);
			int implicitLength2 = 0;
			// Stops once num4 bytes of contents have been read.
			while (!asn1BerDecodeContext.expired())
			{
				PKIStatusInfo pKIStatusInfo = new PKIStatusInfo();
				pKIStatusInfo.decode(buffer, true, implicitLength2);
				linkedList.add(pKIStatusInfo);
			}
			elements = new PKIStatusInfo[linkedList.size()];
			linkedList.toArray(elements);
			// The check comes after decoding, so the buffer position is past the contents even
			// when the count is zero.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
			// The last element goes first because the buffer fills from its end; three entries of
			// 10, 12 and 8 bytes give num 30.
			for (int num3 = elements.Length - 1; num3 >= 0; num3--)
			{
				int num4 = elements[num3].encode(buffer, true);
				num += num4;
			}
			if (@explicit)
			{
				// Only the SEQUENCE header is added here, with length num; when explicit is false
				// the result is the contents size alone.
				num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string text = new java.lang.StringBuilder().append(_varName).append("[").append(i)
						.append("]")
						.toString();
					// Each entry is printed with its index in brackets after the given name.
					elements[i].print(_out, text, _level);
				}
			}
		}

		public RevRepContent_status(int numRecords)
			: this()
		{
			// The array holds numRecords nulls, and each must be replaced before encode.
			elements = new PKIStatusInfo[numRecords];
		}

		public override int getLength()
		{
			return elements.Length;
		}

		static RevRepContent_status()
		{
			string text = "";
			// A is the string passed to Asn1ConsVioException when the count is zero.
			A = Unscramble(text, 5, 13, 113, 97, 67);
			setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each character with key0 to key4, chosen by index mod 5, and interns the result.
		/// </summary>
		private static string Unscramble(string text, int key0, int key1, int key2, int key3, int key4)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = key0;
					break;
				case 1:
					key = key1;
					break;
				case 2:
					key = key2;
					break;
				case 3:
					key = key3;
					break;
				default:
					key = key4;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		protected RevRepContent_status(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

/*
 * Decodes a BER sequence of integers into the Values array. It rejects any negative element and
 * any element count other than four. decode reads the outer SEQUENCE tag when explicitTag is set,
 * collects elements in a linked list until the decode context expires, and then copies them into
 * an array. Error texts come from a static table built once by RevealMessage, which XORs each
 * character with two masks chosen by position modulo five.
 */
using global::System;
using global::java.lang;
using global::java.util;

namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class IntegerArray : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the parameterless constructor until decode or another constructor sets it,
		/// and getLength dereferences it.
		/// </summary>
		public Asn1Integer[] Values;

		private static readonly string[] messages = new string[]
		{
			RevealMessage("@6K\u0001cK.\0\u001AgI/K"),
			RevealMessage("@6K\u0001cK.]Bj@4I\u0018n")
		};

		public IntegerArray()
		{
			Values = null;
		}

		public override void decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer_Renamed, bool explicitTag, int implicitLength)
		{
			bool encodedLengthExplicit = explicitTag;
			// With an explicit tag, the length comes from the matched SEQUENCE header; otherwise
			// the caller's implicit length bounds the elements.
			int expectedLength = (encodedLengthExplicit) ? Asn1Type.matchTag(asn1BerDecodeBuffer_Renamed, Asn1Tag.UNI_SEQ) : implicitLength;
			LinkedList temp = new LinkedList();
			Asn1BerDecodeContext context_Renamed = new Asn1BerDecodeContext(asn1BerDecodeBuffer_Renamed, expectedLength);
			int i = 0;
			while (!context_Renamed.expired())
			{
				Asn1Integer elem = new Asn1Integer();
				elem.decode(asn1BerDecodeBuffer_Renamed, true, i);
				if (elem.value < 0)
				{
					throw new Asn1ConsVioException(messages[0], elem.value);
				}
				temp.add(elem);
			}
			Values = new Asn1Integer[temp.size()];
			temp.toArray(Values);
			if (Values.Length != 4)
			{
				throw new Asn1ConsVioException(messages[1], Values.Length);
			}
			// A -9999 length from the header is followed by a separate end-of-contents tag, which
			// must be consumed here.
			if (encodedLengthExplicit && expectedLength == -9999)
			{
				Asn1Type.matchTag(asn1BerDecodeBuffer_Renamed, Asn1Tag.EOC);
			}
		}

		public IntegerArray(int size)
		{
			Values = new Asn1Integer[size];
		}

		public IntegerArray(Asn1Integer[] @object)
		{
			Values = @object;
		}

		public override int getLength()
		{
			return Values.Length;
		}

		private static string RevealMessage(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				// At index 6, 6 % 5 = 1, so the character is XORed with 54 and then with 108.
				chars[index] = (char)(chars[index] ^ FirstMask(index % 5) ^ SecondMask(index % 5));
			}
			return new string(chars);
		}

		private static int FirstMask(int position)
		{
			switch (position)
			{
				case 0:
					return 116;
				case 1:
					return 54;
				case 2:
					return 121;
				case 3:
					return 63;
				default:
					return 26;
			}
		}

		private static int SecondMask(int position)
		{
			switch (position)
			{
				case 0:
					return 81;
				case 1:
					return 108;
				case 2:
					return 87;
				case 3:
					return 83;
				default:
					return 28;
			}
		}
	}
}

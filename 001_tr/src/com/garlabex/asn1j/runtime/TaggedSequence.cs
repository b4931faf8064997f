/*
 * Decodes a BER SEQUENCE of five optional context-tagged fields: three octet strings, a boolean
 * and a nested IntegerArray. decode resets every field, then tries tags [0] to [4] in order. Each
 * match decodes one field and checks that the bytes consumed equal its declared length. PartTwo
 * and PartThree must each be exactly four octets. Afterwards, a leftover element carrying one of
 * the five tags is rejected as out of order, and a -9999 outer length is closed by an
 * end-of-contents tag.
 */
using System;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class TaggedSequence : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1OctetString PartOne;

		public Asn1OctetString PartTwo;

		public Asn1OctetString PartThree;

		/// <summary>
		/// Reset sets this to false, so an absent [3] element decodes as false rather than null.
		/// </summary>
		public Asn1Boolean Flag;

		public IntegerArray Items;

		private static readonly string[] messages = new string[]
		{
			RevealMessage("5y29}7'\u0018=z\u0010l\u0011?z4!V"),
			RevealMessage("5y><j.l\u000C+ ;l\u000B\u0014k2n\u000B0&u")
		};

		/// <summary>
		/// Clears every field so a reused instance keeps nothing from an earlier decode: the three
		/// octet strings and Items become null, and Flag becomes false.
		/// </summary>
		public virtual void Reset()
		{
			PartOne = null;
			PartTwo = null;
			PartThree = null;
			Flag = new Asn1Boolean(false);
			Items = null;
		}

		public TaggedSequence()
		{
			Reset();
		}

		public override void decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer_Renamed, bool explicitTag, int implicitLength)
		{
			bool encodedLengthExplicit = explicitTag;
			int expectedLength = (encodedLengthExplicit) ? Asn1Type.matchTag(asn1BerDecodeBuffer_Renamed, Asn1Tag.UNI_SEQ) : implicitLength;
			Reset();
			Asn1BerDecodeContext context_Renamed = new Asn1BerDecodeContext(asn1BerDecodeBuffer_Renamed, expectedLength);
			IntHolder elemLen = new IntHolder();
			// Tag class 128 is context-specific; if the next tag does not match, this block is
			// skipped and the field keeps its Reset value.
			if (context_Renamed.matchElemTag(128, 0, 0, elemLen, true))
			{
				int begin = asn1BerDecodeBuffer_Renamed.getByteCount();
				PartOne = new Asn1OctetString();
				PartOne.decode(asn1BerDecodeBuffer_Renamed, false, (int) elemLen.value);
				// The difference in byte count must equal the declared length; for example, a
				// header length of 5 with 4 bytes read throws. A -9999 length is exempt from this
				// check.
				int actualLen = asn1BerDecodeBuffer_Renamed.getByteCount() - begin;
				if (actualLen != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context_Renamed.matchElemTag(128, 0, 1, elemLen, true))
			{
				int begin = asn1BerDecodeBuffer_Renamed.getByteCount();
				PartTwo = new Asn1OctetString();
				PartTwo.decode(asn1BerDecodeBuffer_Renamed, false, (int) elemLen.value);
				if (PartTwo.getLength() != 4)
				{
					// messages[1] goes with PartTwo and messages[0] with PartThree.
					throw new Asn1ConsVioException(messages[1], PartTwo.getLength());
				}
				int actualLen = asn1BerDecodeBuffer_Renamed.getByteCount() - begin;
				if (actualLen != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context_Renamed.matchElemTag(128, 0, 2, elemLen, true))
			{
				int begin = asn1BerDecodeBuffer_Renamed.getByteCount();
				PartThree = new Asn1OctetString();
				PartThree.decode(asn1BerDecodeBuffer_Renamed, false, (int) elemLen.value);
				if (PartThree.getLength() != 4)
				{
					throw new Asn1ConsVioException(messages[0], PartThree.getLength());
				}
				int actualLen = asn1BerDecodeBuffer_Renamed.getByteCount() - begin;
				if (actualLen != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context_Renamed.matchElemTag(128, 0, 3, elemLen, true))
			{
				int begin = asn1BerDecodeBuffer_Renamed.getByteCount();
				Flag = new Asn1Boolean();
				Flag.decode(asn1BerDecodeBuffer_Renamed, false, (int) elemLen.value);
				int actualLen = asn1BerDecodeBuffer_Renamed.getByteCount() - begin;
				if (actualLen != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// The 32 flag marks the constructed form, since this element holds the nested integer
			// sequence.
			if (context_Renamed.matchElemTag(128, 32, 4, elemLen, true))
			{
				int begin = asn1BerDecodeBuffer_Renamed.getByteCount();
				Items = new IntegerArray();
				Items.decode(asn1BerDecodeBuffer_Renamed, false, (int) elemLen.value);
				int actualLen = asn1BerDecodeBuffer_Renamed.getByteCount() - begin;
				if (actualLen != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				// Items is decoded with explicitTag false, so IntegerArray does not consume the
				// end-of-contents itself; for a -9999 length this block does it.
				if (elemLen.value == -9999)
				{
					Asn1Type.matchTag(asn1BerDecodeBuffer_Renamed, Asn1Tag.EOC);
				}
			}
			if (!context_Renamed.expired())
			{
				Asn1Tag nextTag = asn1BerDecodeBuffer_Renamed.peekTag();
				// Each tag was tried only once and in order, so a remaining element with one of
				// these tags means a field came out of order or was repeated. Elements with other
				// tags are left unread.
				if (nextTag.equals(128, 0, 0) || nextTag.equals(128, 0, 1) || nextTag.equals(128, 0, 2) || nextTag.equals(128, 0, 3) || nextTag.equals(128, 32, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (encodedLengthExplicit && expectedLength == -9999)
			{
				Asn1Type.matchTag(asn1BerDecodeBuffer_Renamed, Asn1Tag.EOC);
			}
		}

		public TaggedSequence(Asn1OctetString partOne, Asn1OctetString partTwo, Asn1OctetString partThree, Asn1Boolean flag, IntegerArray items)
		{
			this.PartOne = partOne;
			this.PartTwo = partTwo;
			this.PartThree = partThree;
			this.Flag = flag;
			this.Items = items;
		}

		/// <summary>
		/// Wraps the raw bytes and a plain bool; the array lengths are not checked here, unlike in
		/// decode.
		/// </summary>
		public TaggedSequence(byte[] partOne, byte[] partTwo, byte[] partThree, bool flag, IntegerArray items)
		{
			this.PartOne = new Asn1OctetString(partOne);
			this.PartTwo = new Asn1OctetString(partTwo);
			this.PartThree = new Asn1OctetString(partThree);
			this.Flag = new Asn1Boolean(flag);
			this.Items = items;
		}

		private static string RevealMessage(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				// Same XOR scheme as IntegerArray but with different masks; at index 0 the
				// character is XORed with 26 and then with 70.
				chars[index] = (char)(chars[index] ^ FirstMask(index % 5) ^ SecondMask(index % 5));
			}
			return new string(chars);
		}

		private static int FirstMask(int position)
		{
			switch (position)
			{
				case 0:
					return 26;
				case 1:
					return 109;
				case 2:
					return 53;
				case 3:
					return 94;
				default:
					return 66;
			}
		}

		private static int SecondMask(int position)
		{
			switch (position)
			{
				case 0:
					return 70;
				case 1:
					return 100;
				case 2:
					return 74;
				case 3:
					return 6;
				default:
					return 76;
			}
		}
	}
}

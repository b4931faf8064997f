/*
 * Tracks decoding progress through the contents of one constructed BER element in a shared
 * Asn1BerDecodeBuffer. The buffer's byte count at construction and the element length decide when
 * the contents are used up; for indefinite length an upcoming EOC marker decides instead. Child
 * tag matching is guarded by this end check and by a check that each child's length fits what
 * remains. Decoded tags can be recorded as copies and looked up later.
 */
using System;


namespace com.garlabex.asn1j.runtime
{
	public class Asn1BerDecodeContext : java.lang.Object
	{
		public Asn1BerDecodeContext(Asn1BerDecodeBuffer abdb, int elemLength)
		{
			this.mDecodeBuffer = abdb;
			this.mDecBufByteCount = abdb.getByteCount();
			this.mElemLength = elemLength;
			this.mTagHolder = new Asn1Tag();
			this.mTagHistory = new java.util.Vector();
		}

		/// <summary>
		/// The EOC is only peeked, because the reset after a match rewinds it. For definite length,
		/// with a byte count of 10 at construction and a length of 6, the contents expire at a
		/// count of 16.
		/// </summary>
		public bool expired()
		{
			if (this.mElemLength == -9999)
			{
				IntHolder lenHolder = new IntHolder();
				bool matched = this.mDecodeBuffer.matchTag(0, 0, 0, null, lenHolder);
				if (matched)
				{
					this.mDecodeBuffer.reset();
				}
				return matched;
			}
			int consumed = this.mDecodeBuffer.getByteCount() - this.mDecBufByteCount;
			return consumed >= this.mElemLength;
		}

		public bool matchElemTag(short tagClass, short tagForm, int tagCode, IntHolder lenHolder, bool doReset)
		{
			if (this.expired())
			{
				return false;
			}
			bool matched = this.mDecodeBuffer.matchTag(tagClass, tagForm, tagCode, this.mTagHolder, lenHolder);
			// A definite child length must fit what remains: a parent of 10 bytes with 4 consumed,
			// header included, allows at most 6. The check runs even when the tag did not match.
			if (this.mElemLength != -9999 && lenHolder.value != -9999)
			{
				int consumed = this.mDecodeBuffer.getByteCount() - this.mDecBufByteCount;
				if (lenHolder.value < 0 || lenHolder.value > this.mElemLength - consumed)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// A matched tag is rewound only when doReset is false.
			if (matched && !doReset)
			{
				this.mDecodeBuffer.reset();
			}
			return matched;
		}

		public bool matchElemTag(Asn1Tag tag, IntHolder lenHolder, bool doReset)
		{
			return this.matchElemTag(tag.mClass, tag.mForm, tag.mIDCode, lenHolder, doReset);
		}

		public void addTag(Asn1Tag tag)
		{
			// Stores a copy, so later changes to the caller's holder leave the history unchanged.
			this.mTagHistory.addElement(new Asn1Tag(tag));
		}

		public bool hasDecoded(Asn1Tag tag)
		{
			return this.mTagHistory.contains(tag);
		}

		protected internal Asn1BerDecodeBuffer mDecodeBuffer;

		protected internal int mDecBufByteCount;

		protected internal int mElemLength;

		protected internal bool mExplicitTagging;

		protected internal Asn1Tag mTagHolder;

		protected internal java.util.Vector mTagHistory;
	}
}

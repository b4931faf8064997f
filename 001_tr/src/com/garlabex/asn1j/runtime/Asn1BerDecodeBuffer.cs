/*
 * Reads BER-encoded data from a byte array or an input stream. It decodes identifier octets into
 * an Asn1Tag and length octets into an int, with -9999 standing for the indefinite form. Tag
 * matching and peeking use the base class's mark and reset to rewind when a tag is not to be
 * consumed. Whole elements can be skipped or copied into a capture buffer, and nested
 * indefinite-length content is tracked by counting end-of-contents (EOC) markers. parse walks an
 * element tree and reports tags, raw header bytes and primitive contents to an event handler.
 */
using System;


namespace com.garlabex.asn1j.runtime
{
	public class Asn1BerDecodeBuffer : Asn1DecodeBuffer
	{
		/// <summary>
		/// Decodes the next tag and length into the given holders, or into the shared defaults when
		/// they are null. On a mismatch the buffer is rewound to the mark so the caller can try
		/// another tag. On a match the tag and length stay consumed. The holders are filled in
		/// either case.
		/// </summary>
		public bool matchTag(short tagClass, short tagForm, int tagCode, Asn1Tag tagHolder, IntHolder lenHolder)
		{
			base.mark(8);
			Asn1Tag tag = (tagHolder != null) ? tagHolder : this.defaultTagHolder;
			IntHolder intHolder = (lenHolder != null) ? lenHolder : this.defaultLengthHolder;
			intHolder.value = this.decodeTagAndLength(tag);
			if (!tag.equals(tagClass, tagForm, tagCode))
			{
				base.reset();
				return false;
			}
			return true;
		}

		public static void Initialize()
		{
		}

		static Asn1BerDecodeBuffer()
		{
			Asn1BerDecodeBuffer.utility = Asn1Utility.GetInstance();
		}

		public virtual Asn1Tag getLastTag()
		{
			return this.lastTag;
		}

		public Asn1BerDecodeBuffer(byte[] barr) : base(barr)
		{
			this.defaultTagHolder = new Asn1Tag();
			this.defaultLengthHolder = new IntHolder();
			this.openTypeBuffer = null;
			this.parseBuffer = null;
		}

		public int decodeTagAndLength(Asn1Tag tagHolder)
		{
			this.decodeTag(tagHolder);
			return this.decodeLength();
		}

		/// <summary>
		/// When doCopy is true, openTypeBuffer is registered as a capture buffer for one element
		/// read, and the element's bytes are returned as a new array. Otherwise the element is
		/// skipped and null is returned. The buffer is reused across calls after a reset.
		/// </summary>
		public virtual byte[] decodeOpenType(bool doCopy)
		{
			if (doCopy)
			{
				if (this.openTypeBuffer == null)
				{
					this.openTypeBuffer = new java.io.ByteArrayOutputStream(256);
				}
				else
				{
					this.openTypeBuffer.reset();
				}
				base.addCaptureBuffer(this.openTypeBuffer);
			}
			this.ReadElement(this.defaultTagHolder, this.defaultLengthHolder, doCopy);
			if (doCopy)
			{
				byte[] result = this.openTypeBuffer.toByteArray();
				base.removeCaptureBuffer(this.openTypeBuffer);
				return result;
			}
			return null;
		}

		/// <summary>
		/// lenHolder receives the bytes consumed after the header, because byteCount is taken once
		/// the tag and length are decoded. For indefinite length this includes the closing EOC
		/// octets. A zero length reads nothing more.
		/// </summary>
		private void ReadElement(Asn1Tag tag, IntHolder lenHolder, bool doCapture)
		{
			int length = this.decodeTagAndLength(tag);
			int byteCount = base.mByteCount;
			if (length > 0)
			{
				if (doCapture)
				{
					base.capture(length);
				}
				else
				{
					base.skip((long)length);
				}
			}
			else if (length == -9999)
			{
				this.movePastEOC(doCapture);
			}
			Asn1BerDecodeBuffer.utility.lcheck(1);
			lenHolder.value = base.mByteCount - byteCount;
		}

		/// <summary>
		/// level counts the open indefinite elements: it rises on each nested indefinite header and
		/// falls on each EOC tag with zero length, while definite children are passed over whole.
		/// Example: after the outer header of 30 80 04 01 41 00 00, it reads 04 01 and skips one
		/// byte, then 00 00 takes level from 1 to 0.
		/// </summary>
		protected internal void movePastEOC(bool doCapture)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			int level = 1;
			while (level > 0)
			{
				int length = this.decodeTagAndLength(asn1Tag);
				if (length > 0)
				{
					if (doCapture)
					{
						base.capture(length);
					}
					else
					{
						base.skip((long)length);
					}
				}
				else if (length == -9999)
				{
					level++;
				}
				else if (asn1Tag.isEOC() && length == 0)
				{
					level--;
				}
			}
		}

		public void decodeTag(Asn1Tag tagHolder)
		{
			int tagByte;
			if ((tagByte = this.read()) < 0)
			{
				throw new Asn1EndOfBufferException(this);
			}
			// The first octet splits into class (top two bits), the constructed flag (0x20) and
			// the low five bits of the tag number. A value of 31 there means the number follows in
			// base-128 octets.
			tagHolder.mClass = checked((short)(tagByte & 192));
			tagHolder.mForm = checked((short)(tagByte & 32));
			tagHolder.mIDCode = (tagByte & 31);
			if (tagHolder.mIDCode == 31)
			{
				long code = 0L;
				int count = 0;
				do
				{
					if ((tagByte = this.read()) < 0)
					{
						throw new Asn1EndOfBufferException(this);
					}
					// Each octet adds seven bits, and its high bit says another octet follows; for
					// example 1F 81 05 gives (1<<7)+5 = 133. Values beyond int range, or more than
					// nine number octets, are rejected.
					code = (code << 7) + (long)(tagByte & 127);
					if (code > 2147483647L || count++ > 8)
					{
						throw new Asn1Exception("Invalid tag value: too big");
					}
				}
				while ((tagByte & 128) != 0);
				tagHolder.mIDCode = (int)code;
			}
			// Holds a reference to the caller's holder, so it changes if that holder is reused.
			this.lastTag = tagHolder;
			Asn1BerDecodeBuffer.utility.lcheck(1);
		}

		public int decodeLength()
		{
			int length = 0;
			int lengthByte;
			if ((lengthByte = this.read()) < 0)
			{
				throw new Asn1EndOfBufferException(this);
			}
			// Above 0x80, the low seven bits give how many big-endian length octets follow, at
			// most four; for example 82 01 00 gives 256. A four-octet value with the top bit set
			// wraps negative and is rejected.
			if (lengthByte > 128)
			{
				int count = lengthByte & 127;
				if (count > 4)
				{
					throw new Asn1InvalidLengthException();
				}
				while (count > 0)
				{
					if ((lengthByte = this.read()) < 0)
					{
						throw new Asn1EndOfBufferException(this);
					}
					length = (length << 8) + lengthByte;
					count--;
				}
				if (length < 0)
				{
					throw new Asn1InvalidLengthException();
				}
				return length;
			}
			// 0x80 is the indefinite form; any byte below it is the length itself.
			if (lengthByte == 128)
			{
				return -9999;
			}
			return lengthByte;
		}

		/// <summary>
		/// Only the tag is read, and the reset leaves the buffer where it was.
		/// </summary>
		public void peekTag(Asn1Tag tagHolder)
		{
			base.mark(8);
			this.decodeTag(tagHolder);
			base.reset();
		}

		/// <summary>
		/// The header bytes gathered in parseBuffer go to startElement; then the contents are
		/// parsed recursively or passed on raw, and endElement closes the element. An EOC header
		/// returns without any events, which is how ParseConstructedContents finds the end of
		/// indefinite content.
		/// </summary>
		private void ParseElement(Asn1TaggedEventHandler handler, Asn1Tag tag, IntHolder lenHolder)
		{
			this.parseBuffer.reset();
			lenHolder.value = this.decodeTagAndLength(tag);
			if (tag.isEOC() && lenHolder.value == 0)
			{
				return;
			}
			handler.startElement(tag, lenHolder.value, this.parseBuffer.toByteArray());
			this.parseBuffer.reset();
			if (lenHolder.value > 0 || lenHolder.value == -9999)
			{
				if (tag.isConstructed())
				{
					this.ParseConstructedContents(handler, tag, lenHolder.value);
				}
				else
				{
					this.ParsePrimitiveContents(handler, tag, lenHolder.value);
				}
			}
			handler.endElement(tag);
		}

		/// <summary>
		/// Stops once the definite length has been consumed, counted from mByteCount at entry, or
		/// for indefinite length once a child is an EOC with zero length.
		/// </summary>
		private void ParseConstructedContents(Asn1TaggedEventHandler handler, Asn1Tag tag, int length)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			IntHolder intHolder = new IntHolder();
			int byteCount = base.mByteCount;
			for (;;)
			{
				this.ParseElement(handler, asn1Tag, intHolder);
				if (length == -9999)
				{
					if (asn1Tag.isEOC() && intHolder.value == 0)
					{
						break;
					}
				}
				else if (base.mByteCount - byteCount >= length)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Copies exactly length bytes one at a time and fails if the input ends early.
		/// </summary>
		private void ParsePrimitiveContents(Asn1TaggedEventHandler handler, Asn1Tag tag, int length)
		{
			java.io.ByteArrayOutputStream contents = new java.io.ByteArrayOutputStream(Math.Min(length, 256));
			for (int i = 0; i < length; i++)
			{
				int contentByte = this.read();
				if (contentByte < 0)
				{
					throw new Asn1EndOfBufferException(this);
				}
				contents.write(contentByte);
			}
			handler.contents(contents.toByteArray());
		}

		public bool matchTag(Asn1Tag tag1, Asn1Tag tag2, IntHolder lenHolder)
		{
			return this.matchTag(tag1.mClass, tag1.mForm, tag1.mIDCode, tag2, lenHolder);
		}

		/// <summary>
		/// The tag check expects universal ENUMERATED (class 0, primitive, number 10) and takes the
		/// content length from it. Without the check, defIntVal is used as the length.
		/// </summary>
		public virtual int decodeEnumValue(bool doCheckTag, int defIntVal)
		{
			IntHolder intHolder = new IntHolder();
			Asn1Tag asn1Tag = new Asn1Tag();
			int length = defIntVal;
			if (doCheckTag)
			{
				if (!this.matchTag(0, 0, 10, asn1Tag, intHolder))
				{
					throw new Asn1TagMatchFailedException(this, new Asn1Tag(0, 0, 10), asn1Tag);
				}
				length = intHolder.value;
			}
			int value = (int)Asn1Utility.ReadIntegerValue(this, length, true);
			base.setTypeCode(10);
			return value;
		}

		public Asn1BerDecodeBuffer(java.io.InputStream ıs) : base(ıs)
		{
			this.defaultTagHolder = new Asn1Tag();
			this.defaultLengthHolder = new IntHolder();
			this.openTypeBuffer = null;
			this.parseBuffer = null;
		}

		/// <summary>
		/// Returns the content length of the element at barr[index]. For indefinite length it
		/// returns the sum of every nested header and content byte up to and including the closing
		/// EOC octets, counted by the same level scheme as movePastEOC. The range is copied only
		/// when it is not the whole array.
		/// </summary>
		public static int calcIndefLen(byte[] barr, int index, int length)
		{
			Asn1BerDecodeBuffer asn1BerDecodeBuffer;
			if (index == 0 && length == barr.Length)
			{
				asn1BerDecodeBuffer = new Asn1BerDecodeBuffer(barr);
			}
			else
			{
				byte[] array = new byte[length];
				Array.Copy(barr, index, array, 0, length);
				asn1BerDecodeBuffer = new Asn1BerDecodeBuffer(array);
			}
			Asn1Tag asn1Tag = new Asn1Tag();
			int result = asn1BerDecodeBuffer.decodeTagAndLength(asn1Tag);
			if (result == -9999)
			{
				int level = 1;
				result = 0;
				while (level > 0)
				{
					int byteCount = asn1BerDecodeBuffer.getByteCount();
					int elemLength = asn1BerDecodeBuffer.decodeTagAndLength(asn1Tag);
					result += asn1BerDecodeBuffer.getByteCount() - byteCount;
					if (elemLength > 0)
					{
						asn1BerDecodeBuffer.skip((long)elemLength);
						result += elemLength;
					}
					else if (elemLength == -9999)
					{
						level++;
					}
					else if (asn1Tag.isEOC() && elemLength == 0)
					{
						level--;
					}
				}
			}
			return result;
		}

		public virtual byte[] decodeOpenType()
		{
			return this.decodeOpenType(true);
		}

		public bool matchTag(Asn1Tag tag)
		{
			return this.matchTag(tag.mClass, tag.mForm, tag.mIDCode, null, null);
		}

		public Asn1Tag peekTag()
		{
			Asn1Tag result = new Asn1Tag();
			this.peekTag(result);
			return result;
		}

		/// <summary>
		/// parseBuffer is created and registered for capture once, so header bytes read during
		/// parsing collect in it; later calls only reset it.
		/// </summary>
		public virtual void parse(Asn1TaggedEventHandler ateh)
		{
			if (this.parseBuffer == null)
			{
				this.parseBuffer = new java.io.ByteArrayOutputStream(256);
				base.addCaptureBuffer(this.parseBuffer);
			}
			else
			{
				this.parseBuffer.reset();
			}
			this.ParseElement(ateh, this.defaultTagHolder, this.defaultLengthHolder);
		}

		public override int readByte()
		{
			return this.read();
		}

		public virtual int decodeEnumValue(Asn1Tag tag, bool doCheckTag, int defIntVal)
		{
			IntHolder intHolder = new IntHolder();
			Asn1Tag asn1Tag = new Asn1Tag();
			int length = defIntVal;
			if (doCheckTag)
			{
				if (!this.matchTag(tag, asn1Tag, intHolder))
				{
					throw new Asn1TagMatchFailedException(this, tag, asn1Tag);
				}
				length = intHolder.value;
				// A constructed tag is treated as an explicit wrapper, and the inner element must
				// be a universal ENUMERATED, whose own length is used.
				if (tag.mForm == 32)
				{
					return this.decodeEnumValue(true, length);
				}
			}
			int value = (int)Asn1Utility.ReadIntegerValue(this, length, true);
			base.setTypeCode(10);
			return value;
		}

		private Asn1Tag lastTag;

		/// <summary>
		/// Used when callers pass no holders. Shared, so each such call overwrites them.
		/// </summary>
		private Asn1Tag defaultTagHolder;

		private IntHolder defaultLengthHolder;

		private java.io.ByteArrayOutputStream openTypeBuffer;

		private java.io.ByteArrayOutputStream parseBuffer;

		private static Asn1Utility utility;
	}
}

/*
 * Holds an ASN.1 SEQUENCE of two optional parts, a notice reference and a display text, and
 * converts it to and from BER. decode fills the fields from a buffer, encode writes them back, and
 * print dumps them as an indented block. init resets both fields to null before each decode.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class SPUserNotice : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public NoticeReference noticeRef;
		public DisplayText explicitText;

		static SPUserNotice()
		{
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}

		public static void InitializeClass()
		{
		}

		public virtual void init()
		{
			noticeRef = null;
			explicitText = null;
		}

		public SPUserNotice()
		{
			init();
		}

		public SPUserNotice(NoticeReference noticeRef_, DisplayText explicitText_)
		{
			noticeRef = noticeRef_;
			explicitText = explicitText_;
		}

		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is true, the outer SEQUENCE tag and length are read here; otherwise
			// the caller supplies implicitLength.
			int implicitTag_ = @explicit ? 1 : 0;

			if (implicitTag_ != 0)
			{
				implicitLength = matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ);
			}
			init();
			// The context bounds element matching to implicitLength bytes, so expired() reports
			// when this sequence's content is used up.
			Asn1BerDecodeContext berDecContext_ = new Asn1BerDecodeContext(
					buffer, implicitLength);
			var len1_ = new IntHolder();

			// Class 0, constructed flag 32 and number 16 make a universal SEQUENCE, which marks
			// the optional notice reference; if it is absent the field stays null.
			if (berDecContext_.matchElemTag(0, 32, 16, len1_, false))
			{
				noticeRef = new NoticeReference();
				noticeRef.decode(buffer, true, len1_.value);
			}
			/* peek at next element to see if it's still this sequence */
			if (!berDecContext_.expired())
			{
				var tlvByte0_ = buffer.peekTag();
				// Universal tags 12, 26 and 30 are UTF8String, VisibleString and BMPString, the
				// alternatives accepted for the display text.
				if (tlvByte0_.equals(0, 0, 12)
						|| tlvByte0_.equals(0, 0, 26)
						|| tlvByte0_.equals(0, 0, 30))
				{
					explicitText = new DisplayText();
					explicitText.decode(buffer, true, len1_.value);
				}
			}
			/* peek at next element to see if it's still this sequence */
			if (!berDecContext_.expired())
			{
				var tlvByte0_ = buffer.peekTag();
				// A SEQUENCE after the text means a notice reference came out of order, so
				// decoding fails rather than ignoring it.
				if (tlvByte0_.equals(0, 32, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int implicitTag_ = @explicit ? 1 : 0;
			int encLen = 0;
			// Components go last to first, and the tag is added after the content, because the
			// buffer fills from its end; the result is the content length plus any header.
			if (explicitText != null)
			{
				encLen += explicitText.encode(buffer, true);
			}
			if (noticeRef != null)
			{
				encLen += noticeRef.encode(buffer, true);
			}
			if (implicitTag_ != 0)
			{
				encLen += buffer.encodeTagAndLength(
						global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ,
						encLen);
			}
			return encLen;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " ::= {");
			if (noticeRef != null)
			{
				noticeRef.print(_out,
					"noticeRef",
					_level + 1);
			}
			if (explicitText != null)
			{
				explicitText.print(_out, "explicitText",
					_level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		protected SPUserNotice(SerializationInfo d, StreamingContext e) :
				base(d, e)
		{
		}
	}

}

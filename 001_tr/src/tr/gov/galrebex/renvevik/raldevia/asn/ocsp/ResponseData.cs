/*
 * Holds the members of an OCSP ResponseData structure and converts them to and from BER using the
 * runtime's buffers. decode reads the SEQUENCE members in order and rejects a missing required
 * member or a known member that appears out of order, while encode writes the members back to
 * front and leaves out version when it equals 0. A static constructor fills the name table A,
 * which is used for exception messages and print labels, and calls Asn1Type.setKey before any
 * member of the class runs. print writes an indented dump between braces and nests each non-null
 * member one level deeper.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[Serializable]
	public class ResponseData : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Version version;

		public ResponderID responderID;

		public Asn1GeneralizedTime producedAt;

		public _SeqOfSingleResponse responses;

		public Extensions responseExtensions;

		private static readonly string[] A;

		static ResponseData()
		{
			A = new string[6]
			{
				Unscramble("-\u0008U701\tC5\u0016\u001B"),
				Unscramble(""),
				Unscramble("-\u0008U701\u001EC4"),
				Unscramble(")\u0008T460\u0003"),
				Unscramble(""),
				Unscramble("\u007F\u0016")
			};
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// Each character is XORed with a value chosen by its position modulo 5, and the result is
		/// interned; the A table is built from these results only once, in the static constructor.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 95;
					break;
				case 1:
					key = 109;
					break;
				case 2:
					key = 38;
					break;
				case 3:
					key = 71;
					break;
				default:
					key = 95;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		public ResponseData()
		{
			init();
		}

		public ResponseData(Version version_, ResponderID responderID_, Asn1GeneralizedTime producedAt_, _SeqOfSingleResponse responses_, Extensions responseExtensions_)
		{
			this.version = version_;
			this.responderID = responderID_;
			this.producedAt = producedAt_;
			this.responses = responses_;
			this.responseExtensions = responseExtensions_;
		}

		/// <summary>
		/// Sets the defaults that decode relies on: version is 0, which encode treats as absent,
		/// and the other members are null, so an optional member missing from the input keeps its
		/// default.
		/// </summary>
		public virtual void init()
		{
			this.version = new Version(0L);
			this.responderID = null;
			this.producedAt = null;
			this.responses = null;
			this.responseExtensions = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is matched and its length is used;
			// otherwise the caller's implicitLength bounds the decode context.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();
			// Version is optional under context tag [0]; when that tag is absent, version keeps
			// the 0 set by init.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, elemLen, true))
			{
				int byteCount = buffer.getByteCount();
				version = new Version();
				((Asn1Integer)version).decode(buffer, true, elemLen.value);
				int decodedLength = buffer.getByteCount() - byteCount;
				// The bytes actually consumed must equal the wrapper's length, except when elemLen
				// holds -9999, in which case the check is skipped.
				if (decodedLength != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.expired())
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			Asn1Tag tag = buffer.peekTag();
			// ResponderID must begin with context tag [1] or [2]; any other tag is reported as a
			// missing required member.
			if (!(tag.equals(128, 32, 1) || tag.equals(128, 32, 2)))
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			responderID = new ResponderID();
			responderID.decode(buffer, true, elemLen.value);
			// producedAt must carry universal tag 24, and responses must carry a constructed
			// universal tag 16.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 24, elemLen, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			producedAt = new Asn1GeneralizedTime(true);
			producedAt.decode(buffer, true, elemLen.value);
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, elemLen, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[2]);
			}
			responses = new _SeqOfSingleResponse();
			responses.decode(buffer, true, elemLen.value);
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, elemLen, true))
			{
				int byteCount2 = buffer.getByteCount();
				responseExtensions = new Extensions();
				responseExtensions.decode(buffer, true, elemLen.value);
				int decodedLength2 = buffer.getByteCount() - byteCount2;
				if (decodedLength2 != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Leftover content that starts with one of this sequence's member tags means the
			// members were out of order; any other trailing tag is left unread and raises no
			// error.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(128, 32, 0) || nextTag.equals(0, 0, 24) || nextTag.equals(0, 32, 16) || nextTag.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Members are written from last to first, and each tag is written after its content so
			// its length is already known; num adds up the bytes of every part.
			int num = 0;
			int len;
			if (responseExtensions != null)
			{
				len = responseExtensions.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 1, len);
				num += len;
			}
			if (responses == null)
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			len = responses.encode(buffer, true);
			num += len;
			if (producedAt == null)
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			len = producedAt.encode(buffer, true);
			num += len;
			if (responderID == null)
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			len = responderID.encode(buffer, true);
			num += len;
			// A version of 0 writes nothing, while a version of 1 writes the INTEGER and then the
			// [0] wrapper around it.
			if (version != null && !version.equals(0L))
			{
				len = ((Asn1Integer)version).encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 0, len);
				num += len;
			}
			if (@explicit)
			{
				// The SEQUENCE header is written only when explicit is true, and its length covers
				// the bytes of all members.
				num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The heading line joins the variable name with A[5], and the closing brace is printed
			// at the same indent.
			_out.println(_varName + A[5]);
			if (version != null)
			{
				version.print(_out, A[3], _level + 1);
			}
			if (responderID != null)
			{
				responderID.print(_out, A[0], _level + 1);
			}
			if (producedAt != null)
			{
				producedAt.print(_out, A[1], _level + 1);
			}
			if (responses != null)
			{
				responses.print(_out, A[2], _level + 1);
			}
			if (responseExtensions != null)
			{
				responseExtensions.print(_out, A[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Sets version to 0 and leaves responseExtensions null, so encode writes neither of them.
		/// </summary>
		public ResponseData(ResponderID responderID_, Asn1GeneralizedTime producedAt_, _SeqOfSingleResponse responses_)
		{
			this.version = new Version(0L);
			this.responderID = responderID_;
			this.producedAt = producedAt_;
			this.responses = responses_;
		}

		public ResponseData(long version_, ResponderID responderID_, string producedAt_, _SeqOfSingleResponse responses_, Extensions responseExtensions_)
		{
			this.version = new Version(version_);
			this.responderID = responderID_;
			// The producedAt text goes to the Asn1GeneralizedTime constructor instead of being
			// kept as a string.
			this.producedAt = new Asn1GeneralizedTime(producedAt_);
			this.responses = responses_;
			this.responseExtensions = responseExtensions_;
		}

		public ResponseData(ResponderID responderID_, string producedAt_, _SeqOfSingleResponse responses_)
		{
			this.version = new Version(0L);
			this.responderID = responderID_;
			this.producedAt = new Asn1GeneralizedTime(producedAt_);
			this.responses = responses_;
		}

		/// <summary>
		/// Restores state through the base serialization constructor; this constructor sets no
		/// field of this class.
		/// </summary>
		[HideFromJava]
		protected ResponseData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}

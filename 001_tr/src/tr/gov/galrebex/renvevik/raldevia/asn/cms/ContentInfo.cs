/*
 * ContentInfo pairs an object identifier with an open-type value and converts them to and from BER
 * as a SEQUENCE. Decoding reads the identifier, then the open type wrapped in context tag [0].
 * Encoding writes the two elements in the reverse of that order and adds the SEQUENCE header last.
 * Both fields are required in each direction.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ContentInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier contentType;

		public Asn1OpenType content;

		private static string[] A;

		public static void WarmUp()
		{
		}

		public ContentInfo(Asn1ObjectIdentifier contentType_, Asn1OpenType content_)
		{
			contentType = contentType_;
			content = content_;
		}

		public ContentInfo()
		{
			init();
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// An explicit decode reads the SEQUENCE tag here; otherwise the caller supplies the
			// length. Calling init clears values left from earlier use.
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// The first element must carry universal tag 6, the OBJECT IDENTIFIER tag, or decoding
			// throws.
			if (!context.matchElemTag(0, 0, 6, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			contentType = new Asn1ObjectIdentifier();
			contentType.decode(buffer, true, elemLength.value);

			// The content must follow, inside a constructed context-specific [0] wrapper.
			if (!context.matchElemTag(128, 32, 0, elemLength, true))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			content = new Asn1OpenType();
			content.decode(buffer, true, 0);
			// When the wrapper's length came back as -9999, its closing end-of-contents tag is
			// read here, as is done for the outer sequence below.
			if (elemLength.value == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}

			// A further identifier tag after the content means the elements are out of order.
			// Other trailing data is left unread.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}

			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (content == null)
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			int elemLength = content.encode(buffer, true);
			// The [0] header is counted too: a 10-byte open type gets a 2-byte header, for 12
			// bytes.
			elemLength += buffer.encodeTagAndLength(128, 32, 0, elemLength);
			length += elemLength;

			if (contentType == null)
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			elemLength = contentType.encode(buffer, true);
			length += elemLength;

			if (@explicit)
			{
				// The SEQUENCE header is added only after the total content length is known.
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[2])
				.toString());
			if (contentType != null)
			{
				contentType.print(_out, A[0], _level + 1);
			}
			if (content != null)
			{
				content.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			contentType = null;
			content = null;
		}

		public ContentInfo(int[] contentType_, Asn1OpenType content_)
		{
			contentType = new Asn1ObjectIdentifier(contentType_);
			content = content_;
		}

		static ContentInfo()
		{
			// The entries of A are the labels used in the error and print output.
			string[] strings = new string[3];
			strings[0] = Unscramble("j=M#\rg&w.\u0018l");
			strings[1] = Unscramble("j=M#\rg&");
			strings[2] = Unscramble("))");
			A = strings;
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// Each character is XORed with one of five values, chosen by its position modulo 5, and
		/// the result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 9;
					break;
				case 1:
					mask = 82;
					break;
				case 2:
					mask = 35;
					break;
				case 3:
					mask = 87;
					break;
				default:
					mask = 104;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected ContentInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

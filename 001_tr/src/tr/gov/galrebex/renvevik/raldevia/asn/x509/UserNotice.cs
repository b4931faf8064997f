/*
 * Holds a BER SEQUENCE with two optional parts, a NoticeReference and a DisplayText, in public
 * fields that are null when a part is absent. decode clears both fields through init, then reads
 * each part in order only if its tag comes next. encode writes back whichever parts are set.
 * equals, hashCode and print work over the same two fields and treat null as absent. The static
 * constructor builds print's label strings once through DecodeString.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class UserNotice : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public NoticeReference noticeRef;

		public DisplayText explicitText;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EmptyStaticMarker()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserNotice(NoticeReference noticeRef_, DisplayText explicitText_)
		{
			noticeRef = noticeRef_;
			explicitText = explicitText_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserNotice()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = @explicit ? 1 : 0;
			// With explicit set, matchTag consumes the outer tag and its result becomes the
			// content length; otherwise the caller's implicitLength bounds the content.
			int num3 = (num != 0) ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing first means a part missing from the input stays null instead of keeping a
			// value from an earlier decode.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num3);
			IntHolder intHolder = new IntHolder();
			// Tag class 0, constructed form 32, number 16 is a universal SEQUENCE; on a match
			// intHolder receives that element's length.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				noticeRef = new NoticeReference();
				noticeRef.decode(buffer, @explicit: true, intHolder.value);
			}
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				// Universal tags 12, 22, 26 and 30 are UTF8String, IA5String, VisibleString and
				// BMPString, the only forms accepted here for the text; any other tag leaves
				// explicitText null.
				if (asn1Tag.equals(0, 0, 12) || asn1Tag.equals(0, 0, 22) || asn1Tag.equals(0, 0, 26) || asn1Tag.equals(0, 0, 30))
				{
					explicitText = new DisplayText();
					explicitText.decode(buffer, @explicit: true, intHolder.value);
				}
			}
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				// A SEQUENCE still present after the text would be a notice reference placed after
				// the text, and that order is rejected.
				if (asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = 0;
			// Parts are written in reverse order with the outer tag and length last, as the BER
			// buffer fills from the back, so in the output the reference still comes before the
			// text.
			if (explicitText != null)
			{
				int num3 = explicitText.encode(buffer, @explicit: true);
				num2 += num3;
			}
			if (noticeRef != null)
			{
				int num3 = noticeRef.encode(buffer, @explicit: true);
				num2 += num3;
			}
			if (num != 0)
			{
				// num2 holds the content length here and the header bytes are added on top: if
				// encodeTagAndLength writes 2 bytes for 20 bytes of content, 22 is returned.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		public virtual void init()
		{
			noticeRef = null;
			explicitText = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is UserNotice))
			{
				return false;
			}
			UserNotice userNotice = (UserNotice)obj;
			if (noticeRef == null)
			{
				if (userNotice.noticeRef != null)
				{
					return false;
				}
			}
			else if (!noticeRef.equals(userNotice.noticeRef))
			{
				return false;
			}
			if (explicitText == null)
			{
				if (userNotice.explicitText != null)
				{
					return false;
				}
			}
			else if (!explicitText.equals(userNotice.explicitText))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// A null field adds no term at all: both null gives 1, and only noticeRef with hash 5
			// gives 31 * 1 + 5 = 36.
			int num = 1;
			if (noticeRef != null)
			{
				num = 31 * num + noticeRef.hashCode();
			}
			if (explicitText != null)
			{
				num = 31 * num + explicitText.hashCode();
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The name and first label open the block, children print one level deeper, and the
			// closing brace returns to the starting indent.
			_out.println(new StringBuilder().append(_varName).append(A[0]).toString());
			if (noticeRef != null)
			{
				noticeRef.print(_out, A[1], _level + 1);
			}
			if (explicitText != null)
			{
				explicitText.print(_out, A[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 49;
					break;
				case 1:
					mask = 102;
					break;
				case 2:
					mask = 56;
					break;
				case 3:
					mask = 45;
					break;
				default:
					mask = 125;
					break;
				}
				// Each character is XORed with a mask chosen by its position modulo 5, so the
				// character at index 6 uses 102 and the one at index 10 uses 49.
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static UserNotice()
		{
			string[] array = new string[3];
			array[0] = DecodeString("\u0011\u001D");
			array[1] = DecodeString("_\tLD\u001ET4]K");
			array[2] = DecodeString("");
			A = array;
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected UserNotice(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

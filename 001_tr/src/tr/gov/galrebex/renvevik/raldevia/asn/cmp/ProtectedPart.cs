/*
 * Models a two-field ASN.1 structure holding a PKIHeader and a PKIBody, with BER decoding, BER
 * encoding and indented text printing. decode reads the header as a universal SEQUENCE, then reads
 * the body as any constructed context-specific tag from 0 to 27, and rejects a further SEQUENCE
 * after them. encode writes the body and then the header, and can wrap both in the outer tag. Both
 * fields are required: decode and encode throw Asn1MissingRequiredException when either is absent,
 * naming the field with entries from the Texts table that the static constructor builds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class ProtectedPart : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public PKIHeader header;

		public PKIBody body;

		private static readonly string[] Texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProtectedPart(PKIHeader header_, PKIBody body_)
		{
			this.header = header_;
			this.body = body_;
		}

		public virtual void init()
		{
			this.header = null;
			this.body = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProtectedPart()
		{
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer tag is matched here and its length is used;
			// otherwise the caller supplies the content length.
			int len = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clears both fields first, so a failed decode never keeps values from an earlier
			// decode.
			this.init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
			IntHolder elemLen = new IntHolder();

			// Class 0, constructed flag 32 and tag 16 form the BER universal SEQUENCE tag, which
			// starts the PKIHeader.
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				this.header = new PKIHeader();
				this.header.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Texts[0]);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				bool isBodyTag = false;
				// Stops at the first match; for example, a peeked constructed tag [3] sets
				// isBodyTag when tagNumber is 3.
				for (int tagNumber = 0; tagNumber <= 27 && !isBodyTag; tagNumber++)
				{
					isBodyTag = tag.equals(128, 32, tagNumber);
				}
				if (isBodyTag)
				{
					this.body = new PKIBody();
					this.body.decode(buffer, true, elemLen.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, Texts[1]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Texts[1]);
			}

			// Leftover content that starts with another SEQUENCE counts as an element out of
			// order.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The outer tag and length are added last and cover the sum of both field lengths; for
			// example, 40 body bytes plus 20 header bytes give 60.
			int encodedLength = 0;
			if (this.body == null)
			{
				throw new Asn1MissingRequiredException(Texts[1]);
			}
			int len = this.body.encode(buffer, true);
			encodedLength += len;
			if (this.header == null)
			{
				throw new Asn1MissingRequiredException(Texts[0]);
			}
			len = this.header.encode(buffer, true);
			encodedLength += len;
			if (@explicit)
			{
				encodedLength += buffer.encodeTagAndLength(Asn1Tag.azl, encodedLength);
			}
			return encodedLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			// Prints the name with the Texts[2] suffix, then each non-null field one level deeper,
			// then a closing brace at the original level.
			_out.println(new java.lang.StringBuilder().append(_varName).append(Texts[2]).toString());
			if (this.header != null)
			{
				this.header.print(_out, Texts[0], _level + 1);
			}
			if (this.body != null)
			{
				this.body.print(_out, Texts[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Deserialization constructor that leaves all state to the base class.
		/// </summary>
		[HideFromJava]
		protected ProtectedPart(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		static ProtectedPart()
		{
			ProtectedPart.Texts = new string[]
			{
				Unscramble(""),
				Unscramble("\u0002]\\v"),
				Unscramble("@I")
			};
			// Runs once, when the class is first used, after Texts is filled.
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each character with a key that cycles through five values by position, so index 5
		/// reuses the key of index 0, and returns the interned result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 96;
					break;
				case 1:
					key = 50;
					break;
				case 2:
					key = 56;
					break;
				case 3:
					key = 15;
					break;
				default:
					key = 98;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}

/*
 * Models a five-field ASN.1 SEQUENCE (an integer, an octet string, an integer and two more octet
 * strings) and converts it to and from BER through the Asn1Type base. Either constructor fills the
 * fields, or decode reads them in order and rejects any missing element. encode writes them back
 * in reverse and fails on any null field. The static constructor builds the shared fieldNames
 * labels, used in exceptions and by print, before any instance exists.
 */
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	[System.Serializable]
	public class RALDEVIAReqEx : Asn1Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureStaticInit()
		{
		}

		/// <summary>
		/// Clears all five fields; decode calls it first so a reused instance keeps nothing from an
		/// earlier decode.
		/// </summary>
		public virtual void init()
		{
			userid = null;
			salt = null;
			iterationCount = null;
			iv = null;
			encryptedMessageImprint = null;
		}

		public RALDEVIAReqEx()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAReqEx(Asn1Integer userid_, Asn1OctetString salt_, Asn1Integer iterationCount_, Asn1OctetString iv_, Asn1OctetString encryptedMessageImprint_)
		{
			userid = userid_;
			salt = salt_;
			iterationCount = iterationCount_;
			iv = iv_;
			encryptedMessageImprint = encryptedMessageImprint_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAReqEx(long userid_, byte[] salt_, long iterationCount_, byte[] iv_, byte[] encryptedMessageImprint_)
		{
			userid = new Asn1Integer(userid_);
			salt = new Asn1OctetString(salt_);
			iterationCount = new Asn1Integer(iterationCount_);
			iv = new Asn1OctetString(iv_);
			encryptedMessageImprint = new Asn1OctetString(encryptedMessageImprint_);
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is matched here and its length replaces
			// implicitLength; otherwise the caller has already consumed the tag.
			if (@explicit)
			{
				implicitLength = matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			init();
			// Bounds reads to the sequence length so expired() can later tell whether content
			// remains.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, implicitLength);
			IntHolder intHolder = new IntHolder();

			// Arguments 0, 0, 2 ask for a universal, primitive tag number 2 (INTEGER); on a match
			// intHolder receives the element length for the decode below.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				userid = new Asn1Integer();
				userid.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, fieldNames[5]);
			}

			// Tag number 4 is OCTET STRING. Each element is required in exactly this order, and
			// the first absent one throws with its label from fieldNames.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				salt = new Asn1OctetString();
				salt.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, fieldNames[4]);
			}

			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				iterationCount = new Asn1Integer();
				iterationCount.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, fieldNames[2]);
			}

			if (asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				iv = new Asn1OctetString();
				iv.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, fieldNames[3]);
			}

			if (asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				encryptedMessageImprint = new Asn1OctetString();
				encryptedMessageImprint.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, fieldNames[0]);
			}

			// Leftover content is tolerated unless it begins with an INTEGER or OCTET STRING tag,
			// which signals a field out of place or repeated.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 0, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;

			// BER content is written before its tag and length, so fields go in reverse order,
			// with userid last; num accumulates bytes written.
			if (encryptedMessageImprint != null)
			{
				num += encryptedMessageImprint.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(fieldNames[0]);
			}

			if (iv != null)
			{
				num += iv.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(fieldNames[3]);
			}

			if (iterationCount != null)
			{
				num += iterationCount.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(fieldNames[2]);
			}

			if (salt != null)
			{
				num += salt.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(fieldNames[4]);
			}

			if (userid != null)
			{
				num += userid.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(fieldNames[5]);
			}

			// The header wraps the total content length: five fields totalling 40 bytes give num =
			// 40 before the header adds its own bytes.
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// fieldNames[1] follows the variable name on the opening line; nested fields print one
			// level deeper and null ones are skipped.
			_out.println(new StringBuilder().append(_varName).append(fieldNames[1]).toString());
			if (userid != null)
			{
				userid.print(_out, fieldNames[5], _level + 1);
			}
			if (salt != null)
			{
				salt.print(_out, fieldNames[4], _level + 1);
			}
			if (iterationCount != null)
			{
				iterationCount.print(_out, fieldNames[2], _level + 1);
			}
			if (iv != null)
			{
				iv.print(_out, fieldNames[3], _level + 1);
			}
			if (encryptedMessageImprint != null)
			{
				encryptedMessageImprint.print(_out, fieldNames[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static RALDEVIAReqEx()
		{
			fieldNames = new string[]
			{
				Unscramble("MaQg9X{Wq\rM|At'MF_e2AaF"),
				Unscramble("\u0008t"),
				Unscramble("A{Wg!\\f]{\u0003Gz\\a"),
				Unscramble("Ay"),
				Unscramble("[n^a"),
				Unscramble("]|Wg)L")
			};
			Asn1Type.setKey(ByteTable.Bytes);
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its position modulo 5, cycling 40, 15, 50,
		/// 21, 64; index 7 gives 7 % 5 = 2, so mask 50. Results are interned so repeated labels
		/// share one string.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 40;
					break;
				case 1:
					mask = 15;
					break;
				case 2:
					mask = 50;
					break;
				case 3:
					mask = 21;
					break;
				default:
					mask = 64;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public Asn1Integer userid;

		public Asn1OctetString salt;

		public Asn1Integer iterationCount;

		public Asn1OctetString iv;

		public Asn1OctetString encryptedMessageImprint;

		private const long serialVersionUID = 55L;

		private static readonly string[] fieldNames;

		/// <summary>
		/// Passes serialization state to the base constructor; this body restores none of the five
		/// fields.
		/// </summary>
		[HideFromJava]
		protected RALDEVIAReqEx(SerializationInfo _param1, StreamingContext _param2) : base(_param1, _param2)
		{
		}
	}
}

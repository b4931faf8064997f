/*
 * Holds three octet-string fields under one application tag and converts them to and from BER
 * through the asn1j runtime. decode reads signature, puKRemainder and car in that order, requiring
 * the first and last. encode writes them in reverse into a back-filled buffer and adds the outer
 * tag when explicit. The static constructor fills ElementNames, sets ApplicationTag and calls
 * Asn1Type.setKey before any instance is used.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]
	public class NonSelfDescCVC : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Matched by decode and written by encode only when the explicit flag is set.
		/// </summary>
		internal static com.garlabex.asn1j.runtime.Asn1Tag ApplicationTag;

		public com.garlabex.asn1j.runtime.Asn1OctetString signature;

		public com.garlabex.asn1j.runtime.Asn1OctetString puKRemainder;

		public com.garlabex.asn1j.runtime.Asn1OctetString car;

		/// <summary>
		/// Labels used by print and passed to missing-field exceptions: index 0 for car, 1 for
		/// signature, 3 for puKRemainder, and 2 appended to the variable name in print.
		/// </summary>
		private static string[] ElementNames;

		public static void ResetStatics()
		{
		}

		public NonSelfDescCVC()
		{
			this.init();
		}

		/// <summary>
		/// decode calls this first, so a reused instance keeps no field from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			this.signature = null;
			this.puKRemainder = null;
			this.car = null;
		}

		public NonSelfDescCVC(com.garlabex.asn1j.runtime.Asn1OctetString signature_, com.garlabex.asn1j.runtime.Asn1OctetString puKRemainder_, com.garlabex.asn1j.runtime.Asn1OctetString car_)
		{
			this.signature = signature_;
			this.puKRemainder = puKRemainder_;
			this.car = car_;
		}

		/// <summary>
		/// Leaves puKRemainder null, which encode skips because that field is optional.
		/// </summary>
		public NonSelfDescCVC(com.garlabex.asn1j.runtime.Asn1OctetString signature_, com.garlabex.asn1j.runtime.Asn1OctetString car_)
		{
			this.signature = signature_;
			this.car = car_;
		}

		public NonSelfDescCVC(byte[] signature_, byte[] puKRemainder_, byte[] car_)
		{
			this.signature = new com.garlabex.asn1j.runtime.Asn1OctetString(signature_);
			this.puKRemainder = new com.garlabex.asn1j.runtime.Asn1OctetString(puKRemainder_);
			this.car = new com.garlabex.asn1j.runtime.Asn1OctetString(car_);
		}

		public NonSelfDescCVC(byte[] signature_, byte[] car_)
		{
			this.signature = new com.garlabex.asn1j.runtime.Asn1OctetString(signature_);
			this.car = new com.garlabex.asn1j.runtime.Asn1OctetString(car_);
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			// When explicit, matchTag consumes the outer tag and returns the content length;
			// otherwise the caller's implicitLength is used.
			int num2 = flag ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ApplicationTag) : implicitLength;
			this.init();
			// Bounds element matching to num2 bytes, so that expired() can later report whether
			// content remains.
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num2);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
			if (asn1BerDecodeContext.matchElemTag(64, 0, 55, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				this.signature = new com.garlabex.asn1j.runtime.Asn1OctetString();
				this.signature.decode(buffer, false, intHolder.value);
				// Bytes consumed must equal the declared element length unless that length is
				// -9999, in which case the check is skipped.
				int num3 = buffer.getByteCount() - byteCount;
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[1]);
			}
			// Optional: if the tag is absent, puKRemainder stays null from init.
			if (asn1BerDecodeContext.matchElemTag(64, 0, 56, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				this.puKRemainder = new com.garlabex.asn1j.runtime.Asn1OctetString();
				this.puKRemainder.decode(buffer, false, intHolder.value);
				int num4 = buffer.getByteCount() - byteCount2;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(64, 0, 2, intHolder, true))
			{
				int byteCount3 = buffer.getByteCount();
				this.car = new com.garlabex.asn1j.runtime.Asn1OctetString();
				this.car.decode(buffer, false, intHolder.value);
				int num5 = buffer.getByteCount() - byteCount3;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[0]);
			}
			// Leftover content that starts with any of the three field tags is a repeated or
			// misplaced field and throws an order error; other trailing tags are left unread.
			if (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(64, 0, 55) || nextTag.equals(64, 0, 56) || nextTag.equals(64, 0, 2))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
			if (flag)
			{
				// With the -9999 outer length, a trailing Asn1Tag.azk must also be matched.
				if (num2 == -9999)
				{
					com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azk);
				}
			}
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The fields go in reverse order, each value before its tag and length, because the
			// buffer fills from the back; num sums every byte written. For an 8-byte car,
			// car.encode returns 8 and the one-byte tag and one-byte length add 2, giving 10.
			int num = 0;
			bool flag = @explicit;
			if (this.car != null)
			{
				int num3 = this.car.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(64, 0, 2, num3);
				num += num3;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[0]);
			}
			if (this.puKRemainder != null)
			{
				int num4 = this.puKRemainder.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(64, 0, 56, num4);
				num += num4;
			}
			if (this.signature != null)
			{
				int num5 = this.signature.encode(buffer, false);
				num5 += buffer.encodeTagAndLength(64, 0, 55, num5);
				num += num5;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[1]);
			}
			if (flag)
			{
				// The outer tag and length wrap all field bytes, and their own size is added to
				// the returned total.
				num += buffer.encodeTagAndLength(tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ApplicationTag, num);
			}
			return num;
		}

		/// <summary>
		/// Prints the label line, then each non-null field one level deeper, then a closing brace
		/// at the starting level.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[2]).toString());
			if (this.signature != null)
			{
				this.signature.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[1], _level + 1);
			}
			if (this.puKRemainder != null)
			{
				this.puKRemainder.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[3], _level + 1);
			}
			if (this.car != null)
			{
				this.car.print(_out, tr.gov.galrebex.renvevik.raldevia.asn.cvc.NonSelfDescCVC.ElementNames[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each char with a mask that cycles through five values by index modulo 5, then
		/// interns the result.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 84;
					break;
				case 1:
					mask = 115;
					break;
				case 2:
					mask = 85;
					break;
				case 3:
					mask = 126;
					break;
				default:
					mask = 93;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static NonSelfDescCVC()
		{
			NonSelfDescCVC.ElementNames = new string[]
			{
				NonSelfDescCVC.DecodeName("7\u0012'"),
				NonSelfDescCVC.DecodeName(""),
				NonSelfDescCVC.DecodeName("t\b"),
				NonSelfDescCVC.DecodeName("")
			};
			NonSelfDescCVC.ApplicationTag = new com.garlabex.asn1j.runtime.Asn1Tag(64, 32, 33);
			// Runs as part of the static constructor, so setKey is called once, before the class
			// is first used.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cvc.EncodedKeyData.KeyBlob);
		}

		/// <summary>
		/// Hands restoration to the base serialization constructor and sets no field here.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected NonSelfDescCVC(System.Runtime.Serialization.SerializationInfo P_0, System.Runtime.Serialization.StreamingContext P_1) : base(P_0, P_1)
		{
		}

		public static com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return NonSelfDescCVC.ApplicationTag;
			}
		}
	}
}

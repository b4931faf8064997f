/*
 * Holds the revocation time and optional reason of an OCSP revoked entry as an ASN.1 SEQUENCE, and
 * converts it to and from BER through the runtime's buffers. decode requires a GeneralizedTime
 * (universal tag 24), then accepts an optional context-specific [0] element carrying an enumerated
 * reason. encode writes the fields in reverse order, because the encode buffer is filled from its
 * end. The static constructor fills the label table used by print and by the missing-field errors.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[global::System.Serializable]
	public class RevokedInfo : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime revocationTime;

		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason revocationReason;

		private static string[] Strings;

		public RevokedInfo()
			: base()
		{
			revocationReason = null;
			init();
		}

		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the SEQUENCE tag and yields its content length;
			// otherwise the caller supplies that length.
			int len = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			// Clears both fields so that a reused instance keeps no reason from an earlier decode.
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, len);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			if (context.matchElemTag((short)0, (short)0, 24, lenHolder, false))
			{
				int length = lenHolder.value;
				revocationTime = new global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime(true);
				revocationTime.decode(buffer, true, length);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[0]);
			}
			// The [0] reason is optional; when it is absent, revocationReason stays null from
			// init.
			if (context.matchElemTag((short)128, (short)32, 0, lenHolder, true))
			{
				// Byte counts taken before and after the enum decode check that the value exactly
				// filled the [0] length; a length of -9999 is exempt from this check.
				int num = buffer.getByteCount();
				int x = buffer.decodeEnumValue(global::com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true, lenHolder.value);
				revocationReason = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.valueOf(x);
				int num2 = buffer.getByteCount() - num;
				if (num2 != lenHolder.value)
				{
					if (lenHolder.value != -9999)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
					}
				}
			}
			// Leftover content whose tag matches either field means a field came twice or out of
			// order.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag peerTag = buffer.peekTag();
				if (peerTag.equals((short)0, (short)0, 24) || peerTag.equals((short)128, (short)32, 0))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Running total of bytes written, returned as the encoded length.
			int num = 0;
			if (revocationReason != null)
			{
				// The reason is written first so that it lands after the time, because the
				// sequence header written last ends up in front.
				int value = revocationReason.encode(buffer, true);
				// The [0] header covers only the enumerated bytes, and its size is added to this
				// field's count.
				value += buffer.encodeTagAndLength((short)128, (short)32, 0, value);
				num += value;
			}
			if (revocationTime != null)
			{
				int value = revocationTime.encode(buffer, true);
				num += value;
			}
			else
			{
				// Unlike the reason, the time is required, so encoding fails without it.
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[0]);
			}
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		/// <summary>
		/// Called by the default constructor and at the start of each decode.
		/// </summary>
		public virtual void init()
		{
			revocationTime = null;
			revocationReason = null;
		}

		public RevokedInfo(global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime revocationTime, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason revocationReason)
			: base()
		{
			this.revocationReason = null;
			this.revocationTime = revocationTime;
			this.revocationReason = revocationReason;
		}

		public RevokedInfo(global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime revocationTime)
			: base()
		{
			revocationReason = null;
			this.revocationTime = revocationTime;
		}

		public RevokedInfo(string revocationTime, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason revocationReason)
			: base()
		{
			this.revocationReason = null;
			// The string is handed to the GeneralizedTime constructor for parsing.
			this.revocationTime = new global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime(revocationTime);
			this.revocationReason = revocationReason;
		}

		public RevokedInfo(string revocationTime)
			: base()
		{
			revocationReason = null;
			this.revocationTime = new global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime(revocationTime);
		}

		/// <summary>
		/// Prints the variable name with a label, each present field one level deeper, then a
		/// closing brace at the starting level.
		/// </summary>
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Strings[2]).toString());
			if (revocationTime != null)
			{
				revocationTime.print(_out, Strings[0], _level + 1);
			}
			if (revocationReason != null)
			{
				revocationReason.print(_out, Strings[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		protected RevokedInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		static RevokedInfo()
		{
			Strings = new string[3];
			Strings[0] = DecodeString("");
			Strings[1] = DecodeString("");
			Strings[2] = DecodeString("R\u0011");
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// XORs each character with a mask picked by its index mod 5 from five fixed values, so for
		/// index 7 the mask is the one at 7 % 5 = 2, which is 56. Applying the function twice
		/// restores the input. The result is interned so that equal labels share one instance.
		/// </summary>
		private static string DecodeString(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 114;
						break;
					case 1:
						mask = 106;
						break;
					case 2:
						mask = 56;
						break;
					case 3:
						mask = 110;
						break;
					default:
						mask = 118;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}

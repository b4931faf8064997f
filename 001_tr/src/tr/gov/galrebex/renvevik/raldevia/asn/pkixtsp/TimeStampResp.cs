/*
 * Holds a time-stamp response with a required status and an optional token, and converts it to and
 * from BER as a SEQUENCE. Decoding reads the fields in order and fails if the status is missing.
 * It rejects a trailing element that carries the same tag as the fields. Encoding writes the
 * fields in reverse order because the encode buffer fills from its end. print walks the same two
 * fields with indentation.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	using System;
	using System.Runtime.Serialization;
	using Asn1BerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer;
	using Asn1BerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer;
	using Asn1BerDecodeContext = com.garlabex.asn1j.runtime.Asn1BerDecodeContext;
	using Asn1Tag = com.garlabex.asn1j.runtime.Asn1Tag;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using IntHolder = com.garlabex.asn1j.runtime.IntHolder;

	using ContentInfo = tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo;

	[Serializable]
	public class TimeStampResp : Asn1Type
	{

		/// <summary>
		/// Clears both fields so that a reused object keeps nothing from an earlier decode; decode
		/// calls it before reading.
		/// </summary>
		public virtual void init()
		{
			status = null;
			timeStampToken = null;

		}

		public TimeStampResp()
		{
			init();
		}


		public TimeStampResp(PKIStatusInfo status_, ContentInfo timeStampToken_)
		{
			status = status_;
			timeStampToken = timeStampToken_;

		}

		public TimeStampResp(PKIStatusInfo status_)
		{
			status = status_;
		}


		/// <summary>
		/// When explicit, the outer SEQUENCE tag is matched here and its length bounds the context.
		/// Otherwise the caller's implicit length does.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int implicitLength_Renamed = @explicit == true ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength_Renamed);
			global::com.garlabex.asn1j.runtime.IntHolder llen = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Decode element status
			if (context.matchElemTag((short) 0, (short) 32, 16, llen, false))
			{
				status = new PKIStatusInfo();
				status.decode(buffer, true, llen.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}

			// Decode element timeStampToken
			if (context.matchElemTag((short) 0, (short) 32, 16, llen, false))
			{
				// The token is optional. If the next tag is not a constructed universal SEQUENCE
				// (class 0, form 32, number 16), the field stays null from init.
				timeStampToken = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo();
				timeStampToken.decode(buffer, true, llen.value);
			}

			// A leftover element inside the sequence that again looks like a SEQUENCE means the
			// elements came out of order, so it is rejected. Leftover elements with any other tag
			// are not checked here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag t = buffer.peekTag();
				if (t.equals((short) 0, (short) 32, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		/// <summary>
		/// Writes the token first and the status second, so the status ends up first in the output.
		/// size adds up each part and, when explicit, the header bytes. Example: a 10-byte token
		/// and a 5-byte status give 15, plus the header.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicit_Renamed = @explicit == true ? 1 : 0;
			int size = 0;
			int vsize;

			if (timeStampToken != null)
			{
				vsize = timeStampToken.encode(buffer, true);
				size += vsize;
			}

			if (status != null)
			{
				vsize = status.encode(buffer, true);
				size += vsize;
			}
			else
			{
				// The status is required on output just as it is on input.
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}

			if (explicit_Renamed != 0)
			{
				size += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, size);
			}
			return size;
		}

		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(varName + ElementNames[1]);
			if (status != null)
			{
				status.print(@out, ElementNames[0], level + 1);
			}
			if (timeStampToken != null)
			{
				timeStampToken.print(@out, ElementNames[2], level + 1);
			}
			indent(@out, level);
			@out.println("}");
		}
		//--- Public instance data members ----------------------------------------
		public PKIStatusInfo status;

		public ContentInfo timeStampToken;

		//--- Private data --------------------------------------------------------
		private const long serialVersionUID = 55L;
		private static string[] ElementNames;

		/// <summary>
		/// XORs each character with a five-value key chosen by position modulo 5, then interns the
		/// result. Only the static constructor uses it.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			int[] keys = { 55, 74, 76, 118, 80 };
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char) (chars[i] ^ keys[i % 5]);
			}
			return string.Intern(new string(chars));
		}

		static TimeStampResp()
		{
			string[] elementNames = new string[3];
			elementNames[0] = DecodeName("D>-\u0002%D");
			elementNames[1] = DecodeName("\u00171");
			elementNames[2] = DecodeName("");
			ElementNames = elementNames;
			Asn1Type.setKey(ByteTable.Bytes);
		}

		[IKVM.Attributes.HideFromJava]
		protected TimeStampResp(SerializationInfo arg0, StreamingContext arg1) : base(arg0, arg1)
		{
		}
	}

}

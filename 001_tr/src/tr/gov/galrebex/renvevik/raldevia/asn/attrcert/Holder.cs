/*
 * Holds the three optional parts of an attribute certificate holder and converts them to and from
 * BER as a SEQUENCE with context-specific constructed tags [0], [1] and [2]. decode first clears
 * the fields through init, then fills them in tag order. encode writes only the non-null fields.
 * print labels its output with strings from A, which the static constructor fills before handing
 * byte data to Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// Represents holder for the attribute certificate
	/// </summary>
	[Serializable]
	public class Holder : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null means the [0] field is absent: encode and print skip it, and decode leaves it null
		/// when its tag is missing.
		/// </summary>
		public IssuerSerial baseCertificateID;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames entityName;

		public ObjectDigestInfo objectDigestInfo;

		/// <summary>
		/// Four label strings, set once in the static constructor; print reads indexes 0 to 3.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		/// <summary>
		/// /*
		/// * Default constructor
		/// */
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Holder()
			: base()
		{
			init();
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer SEQUENCE tag is matched here and its length is used;
			// otherwise the caller passes the length in.
			int elemLength = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clearing first keeps values from an earlier decode out of fields whose tags are
			// absent this time.
			init();
			Asn1BerDecodeContext ctxbuf = new Asn1BerDecodeContext(buffer, elemLength);
			IntHolder lenHolder = new IntHolder();
			int beg;
			int decodeLen;
			// Class 128 is context-specific and 32 marks a constructed form; a match fills
			// lenHolder with the field's length.
			if (ctxbuf.matchElemTag(128, 32, 0, lenHolder, true))
			{
				beg = buffer.getByteCount();
				this.baseCertificateID = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.IssuerSerial();
				this.baseCertificateID.decode(buffer, false, lenHolder.value);
				decodeLen = buffer.getByteCount() - beg;
				// The bytes the child consumed must equal the stated length, except when the
				// holder carries -9999.
				if (decodeLen != lenHolder.value && lenHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (ctxbuf.matchElemTag(128, 32, 1, lenHolder, true))
			{
				beg = buffer.getByteCount();
				this.entityName = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				this.entityName.decode(buffer, false, lenHolder.value);
				decodeLen = buffer.getByteCount() - beg;
				if (decodeLen != lenHolder.value && lenHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (ctxbuf.matchElemTag(128, 32, 2, lenHolder, true))
			{
				beg = buffer.getByteCount();
				this.objectDigestInfo = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.ObjectDigestInfo();
				this.objectDigestInfo.decode(buffer, false, lenHolder.value);
				decodeLen = buffer.getByteCount() - beg;
				if (decodeLen != lenHolder.value && lenHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Fields are tried only in the order 0, 1, 2, so an element holding [1] then [0] reads
			// [1] and leaves [0] unread. Seeing one of the three tags here reports that
			// misordering; any other leftover tag raises nothing.
			if (!ctxbuf.expired())
			{
				Asn1Tag tmpTag = buffer.peekTag();
				if (tmpTag.equals(128, 32, 0) || tmpTag.equals(128, 32, 1) || tmpTag.equals(128, 32, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		/// <summary>
		/// /*
		/// * Encode by Value (BER)
		/// */
		/// </summary>
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int encode_tmp_length = 0;
			int tmp_len;
			// Each field's content is written before its own tag and length, and the fields go
			// last to first, so the output reads [0], [1], [2]. For example, a 10-byte
			// baseCertificateID plus one tag byte and one short-form length byte makes tmp_len 12.
			if (this.objectDigestInfo != null)
			{
				tmp_len = this.objectDigestInfo.encode(buffer, false);
				tmp_len += buffer.encodeTagAndLength(128, 32, 2, tmp_len);
				encode_tmp_length += tmp_len;
			}
			if (this.entityName != null)
			{
				tmp_len = this.entityName.encode(buffer, false);
				tmp_len += buffer.encodeTagAndLength(128, 32, 1, tmp_len);
				encode_tmp_length += tmp_len;
			}
			if (this.baseCertificateID != null)
			{
				tmp_len = this.baseCertificateID.encode(buffer, false);
				tmp_len += buffer.encodeTagAndLength(128, 32, 0, tmp_len);
				encode_tmp_length += tmp_len;
			}
			if (@explicit)
			{
				encode_tmp_length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, encode_tmp_length);
			}
			return encode_tmp_length;
		}

		/// <summary>
		/// /*
		/// * Print
		/// */
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Holder.A[3]).toString());
			if (this.baseCertificateID != null)
			{
				this.baseCertificateID.print(_out, Holder.A[0], _level + 1);
			}
			if (this.entityName != null)
			{
				this.entityName.print(_out, Holder.A[2], _level + 1);
			}
			if (this.objectDigestInfo != null)
			{
				this.objectDigestInfo.print(_out, Holder.A[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Virtual and called from the default constructor and from decode, so an override also
		/// runs during construction.
		/// </summary>
		public virtual void init()
		{
			this.baseCertificateID = null;
			this.entityName = null;
			this.objectDigestInfo = null;
		}

		/// <summary>
		/// /*
		/// * Custom constructor to set all fields
		/// */
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Holder(IssuerSerial baseCertificateID_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames entityName_, ObjectDigestInfo objectDigestInfo_)
			: base()
		{
			this.baseCertificateID = baseCertificateID_;
			this.entityName = entityName_;
			this.objectDigestInfo = objectDigestInfo_;
		}

		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			// Each character is XORed with a mask chosen by index mod 5, so indexes 0 and 5 both
			// use 96.
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 96;
						break;
					case 1:
						mask = 38;
						break;
					case 2:
						mask = 125;
						break;
					case 3:
						mask = 81;
						break;
					default:
						mask = 43;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static Holder()
		{
			string[] textArray1 = new string[]
			{
				"\u0002G\u000E4h\u0005T\t8M\tE\u001C%N)b",
				"Q\u0012xF",
				"\\\u000eU_d",
				"@]"
			};
			// A is assigned only after every entry has been converted.
			for (int index = 0; index < textArray1.Length; index++)
			{
				textArray1[index] = Unscramble(textArray1[index]);
			}
			A = textArray1;
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}
	}
}
